#!/bin/bash
# Runs the built tool as users do and checks Coils.ini.
cd "$(dirname "$0")/.." || exit 1
dotnet build src/SwitchCoilsCommControl/samples/SetInfoInIniFile -o tests/out || exit 1
export ALLUSERSPROFILE=$(mktemp -d)
ini=$ALLUSERSPROFILE/Coils/Coils.ini
mkdir "${ini%/*}"
pass=0 fail=0
check()
{
    tests/out/SetInfoInIniFile "${@:3}"
    if [ "$(cat "$ini" 2>/dev/null)" == "$2" ]; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi
}
check unknown "" Other Premium
check new $'[Variant]\r\nVar=Premium\r' UserVariant Premium
old=$'[A]\r\nVar=1\r\n[Variant]\r\nVar=Old\r\nB=2\r'
echo "$old" > "$ini"
check existing "${old/Old/New}" UserVariant New
echo "$pass passed, $fail failed"
[ $fail == 0 ]
