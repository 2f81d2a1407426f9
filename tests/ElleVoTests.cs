/*
 * Runs ElleVo's entry point against Visual Studio folders, registry values and an SDK folder laid
 * out under a fresh temp root, then checks the VSIXInstaller.log lines written beside each copied
 * VSIXInstaller.exe. The constructor and Dispose run around every test. They redirect and restore
 * the working directory, LocalAppData and three HKLM keys, so every test starts from the same
 * state. Helpers add a Visual Studio version, its .vsix and earlier pkgdef files before RunMain.
 */
using System;
using System.IO;
using ElleVo;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs ElleVo's Main against stand-in Visual Studio folders, registry keys and
    /// stubs/VSIXInstaller.exe. The tests share the working directory, LocalAppData and the
    /// registry, so they sit in one class and never run in parallel.
    /// </summary>
    public class ElleVoTests : IDisposable
    {
        private const string VS2015Key = @"SOFTWARE\Microsoft\VisualStudio\14.0";
        private const string VS2017Key = @"SOFTWARE\Microsoft\VisualStudio\SxS\VS7";
        private const string SdkKey = @"SOFTWARE\DashboardPlatformSDK";
        private const string Uninstall2015 = "/u:{83F2D71B-D7E0-46FB-8A41-E45EBD802C90} /q";
        private const string Uninstall2017 = "/u:{43339A74-0E3B-48CB-95A1-CF32C125A942} /q";

        /// <summary>
        /// A new GUID per test instance keeps one test's files apart from another's.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can restore it.
        /// </summary>
        private readonly string workingDirectory = Environment.CurrentDirectory;

        public ElleVoTests()
        {
            Directory.CreateDirectory(this.root);
            // RenvoBex.log is read by a relative path, so it lands in this root.
            Environment.CurrentDirectory = this.root;
            // Extension cache cleanup then touches only folders under the root.
            Environment.SetEnvironmentVariable("LocalAppData", Path.Combine(this.root, "LocalAppData"));
            // The SDK key is set for every test; AddVsix and Install build their paths from this
            // root\SDK folder.
            SetValue(SdkKey, "StudioPath", Path.Combine(this.root, "SDK"));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = this.workingDirectory;
            foreach (string key in new[] { VS2015Key, VS2017Key, SdkKey })
            {
                // Passing false means a key that this test never created is skipped without an
                // exception.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
            }

            Directory.Delete(this.root, true);
        }

        [Fact]
        public void InstallReplacesTheExtensionOfEachVisualStudio()
        {
            string ide2015 = this.AddVisualStudio2015(true, true);
            string ide2017 = this.AddVisualStudio2017();
            this.AddVsix("VS2015");
            this.AddVsix("VS2017");
            string stale2015 = this.AddPackageDefinition("14.0");
            string stale2017 = this.AddPackageDefinition("15.0_1a2b3c4d");

            // The spaces here and the upper-case forms in other tests show that the argument is
            // expected to match after trimming, whatever its case.
            RunMain(" install ");

            // For each version, the uninstall call must come before the install call.
            Assert.Equal(new[] { Uninstall2015, this.Install("VS2015") }, InstallerCalls(ide2015));
            Assert.Equal(new[] { Uninstall2017, this.Install("VS2017") }, InstallerCalls(ide2017));
            Assert.False(Directory.Exists(stale2015));
            // The 2017 cache folder carries a suffix after 15.0, so cleanup must match it by
            // prefix.
            Assert.False(Directory.Exists(stale2017));
        }

        [Fact]
        public void UninstallDoesNotInstall()
        {
            string ide2015 = this.AddVisualStudio2015(true, true);
            this.AddVsix("VS2015");

            RunMain("UNINSTALL");

            // An uninstall run calls the installer once, even though a .vsix is present.
            Assert.Equal(new[] { Uninstall2015 }, InstallerCalls(ide2015));
        }

        [Fact]
        public void NoArgumentIsLogged()
        {
            RunMain();

            Assert.Contains("Please enter valid arguments to run VSIX installer.", File.ReadAllText("RenvoBex.log"));
        }

        [Fact]
        public void InstallSkipsAVersionWithoutDevenvAndOnlyTheInstallWithoutItsVsix()
        {
            // Without devenv.exe, 2015 is skipped, so its log must not exist. 2017 has no VS2017
            // .vsix, so only its uninstall call is expected.
            string ide2015 = this.AddVisualStudio2015(false, true);
            string ide2017 = this.AddVisualStudio2017();
            this.AddVsix("VS2015");

            RunMain("INSTALL");

            Assert.False(File.Exists(Path.Combine(ide2015, "VSIXInstaller.log")));
            Assert.Equal(new[] { Uninstall2017 }, InstallerCalls(ide2017));
        }

        [Fact]
        public void MissingInstallerIsLogged()
        {
            // InstallDir already ends in a separator, so plain concatenation gives the exact path
            // the error messages must contain.
            string installer = this.AddVisualStudio2015(true, false) + "VSIXInstaller.exe";
            StringWriter console = new StringWriter();
            TextWriter standardOutput = Console.Out;
            Console.SetOut(console);
            try
            {
                RunMain("INSTALL");
            }
            finally
            {
                // Restored in finally so that a failing run does not leave later tests writing
                // into the StringWriter.
                Console.SetOut(standardOutput);
            }

            Assert.Contains("File does not exist: " + installer, console.ToString());
            Assert.Contains("Error Details : " + installer, File.ReadAllText("RenvoBex.log"));
        }

        private static void RunMain(params string[] args)
        {
            // The args array goes inside an object array so that Invoke passes it as Main's single
            // string[] parameter. With no arguments it is empty.
            typeof(MVCExtension).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        private static string[] InstallerCalls(string ide)
        {
            // Throws when the file is absent, which means the installer in that folder was never
            // run.
            return File.ReadAllLines(Path.Combine(ide, "VSIXInstaller.log"));
        }

        private static void SetValue(string key, string name, string value)
        {
            // CreateSubKey opens the key if it exists, so repeated calls add values to it.
            using (RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(key))
            {
                registryKey.SetValue(name, value);
            }
        }

        /// <summary>
        /// Lays out Visual Studio 2015 and registers its IDE folder, with the trailing separator
        /// that InstallDir has.
        /// </summary>
        private string AddVisualStudio2015(bool withDevenv, bool withInstaller)
        {
            string ide = this.AddIde("Microsoft Visual Studio 14.0", withDevenv, withInstaller) + Path.DirectorySeparatorChar;
            SetValue(VS2015Key, "InstallDir", ide);
            return ide;
        }

        private string AddVisualStudio2017()
        {
            // GetVSIDEPath appends Common7\IDE\devenv.exe to root\2017, which is the folder AddIde
            // creates below.
            SetValue(VS2017Key, "15.0", Path.Combine(this.root, "2017"));
            return this.AddIde("2017", true, true);
        }

        private string AddIde(string installFolder, bool withDevenv, bool withInstaller)
        {
            string ide = Path.Combine(this.root, installFolder, "Common7", "IDE");
            Directory.CreateDirectory(ide);
            if (withDevenv)
            {
                File.WriteAllText(Path.Combine(ide, "devenv.exe"), string.Empty);
            }

            if (withInstaller)
            {
                // Copied from the test's output folder. Each copy writes its VSIXInstaller.log in
                // its own IDE folder.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VSIXInstaller.exe"), Path.Combine(ide, "VSIXInstaller.exe"));
            }

            return ide;
        }

        private void AddVsix(string version)
        {
            string folder = Path.Combine(this.root, "SDK", "Utilities", "Extensions", "Dashboard Viewer", version);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Syncfusion.DashboardViewer.VSExtension.vsix"), string.Empty);
        }

        /// <summary>
        /// The install call as the stand-in logs it: the .vsix path that ElleVo joins with
        /// backslashes, then /q.
        /// </summary>
        private string Install(string version)
        {
            // For "VS2015" this gives root\SDK\Utilities\Extensions\Dashboard
            // Viewer\VS2015\Syncfusion.DashboardViewer.VSExtension.vsix /q.
            return Path.Combine(this.root, "SDK", @"Utilities\Extensions\Dashboard Viewer\") + version + @"\Syncfusion.DashboardViewer.VSExtension.vsix /q";
        }

        /// <summary>
        /// Leaves a pkgdef of an earlier install in a folder of the version's extension cache and
        /// returns that folder.
        /// </summary>
        private string AddPackageDefinition(string versionFolder)
        {
            // For "14.0" this is root\LocalAppData\Microsoft\VisualStudio\14.0\Extensions\Earlier.
            string folder = Path.Combine(this.root, "LocalAppData", "Microsoft", "VisualStudio", versionFolder, "Extensions", "Earlier");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Syncfusion.DashboardViewer.VSExtension.pkgdef"), string.Empty);
            return folder;
        }
    }
}
