#!/bin/sh
# Stand-in Visual Studio host, which is not rebuilt here: lays out under the folder it is given a
# Visual Studio 2015 and 2017 (an empty devenv.exe and a copy of the stand-in VSIXInstaller.exe
# each), the per-user VisualStudio folder under LocalAppData, and a dashboard SDK with placeholder
# .vsix files, and writes their registry values into Mono's registry.
# Usage: stubs/vs-host.sh <folder>
set -e
root=$(mkdir -p "$1" && cd "$1" && pwd)
stubs=$(cd "$(dirname "$0")" && pwd)
for ide in "Microsoft Visual Studio 14.0" 2017; do
    mkdir -p "$root/$ide/Common7/IDE"
    : > "$root/$ide/Common7/IDE/devenv.exe"
    cp "$stubs/VSIXInstaller.exe" "$root/$ide/Common7/IDE/"
done
mkdir -p "$root/LocalAppData/Microsoft/VisualStudio"
for vs in VS2015 VS2017; do
    mkdir -p "$root/SDK/Utilities/Extensions/Dashboard Viewer/$vs"
    : > "$root/SDK/Utilities/Extensions/Dashboard Viewer/$vs/Syncfusion.DashboardViewer.VSExtension.vsix"
done
csharp -e "
var hklm = Microsoft.Win32.Registry.LocalMachine;
hklm.CreateSubKey(@\"SOFTWARE\Microsoft\VisualStudio\14.0\").SetValue(\"InstallDir\", \"$root/Microsoft Visual Studio 14.0/Common7/IDE/\");
hklm.CreateSubKey(@\"SOFTWARE\Microsoft\VisualStudio\SxS\VS7\").SetValue(\"15.0\", \"$root/2017/\");
hklm.CreateSubKey(@\"SOFTWARE\DashboardPlatformSDK\").SetValue(\"StudioPath\", \"$root/SDK\");
"
