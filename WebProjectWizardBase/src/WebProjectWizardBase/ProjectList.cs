/*
 * A named entry with a nullable check state and a child collection of the same type, so entries
 * can nest into a tree. Setting IsChecked or Projectlist raises PropertyChanged.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace WebProjectWizardBase
{
    public class ProjectList : System.ComponentModel.INotifyPropertyChanged
    {
        private ObservableCollection<ProjectList> project = new ObservableCollection<ProjectList>();

        public ObservableCollection<ProjectList> Projectlist
        {
            get
            {
                return project;
            }
            // Replacing the collection raises the notification first, then subscribes the handler
            // to the new collection's change event.
            set
            {
                project = value;
                RaisePropertyChanged("Projectlist");
                project.CollectionChanged += project_CollectionChanged;
            }

        }
        private void project_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private bool? _isChecked;

        public string Name { get; set; }
        public bool? IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// Nothing is raised when no handler is attached, so an entry with no listeners stays
        /// silent.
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
