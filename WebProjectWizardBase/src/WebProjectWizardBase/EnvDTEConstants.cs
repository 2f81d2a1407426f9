/*
 * Holds a window-kind identifier string as a compile-time constant.
 */
namespace WebProjectWizardBase
{
    internal abstract class EnvDTEConstants
    {
        public const string vsWindowKindSolutionExplorer = "{3AE79031-E1BC-11D0-8F78-00A0C9110057}";
    }
}
