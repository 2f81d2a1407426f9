/*
 * A named item with a nullable check state that notifies bound listeners whenever IsChecked is
 * set.
 */
using System.ComponentModel;

namespace WebProjectWizardBase
{
    public class JSControl : INotifyPropertyChanged
    {
        private bool? _isChecked;
        public string Name { get; set; }

        public bool? IsChecked
        {
            get { return _isChecked; }
            // The notification is raised on every set, even when the value has not changed.
            set
            {
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// Nothing is raised when no handler is subscribed.
        /// </summary>
        public void RaisePropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
