namespace SetInfoInIniFile
{
    /// <summary>
    /// Main class for tool that sets info in INI File. UserVariant is the only supported value ATM.
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            // Expects the info type, then the value; fewer than two arguments throws
            // IndexOutOfRangeException.
            new IniFileHandler().SetInfo(args[0], args[1]);
        }
    }
}
