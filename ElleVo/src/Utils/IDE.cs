using System.IO;
using Microsoft.Win32;

namespace Syncfusion.ServerInstall.Utils
{
    /// <summary>
    /// The Visual Studio versions that are found through IDE rather than their own registry key.
    /// </summary>
    public enum VSIDE
    {
        VS2017
    }

    /// <summary>
    /// Finds Visual Studio 2017, whose install folder is listed under SxS\VS7.
    /// </summary>
    public static class IDE
    {
        /// <summary>
        /// True when the devenv.exe of Visual Studio 2017 exists.
        /// </summary>
        public static bool IsVS2017Installed
        {
            get { return File.Exists(GetVSIDEPath(VSIDE.VS2017)); }
        }

        /// <summary>
        /// The path of the version's devenv.exe, or null when the registry does not list it.
        /// VS2017 is read from HKLM SOFTWARE\Microsoft\VisualStudio\SxS\VS7, value 15.0.
        /// </summary>
        public static string GetVSIDEPath(VSIDE version)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\SxS\VS7"))
            {
                string installFolder = key != null ? (string)key.GetValue("15.0") : null;
                return installFolder != null ? Path.Combine(installFolder, "Common7", "IDE", "devenv.exe") : null;
            }
        }
    }
}
