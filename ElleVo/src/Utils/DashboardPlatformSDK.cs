using Microsoft.Win32;

namespace Syncfusion.ServerInstall.Utils
{
    /// <summary>
    /// The installed dashboard platform SDK, as the registry records it.
    /// </summary>
    public class DashboardPlatformSDK
    {
        /// <summary>
        /// The SDK that is installed on this machine.
        /// </summary>
        public static DashboardPlatformSDK CurrentVersion
        {
            get { return new DashboardPlatformSDK(); }
        }

        /// <summary>
        /// The SDK's folder: HKLM SOFTWARE\DashboardPlatformSDK, value StudioPath. Empty when the
        /// key is missing, so that the uninstall steps still run without an SDK.
        /// </summary>
        public string StudioPath
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DashboardPlatformSDK"))
                {
                    return key != null ? (string)key.GetValue("StudioPath") : string.Empty;
                }
            }
        }
    }
}
