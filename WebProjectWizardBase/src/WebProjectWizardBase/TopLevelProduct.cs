using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WebProjectWizardBase
{
    /// <summary>
    /// Implements TopLevelProduct class where each topproduct category will have its own Link collection
    /// property and it will be a indirectly a binding members.
    /// </summary>
    public class TopLevelProduct : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the TopLevelProduct class.
        /// </summary>
        public TopLevelProduct()
        {
            // Items is created here; the class's own code only ever reads Product and
            // ToplevelProduct.
            this.Items = new ObservableCollection<Product>();
        }

        /// <summary>
        /// Gets or sets Items inside the TopLevelProduct.
        /// </summary>
        public ObservableCollection<Product> Items { get; set; }

        /// <summary>
        /// ToplevelProduct variable.
        /// </summary>
        private ObservableCollection<TopLevelProduct> toplevelProduct = new ObservableCollection<TopLevelProduct>();


        /// <summary>
        /// Gets or sets ToplevelProduct source
        /// </summary>
        public ObservableCollection<TopLevelProduct> ToplevelProduct
        {
            get
            {
                return toplevelProduct;
            }
            set
            {
                this.toplevelProduct = value;
                this.RaisePropertyChanged("ToplevelProduct");
                // The handler is attached only to collections assigned through this setter, and an
                // old collection is never unsubscribed.
                this.toplevelProduct.CollectionChanged += this.toplevelproduct_CollectionChanged;
            }
        }

        /// <summary>
        /// Triggered whenever element is added or removed from the toplevelproduct source.
        /// </summary>
        /// <param name="sender">sender is parameter.</param>
        /// <param name="e">NotifyCollectionChangedEventArgs value of Args.</param>
        private void toplevelproduct_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }


        /// <summary>
        /// Implements product functionalities, Properties Product.
        /// </summary>
        private Product product;

        /// <summary>
        /// Gets or sets Product.
        /// </summary>
        public Product Product
        {
            get
            {
                return this.product;
            }
            set
            {
                this.product = value;
            }
        }

        /// <summary>
        /// Gets or sets Name of TopLevelProduct.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Starts as null, which a three-state checkbox shows as indeterminate.
        /// </summary>
        private bool? _isChecked;

        /// <summary>
        /// Gets or sets a value indicating whether TopLevelProduct is checked or not.
        /// </summary>
        public bool? IsChecked
        {
            get { return this._isChecked; }
            set
            {
                this._isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// Triggered once the property changes.
        /// </summary>
        /// <param name="propertyname">TopLevelProduct name.</param>
        public void RaisePropertyChanged(string propertyname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        /// <summary>
        /// Triggered once the property changed successfully.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
