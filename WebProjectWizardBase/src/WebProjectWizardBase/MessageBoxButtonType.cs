namespace WebProjectWizardBase
{
    /// <summary>
    /// The button that closed a CustomHyberMessageBox.
    /// </summary>
    public enum MessageBoxButtonType
    {
        Yes,
        OK,
        No
    }
}
