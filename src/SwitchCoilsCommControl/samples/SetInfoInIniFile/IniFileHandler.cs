/*
 * Writes a setting into the Coils.ini file under the all-users profile folder through the Win32
 * WritePrivateProfileString call. SetInfo picks the setting by name, and "UserVariant" is stored
 * as key Var in section Variant.
 */
namespace SetInfoInIniFile
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class to handle the coils INI file in the all users profile folder.
    /// </summary>
    internal class IniFileHandler
    {
        private const string file = @"\Coils\Coils.ini";

        /// <summary>
        /// Rebuilt on each access from ALLUSERSPROFILE, so the path follows the current environment
        /// value.
        /// </summary>
        private string FilePath => $"{System.Environment.GetEnvironmentVariable("ALLUSERSPROFILE")}{file}";

        [DllImport("kernel32")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        internal void SetInfo(string infoType, string value)
        {
            // Any other info type matches no case, so nothing is written and no error is raised.
            switch (infoType)
            {
                case "UserVariant":
                    SetUserVariant(value);
                    break;
            }
        }

        private void SetUserVariant(string userVariant)
        {
            WriteValue("Variant", "Var", userVariant);
        }

        private void WriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, FilePath);
        }
    }
}
