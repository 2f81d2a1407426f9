using System.Windows;
using System.Windows.Input;
using System.Diagnostics;
using log4net;
using Syncfusion.VSExtension.Logger;
using System.IO;
using System.Reflection;

namespace WebProjectWizardBase
{
    public partial class CustomHyberMessageBox : Window
    {
         /// <summary>
         /// Stays at the default enum value if the window is closed by any path that does not set
         /// it.
         /// </summary>
         internal MessageBoxButtonType selectedButton;

        public CustomHyberMessageBox()
        {
            InitializeComponent();
        }

        #region EventHandlers
        /// <summary>
        /// Message Box Button Yes Clicked
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Routed Event Args</param>
        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            this.selectedButton = MessageBoxButtonType.Yes;
            Close();
        }

        /// <summary>
        /// Message Box OK Clicked
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Routed Event Args</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.selectedButton = MessageBoxButtonType.OK;
            Close();
        }

        /// <summary>
        /// Message Box No Clicked
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Routed Event Args</param>
        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            this.selectedButton = MessageBoxButtonType.No;
            Close();
        }

        /// <summary>
        /// Opens the help page in the default handler and leaves the dialog open; any failure is
        /// logged next to the assembly's Log4net.config and is not rethrown.
        /// </summary>
        private void btnHyber_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("https://www.vendor.example/kb/8014/how-to-resolve-package-restore-failure-while-migrating-asp-net-core-application");
            }
            catch (System.Exception ex)
            {
                 SyncfusionLogger.Logger(ProjectConfig.solutionPath, ex, LogManager.GetLogger(typeof(CustomHyberMessageBox)), Path.Combine(new System.Uri(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase)).LocalPath, "Log4net.config"), ProjectConfig.projectName);
            }
        }

        /// <summary>
        /// On Esc press close message box.
        /// </summary>
        /// <param name="sender">Object Source</param>
        /// <param name="e">Key event args.</param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape counts as No, the same as the close button.
                this.selectedButton = MessageBoxButtonType.No;
                Close();
            }
        }

        /// <summary>
        /// Mouse Down Event for the window
        /// </summary>
        /// <param name="sender">Object Source</param>
        /// <param name="e">Mouse Event args.</param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // If Left Mouse Button Pressed then only drag window.
                this.DragMove();
            }
        }
        #endregion
    }
}
