/*
 * A command-line tool that removes, and optionally reinstalls, a Visual Studio extension in each
 * detected Visual Studio version: 11.0, 12.0, 14.0 and 2017. Main turns the first argument into
 * install or uninstall mode. InstallProjectTemplates finds the installed versions through the
 * registry and the IDE helper, fills the shared static paths and calls RunVSIX once per version.
 * RunVSIX runs VSIXInstaller to uninstall, then RemovePackageDefFile, then, in install mode,
 * VSIXInstaller again to install. Errors are written to the console and to RenvoBex.log and then
 * swallowed, so RunVSIX's own catch lets a failure in one version leave the later versions to run.
 */
using System.Diagnostics;
using System;
using System.IO;
using Microsoft.Win32;
using Syncfusion.ServerInstall.Utils;

namespace ElleVo
{
    public class MVCExtension
    {
        /// <summary>
        /// Shared static state with no value until InstallProjectTemplates reads it from
        /// DashboardPlatformSDK.CurrentVersion; nothing in this class reads it back except to build
        /// extensionSourcePath.
        /// </summary>
        public static string studioPath = string.Empty;
        /// <summary>
        /// Ends in a backslash so version folders can be appended by plain concatenation; for
        /// example, studioPath "C:\S" gives "C:\S\Utilities\Extensions\Dashboard Viewer\", and the
        /// 2015 package becomes "...\Dashboard
        /// Viewer\VS2015\Syncfusion.DashboardViewer.VSExtension.vsix".
        /// </summary>
        public static string extensionSourcePath = string.Empty;
        /// <summary>
        /// With isInstallExtension false, each found version only gets the uninstall and cleanup
        /// steps. Errors are written to the console and appended to RenvoBex.log in the working
        /// directory, and are never rethrown.
        /// </summary>
        internal static void InstallProjectTemplates(bool isInstallExtension)
        {
            // A failure here, such as the SDK or registry lookup throwing, is logged and ends the
            // method, so no version is processed after it.
            try
            {
                studioPath = DashboardPlatformSDK.CurrentVersion.StudioPath;
                extensionSourcePath = Path.Combine(studioPath, ("Utilities\\Extensions\\Dashboard Viewer\\"));
                string vs2012InstallPath = GetCommonIdeLocation("11.0");
                string vs2013InstallPath = GetCommonIdeLocation("12.0");
                string vs2015InstallPath = GetCommonIdeLocation("14.0");
                string vs2017InstallationPath = string.Empty;
                bool Is2012IDEInstalled = IsVisualStudioInstalled("11.0");
                bool Is2013IDEInstalled = IsVisualStudioInstalled("12.0");
                bool Is2015IDEInstalled = IsVisualStudioInstalled("14.0");
                bool Is2017IDEInstalled = false;
                // Detection of 2017 has its own catch so a failure here only skips 2017; if
                // IsVS2017Installed is true but the path lookup throws, the path stays empty and
                // the check before the 2017 RunVSIX call still skips it.
                try
                {
                    Is2017IDEInstalled = IDE.IsVS2017Installed;
                    if (Is2017IDEInstalled)
                    {
                        // The parent folder of the returned IDE path gets a trailing backslash
                        // because RunVSIX appends "VSIXInstaller.exe" straight onto it.
                        vs2017InstallationPath = Directory.GetParent(IDE.GetVSIDEPath(VSIDE.VS2017)).ToString() + "\\";
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }

                // A version is handled only when IsVisualStudioInstalled found devenv.exe and its
                // InstallDir is non-empty; versions run in the order 2012, 2013, 2015, 2017, each
                // with its own package folder and identifier.
                if (Is2012IDEInstalled && !string.IsNullOrEmpty(vs2012InstallPath))
                {
                    RunVSIX(vs2012InstallPath, extensionSourcePath + "VS2012\\Syncfusion.DashboardViewer.VSExtension.vsix", "{43339A74-0E3B-48CB-95A1-CF32C125A942}", isInstallExtension);
                }
                if (Is2013IDEInstalled && !string.IsNullOrEmpty(vs2013InstallPath))
                {
                    RunVSIX(vs2013InstallPath, extensionSourcePath + "VS2013\\Syncfusion.DashboardViewer.VSExtension.vsix", "02B32560-6FC0-4D82-9223-F152B708EF44", isInstallExtension);
                }
                if (Is2015IDEInstalled && !string.IsNullOrEmpty(vs2015InstallPath))
                {
                    RunVSIX(vs2015InstallPath, extensionSourcePath + "VS2015\\Syncfusion.DashboardViewer.VSExtension.vsix", "{83F2D71B-D7E0-46FB-8A41-E45EBD802C90}", isInstallExtension);
                }                
                if (Is2017IDEInstalled && !string.IsNullOrEmpty(vs2017InstallationPath))
                {
                    RunVSIX(vs2017InstallationPath, extensionSourcePath + "VS2017\\Syncfusion.DashboardViewer.VSExtension.vsix", "{43339A74-0E3B-48CB-95A1-CF32C125A942}", isInstallExtension);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        /// <summary>
        /// Reads InstallDir from HKLM for the given version and returns an empty string when the
        /// key is absent; a key without that value yields null instead, which the caller's
        /// IsNullOrEmpty check also rejects.
        /// </summary>
        private static string GetCommonIdeLocation(string vsVersion)
        {
            string commonIDELocation = string.Empty;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\" + vsVersion))
            {
                if (key != null)
                {
                    commonIDELocation = (string)key.GetValue("InstallDir");
                }
                return commonIDELocation;
            }
        }

        /// <summary>
        /// Always uninstalls first, so an install replaces any existing copy; the pkgdef cleanup
        /// runs in both modes.
        /// </summary>
        private static void RunVSIX(string commonIDELocation, string vsixFilePath, string identifier, bool isInstall)
        {
            try
            {
                // Relies on commonIDELocation ending with a backslash, since the installer path is
                // built by concatenation; when the installer is missing, this version is only
                // logged and skipped.
                if (File.Exists(commonIDELocation + "VSIXInstaller.exe"))
                {
                    Console.WriteLine("Running VSIX: " + vsixFilePath);
                    File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nRunning VSIX: " + vsixFilePath + "\r\n\r\n" + new string('*', 65));
                    // The uninstall passes "/u:" with the identifier and "/q" for quiet mode;
                    // WaitForExit makes the removal finish before the folder cleanup and
                    // reinstall. The exit code is not checked, so a failed uninstall still goes on
                    // to the next steps.
                    using (Process process = new Process
                      {
                          StartInfo = { FileName = commonIDELocation + "VSIXInstaller.exe", Arguments = "/u:" + identifier + " /q", CreateNoWindow = true, UseShellExecute = false, WindowStyle = ProcessWindowStyle.Hidden }
                      })
                    {
                        process.Start();
                        process.WaitForExit();
                    }

                    // Deletes leftover extension folders so the reinstall, or the uninstall alone,
                    // leaves no stale pkgdef registration behind.
                    RemovePackageDefFile(commonIDELocation, vsixFilePath);
                    if (isInstall)
                    {
                        // When the package file for this version is absent, install mode quietly
                        // does nothing further for it.
                        if (File.Exists(vsixFilePath))
                        {
                            // The package path is quoted because it contains spaces ("Dashboard
                            // Viewer"); "/q" keeps the install quiet.
                            using (Process installPrc = new Process
                               {
                                   StartInfo = { FileName = commonIDELocation + "VSIXInstaller.exe", Arguments = "\"" + vsixFilePath + "\" /q", CreateNoWindow = true, UseShellExecute = false }
                               })
                            {
                                installPrc.Start();
                                installPrc.WaitForExit();
                            }
                        }
                    }
                }
                else
                {
                    Console.WriteLine("File does not exist: " + commonIDELocation + "VSIXInstaller.exe");
                    File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + commonIDELocation + "VSIXInstaller.exe" + "\r\n\r\n" + new string('*', 65));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        /// <summary>
        /// Picks the per-user local Visual Studio data folder by finding "11.0", "12.0" or "14.0"
        /// in the IDE path; any other path is treated as 2017, and the scan below looks for a
        /// "15.0_" folder.
        /// </summary>
        private static void RemovePackageDefFile(string commonIDELocation, string vsixFilePath)
        {
            try
            {
                string VSDirectory = string.Empty;
                if (commonIDELocation.Contains("11.0"))
                {
                    VSDirectory = Environment.GetEnvironmentVariable("LocalAppData") + "\\Microsoft\\VisualStudio\\11.0";
                }
                else if (commonIDELocation.Contains("12.0"))
                {
                    VSDirectory = Environment.GetEnvironmentVariable("LocalAppData") + "\\Microsoft\\VisualStudio\\12.0";
                }
                else if (commonIDELocation.Contains("14.0"))
                {
                    VSDirectory = Environment.GetEnvironmentVariable("LocalAppData") + "\\Microsoft\\VisualStudio\\14.0";
                }
                else
                {
                    VSDirectory = Environment.GetEnvironmentVariable("LocalAppData") + "\\Microsoft\\VisualStudio";
                    // If several folders contain "15.0_", the last one enumerated wins; if none
                    // does, the base VisualStudio folder stays selected and its Extensions folder
                    // is searched instead.
                    foreach (var dir in Directory.GetDirectories(VSDirectory))
                    {
                        if (dir.Contains("15.0_"))
                        {
                            VSDirectory = dir;
                        }
                    }
                }
                // Any pkgdef whose full path contains the package name without extension causes
                // its whole containing folder to be deleted recursively.
                string fileName = Path.GetFileNameWithoutExtension(vsixFilePath);
                string dirToDelete = string.Empty;
                if (Directory.Exists(VSDirectory+"\\Extensions"))
                {
                    foreach (var defFile in Directory.GetFiles(VSDirectory + "\\Extensions", "*.pkgdef", SearchOption.AllDirectories))
                    {
                        if (defFile.Contains(fileName))
                        {
                            dirToDelete = Path.GetDirectoryName(defFile);
                            // Two matching pkgdef files can share a folder that the first match
                            // has already deleted, so the check avoids a second delete of a
                            // missing folder.
                            if (Directory.Exists(dirToDelete))
                            {
                                Directory.Delete(dirToDelete, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        /// <summary>
        /// Returns true only when the version's registry key exists and devenv.exe is present in
        /// its InstallDir; a missing key or file gives false.
        /// </summary>
        private static bool IsVisualStudioInstalled(string VSVersion)
        {
            string commonIDELocation = string.Empty;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\" + VSVersion))
            {
                if (key != null)
                {
                    commonIDELocation = (string)key.GetValue("InstallDir");
                    if (File.Exists(string.Format(@"{0}\devenv.exe", commonIDELocation)))
                        return true;
                }
            }
            return false;
        }
    }
    class Program
    {
        static void Main(string[] args)
        {
            // Only the first argument counts; it is trimmed and compared without regard to case. A
            // word other than install or uninstall does nothing and logs nothing, while a missing
            // or blank argument is logged.
            if (args.Length != 0 && !string.IsNullOrEmpty(args[0].Trim()))
            {
                string argument = args[0].Trim();
                if (argument.ToUpper().Equals("INSTALL"))
                {
                    MVCExtension.InstallProjectTemplates(true);
                }
                else if (argument.ToUpper().Equals("UNINSTALL"))
                {
                    MVCExtension.InstallProjectTemplates(false);
                }
            }
            else
            {
                Console.WriteLine("Please enter valid arguments to run VSIX installer.");
                File.AppendAllText("RenvoBex.log", "\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : Please enter valid arguments to run VSIX installer." + "\r\n\r\n" + new string('*', 65));
            }
        }
    }
}
