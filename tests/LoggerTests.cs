/*
 * Points TEMP at a fresh folder, logs one exception through SyncfusionLogger with the shipped
 * Log4net.config, and then reads WebProjectWizardBase.log from that folder. The assertions show
 * the config is expected to write there.
 */
using System;
using System.IO;
using log4net;
using Syncfusion.VSExtension.Logger;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Logs an error as the wizard's dialog does, through the Log4net.config shipped with the
    /// library.
    /// </summary>
    public class LoggerTests
    {
        [Fact]
        public void LoggerWritesTheErrorThroughTheShippedConfig()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Set for the whole process before configuring, so the file path in the config
            // resolves into this folder.
            Environment.SetEnvironmentVariable("TEMP", folder);
            try
            {
                SyncfusionLogger.Logger("Solutions", new InvalidOperationException("no browser"), LogManager.GetLogger(typeof(LoggerTests)), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log4net.config"), "WebApp");
                // Shutdown closes the appenders, flushing the file and releasing it for reading
                // and deletion.
                LogManager.Shutdown();

                string log = File.ReadAllText(Path.Combine(folder, "WebProjectWizardBase.log"));
                Assert.Contains("ERROR", log);
                // Matches the message SyncfusionLogger builds from its projectName and
                // solutionPath arguments.
                Assert.Contains("Project: WebApp, Solution: Solutions", log);
                Assert.Contains("no browser", log);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
