using System;
using System.IO;
using log4net;
using log4net.Config;

namespace Syncfusion.VSExtension.Logger
{
    /// <summary>
    /// Logs the wizard's errors through log4net.
    /// </summary>
    public static class SyncfusionLogger
    {
        /// <summary>
        /// Configures log4net from the file at configPath, then logs the exception as an error
        /// through the given logger, naming the project and the solution.
        /// </summary>
        public static void Logger(string solutionPath, Exception exception, ILog log, string configPath, string projectName)
        {
            XmlConfigurator.Configure(log.Logger.Repository, new FileInfo(configPath));
            log.Error("Project: " + projectName + ", Solution: " + solutionPath, exception);
        }
    }
}
