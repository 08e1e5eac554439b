#!/bin/sh
# Stands in for a real Galnomex installation, for trying TransferGalnomex and RestoreGalnomex.
# Usage: stubs/sample-install.sh FOLDER
# Lays out FOLDER/Program with the tax years 2020 (data on the unreachable
# \\payroll-server\galnomex), 2021 (data in the program folder), 2022 and 2023 (data in
# FOLDER/Data, with the client installer stand-in in 2023/Install), setacl.exe in each year
# folder, a report in ~/Galnomex Reports, and sets the registry's Client Path to FOLDER/Program.
set -e
[ -n "$1" ] || { echo "usage: $0 FOLDER" >&2; exit 2; }
stubs=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$1"
root=$(cd "$1" && pwd)
for year in 2020 2021 2022 2023; do
    mkdir -p "$root/Program/$year"
    cp "$stubs/setacl.exe" "$root/Program/$year/"
done
printf '%s\r\n' '\\payroll-server\galnomex' > "$root/Program/2020/DATALOC.INI"
echo "payroll 2021" > "$root/Program/2021/PAYDATA.DBF"
for year in 2022 2023; do
    printf '%s\r\n' "$root/Data" > "$root/Program/$year/DATALOC.INI"
    mkdir -p "$root/Data/$year"
    echo "payroll $year" > "$root/Data/$year/PAYDATA.DBF"
done
mkdir -p "$root/Data/2023/Install" "$HOME/Galnomex Reports"
cp "$stubs/Galnomex Professional Client Install.exe" "$root/Data/2023/Install/"
echo "Payslips 2023" > "$HOME/Galnomex Reports/Payslips.txt"
csharp -e "var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Sage\\Galnomex Professional\\Client\"); key.SetValue(\"Path\", \"$root/Program\"); key.Close();"
echo "Sample Galnomex installation laid out in $root"
