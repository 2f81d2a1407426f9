namespace WebProjectWizardBase
{
    /// <summary>
    /// The project that the wizard creates; the wizard that uses this library sets both fields, and
    /// errors are logged with them.
    /// </summary>
    public static class ProjectConfig
    {
        /// <summary>
        /// The folder of the solution the project is created in.
        /// </summary>
        public static string solutionPath;

        /// <summary>
        /// The name of the project being created.
        /// </summary>
        public static string projectName;
    }
}
