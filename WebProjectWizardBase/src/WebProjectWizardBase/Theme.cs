using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using Syncfusion.VSExtension.Logger;
using log4net;
using log4net.Config;
using EnvDTE;
using System.Windows.Resources;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.OLE.Interop;

namespace WebProjectWizardBase
{
    /// <summary>
    ///  Gets the list of the themes information for the particular controls.
    /// </summary>
    public class Theme : INotifyPropertyChanged
    {

        /// <summary>
        /// Gets or sets the Control theme name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the control theme color
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Colour value kept next to Color; this class never reads it, so its meaning rests on the
        /// bindings that use it.
        /// </summary>
        public string InnerColor { get; set; }

        /// <summary>
        /// Gets or sets the source path of the theme CSS path
        /// </summary>
        public string CorePath { get; set; }

        /// <summary>
        /// Gets or sets the path of the theme display image path
        /// </summary>
        public string DisplayImagePath { get; set; }

        /// <summary>
        /// Gets or sets the path of the theme CSS
        /// </summary>
        public string ThemePath { get; set; }

        /// <summary>
        /// Backing field for IsSelected; the only property here that raises PropertyChanged, so the
        /// others must be set before binding.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Gets or sets a value indicating whether gets the condition whether the theme is selected or not.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.isSelected = value; this.RaisePropertyChanged("IsSelected"); }
        }


        /// <summary>
        /// Raises PropertyChanged only when there are subscribers; the name passed must match the
        /// property name for a binding to refresh.
        /// </summary>
        public void RaisePropertyChanged(string propertyname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
