#!/bin/sh
# Stand-in for the operator module's installer, which the wizard configures but does not replace:
# it creates the data folder (where IPAGW.ini lives) and writes into Mono's registry
# (MONO_REGISTRY_PATH) the two values the installer leaves behind:
#   HKLM\Software\Teldevan\Operator Module                    Data Directory = the data folder
#   HKLM\Software\Microsoft\Windows\CurrentVersion\RunOnce    ConfigWizard.exe (a save removes it)
# and the key HKLM\Software\ODBC\ODBC.INI that Windows always has, where the Database page saves.
# Usage: stubs/install.sh DATA_FOLDER
set -e
DATA_DIRECTORY=$(realpath -m "${1:?usage: $0 DATA_FOLDER}")
export DATA_DIRECTORY
mkdir -p "$DATA_DIRECTORY"
csharp -e '
using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Teldevan\Operator Module"))
    key.SetValue("Data Directory", System.Environment.GetEnvironmentVariable("DATA_DIRECTORY"));
using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\RunOnce"))
    key.SetValue("ConfigWizard.exe", "ConfigWizard.exe");
Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\ODBC\ODBC.INI").Close();
'
