using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Syncfusion.VSExtension.Logger;
using System.Collections.Specialized;

namespace WebProjectWizardBase
{
    /// <summary>
    /// Implements Product class where each product category will have its own Function
    /// collection property and it will be a indirectly a binding members.
    /// </summary>
    public class Product : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes a new instance of the Product class.
        /// </summary>
        public Product()
        {
            // New products start with samples on; IsEnable turns an indeterminate state into true
            // only when this is false.
            this.IsAddSample = true;
        }

        /// <summary>
        /// Gets or sets product group to which Product belongs to
        /// </summary>
        public string ProductGroup { get; set; }

        /// <summary>
        /// Default-constructed Visibility is Visible, the first value of the enum.
        /// </summary>
        private Visibility itemVisibility = new System.Windows.Visibility();

        /// <summary>
        /// Gets or sets Item visibility to which Product belongs to
        /// </summary>
        public Visibility ItemVisibility
        {
            get { return this.itemVisibility; }
            set { this.itemVisibility = value; this.RaisePropertyChanged("ItemVisibility"); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether sample is added or not
        /// </summary>
        public bool IsAddSample { get; set; }

        /// <summary>
        /// Gets or sets Name to which Product belongs to
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// When false, setting IsChecked stores and raises the value without pushing it down to
        /// features and combos; ComboFeatures.SelectedItem clears it around its own update to avoid
        /// that cascade.
        /// </summary>
        private bool triggerSet = true;

        /// <summary>
        /// Gets or sets a value indicating whether for setting Ischecked property or not
        /// </summary>
        public bool TriggerSet
        {
            get { return this.triggerSet; }
            set { this.triggerSet = value; }
        }

        private bool? isChecked = false;

        /// <summary>
        /// Gets or sets a value indicating IsChecked of Product source
        /// </summary>
        public bool? IsChecked
        {
            // With at least one feature the state is always derived by IsEnable and the stored
            // field is ignored; with none, the last value set is returned.
            get
            {
                if (this.Feature.Count > 0)
                {
                    return this.IsEnable(this);
                }
                else
                {
                    return this.isChecked;
                }
            }

            set
            {
                // Stored even when features exist, so it only shows through once the feature list
                // is empty.
                isChecked = value;
                if (this.TriggerSet)
                {
                    // Combos are reconciled before features: checking a product moves a combo off
                    // "Select" to its second option, unchecking resets it to its first option. A
                    // combo with fewer than two options throws here when checked while on
                    // "Select".
                    foreach (var combo in this.comboFeatures)
                    {
                        if (combo.SelectedItem == "Select" && value == true)
                        {
                            combo.SelectedItem = combo.ComboSelectedItems[1];
                        }
                        else if (value == true || combo.SelectedItem == "Select")
                        {
                            // Reassigning the same value still runs the SelectedItem setter, which
                            // re-evaluates the product with TriggerSet off.
                            combo.SelectedItem = combo.SelectedItem;
                        }
                        else
                        {
                            combo.SelectedItem = combo.ComboSelectedItems[0];
                        }
                    }

                    // A null value (indeterminate) is copied to every feature as well.
                    foreach (Feature feature in this.Feature)
                    {
                        feature.IsChecked = value;
                    }
                }

                this.RaisePropertyChanged("IsChecked");
            }
        }

        private ObservableCollection<Feature> feature = new ObservableCollection<Feature>();

        /// <summary>
        /// Gets or sets Feature of Product source
        /// </summary>
        public ObservableCollection<Feature> Feature
        {
            get
            {
                return this.feature;
            }
            set
            {
                this.feature = value;
                this.RaisePropertyChanged("Feature");
                // The handler is attached only to collections assigned through this setter; the
                // initial collection never has it.
                this.feature.CollectionChanged += this.feature_CollectionChanged;
            }
        }

        /// <summary>
        /// Triggered whenever element is added or removed from the Function source.
        /// </summary>
        /// <param name="sender">sender is parameter.</param>
        /// <param name="e">NotifyCollectionChangedEventArgs- value of Args.</param>
        private void feature_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

        }

        private ObservableCollection<ComboFeatures> comboFeatures = new ObservableCollection<ComboFeatures>();

        /// <summary>
        /// Gets or sets ComboFeatures of Product source
        /// </summary>
        public ObservableCollection<ComboFeatures> ComboFeatures
        {
            get
            {
                return this.comboFeatures;
            }
            set
            {
                this.comboFeatures = value;
                this.RaisePropertyChanged("ComboFeatures");
                this.comboFeatures.CollectionChanged += this.comboFeatures_CollectionChanged;
            }
        }

        /// <summary>
        /// Triggered whenever element is added or removed from the comboFeatures source.
        /// </summary>
        /// <param name="sender">sender is parameter.</param>
        /// <param name="e">CollectionChangedEventArgs value of Args.</param>
        private void comboFeatures_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }


        /// <summary>
        /// Gets or sets Description to which product belongs to
        /// </summary>
        public string Description { get; set; }

        private string source;

        /// <summary>
        /// Gets or sets Source to which Product belongs to
        /// </summary>
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
                this.RaisePropertyChanged("Source");
            }
        }

        /// <summary>
        /// Public field that no code here reads or writes.
        /// </summary>
        public bool? data = false;

        /// <summary>
        /// Implements IsEnable property for Enable the each product functionality of product controls.
        /// </summary>
        /// <param name="product">Product to which Enable function to be checked.</param>
        public bool? IsEnable(Product product)
        {
            // anyFeatureChecked is null when there are no features, true if any feature is checked,
            // otherwise false; anyFeatureUnchecked records that at least one feature is unchecked.
            bool? anyFeatureChecked = false;
            bool anyFeatureUnchecked = false;
            bool? comboSelect = null;
            bool requiredComboChosen = false;
            bool? value = false;
            try
            {
                if (product.Feature.Count == 0)
                {
                    anyFeatureChecked = null;
                }

                // A null feature state counts as unchecked, since only == true sets
                // anyFeatureChecked.
                foreach (var feature in product.Feature)
                {
                    if (feature.IsChecked == true)
                        anyFeatureChecked = true;
                    else
                        anyFeatureUnchecked = true;

                }

                if (product.ComboFeatures.Count != 0)
                {
                    // comboSelect is true when every combo is off "Select", false when any combo
                    // is still on it, null when there are no combos.
                    comboSelect = true;
                    foreach (var combo in product.ComboFeatures)
                    {
                        if (combo.SelectedItem == "Select")
                            comboSelect = false;
                        // Only the first IsComboMust entry is ever looked at, because every path
                        // through the loop breaks; it matters only when its key equals this
                        // combo's Text.
                        foreach (var comboMust in combo.IsComboMust)
                        {
                            if (combo.Text != comboMust.Key)
                            {
                                break;
                            }

                            if (comboMust.Value && combo.SelectedItem != "Select")
                            {
                                requiredComboChosen = true;
                                break;
                            }

                            break;
                        }
                    }
                }
                else
                {
                    comboSelect = null;
                }


                // The result is indeterminate (null) when features are mixed, when a feature is
                // checked but a combo is on "Select", or when a required combo is chosen
                // while some feature is unchecked. Example: features [true, false] gives
                // anyFeatureChecked true and anyFeatureUnchecked true, so the result is null.
                if (!(anyFeatureChecked == true && anyFeatureUnchecked) && (!(anyFeatureChecked == true && comboSelect == false) && !(requiredComboChosen && anyFeatureUnchecked)))
                {
                    // Otherwise the result is true if any feature is checked, or if there are no
                    // features and every combo has a selection, and false in every other case.
                    value = anyFeatureChecked == true || (anyFeatureChecked == null && comboSelect == true);
                }
                else
                {
                    value = null;
                }

                // Products without samples never show as indeterminate; null becomes true.
                if (!product.IsAddSample)
                {
                    if (value == null)
                    {
                        value = true;
                    }
                }
            }
            catch (Exception)
            {
                // On any exception a message box is shown and the value computed so far is
                // returned, which starts as false.
                System.Windows.Forms.MessageBox.Show("An Exception has been thrown while Configuring the Project Configuration Wizard.", "Error");
            }

            return value;
        }

        /// <summary>
        /// Implements the isGrid method, the functionalities which are not work with each other.
        /// </summary>
        /// <param name="product">Product product.</param>
        /// <param name="currentFeature">CurrentFeature currentFeature.</param>
        public void IsGrid(Product product, string currentFeature)
        {
            // Batch Editing behaves like Grouping: either one excludes Frozen Rows and Columns.
            bool isGroup = false;

            foreach (var combo in product.ComboFeatures)
            {
                // Recomputed for every combo until a match is found, so only an "Editing Type"
                // combo set to "Batch Editing" ends the loop with true.
                isGroup = (combo.Text == "Editing Type") && (combo.SelectedItem == "Batch Editing");

                if (isGroup)
                {
                    break;
                }
            }

            foreach (var feature in product.Feature)
            {
                // IsChecked.Value throws if a feature's state is null.
                if (((currentFeature == "Grouping" || isGroup)) && (feature.Text == "Frozen Rows and Columns") && (feature.IsChecked.Value == true))
                {
                    feature.IsChecked = false;
                }
                else if (((currentFeature == "Frozen Rows and Columns") && (isGroup == false)) && (feature.Text == "Grouping"))
                {
                    if (feature.IsChecked.Value == true)
                    {
                        feature.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Triggered once the property changes.
        /// </summary>
        /// <param name="propertyname">Product name.</param>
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

    /// <summary>
    /// Implements Feature class where each feature will have its own Text, Controls and Isckecked
    /// properties and it will be a directly a binding members.
    /// </summary>
    public class Feature : INotifyPropertyChanged
    {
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
        /// Implements text, Properties text.
        /// </summary>
        private string text = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating text of the product.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
                this.RaisePropertyChanged("Text");
            }
        }

        /// <summary>
        /// Implements control source, Properties controls.
        /// </summary>
        private ObservableCollection<string> controls = new ObservableCollection<string>();

        /// <summary>
        /// Gets or sets control source.
        /// </summary>
        public ObservableCollection<string> Controls
        {
            get
            {
                return this.controls;
            }
            set
            {
                this.controls = value;
                this.RaisePropertyChanged("Controls");
            }
        }

        private bool? isChecked = true;

        /// <summary>
        /// Gets or sets IsChecked source.
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                return this.isChecked;
            }

            set
            {
                this.isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// Triggered once the property changes.
        /// </summary>
        /// <param name="propertyname">Feature name.</param>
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

    /// <summary>
    /// Implements ComboFeatures class where each ComboFeatures will have its own Text, Controls and selectedItem
    /// properties and it will be a directly a binding members.
    /// </summary>
    public class ComboFeatures : INotifyPropertyChanged
    {
        /// <summary>
        /// Implements Product functionalities, Properties Product.
        /// </summary>
        private Product product;

        /// <summary>
        /// Gets or sets product.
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
        /// Implements text, Properties text.
        /// </summary>
        private string text = string.Empty;

        /// <summary>
        /// Gets or sets a text of the combo Features.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
                this.RaisePropertyChanged("Text");
            }
        }

        /// <summary>
        /// Implements control source, Properties controls.
        /// </summary>
        private ObservableCollection<string> controls = new ObservableCollection<string>();

        /// <summary>
        /// Gets or sets control source.
        /// </summary>
        public ObservableCollection<string> Controls
        {
            get
            {
                return this.controls;
            }
            set
            {
                this.controls = value;
                this.RaisePropertyChanged("Controls");
            }
        }

        /// <summary>
        /// Implements combo selected item source, Properties ComboSelectedItems.
        /// </summary>
        private ObservableCollection<string> comboSelectedItems = new ObservableCollection<string>();

        /// <summary>
        /// Gets or sets ComboSelectedItems source.
        /// </summary>
        public ObservableCollection<string> ComboSelectedItems
        {
            get
            {
                return this.comboSelectedItems;
            }

            set
            {
                this.comboSelectedItems = value;
                this.RaisePropertyChanged("ComboSelectedItems");
            }
        }

        private string selectedItem;

        /// <summary>
        /// Gets or sets check whether SelectedItem combo changed.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                this.selectedItem = value;
                if (this.product != null)
                {
                    if (this.product.Name == "Grid")
                    {
                        this.product.IsGrid(this.product, string.Empty);
                    }

                    // A feature is forced off when this combo is required, per IsComboMust keyed
                    // by Text, and has gone back to "Select"; otherwise it keeps its state. It is
                    // re-evaluated once for each dictionary entry, though only the entry whose key
                    // matches this Text can change it.
                    foreach (Feature feature in this.product.Feature)
                    {
                        foreach (var comboMust in this.isComboMust)
                        {
                            feature.IsChecked = ((this.Text == comboMust.Key) && comboMust.Value && (this.SelectedItem == "Select")) ? false : feature.IsChecked;
                        }
                    }

                    // TriggerSet is off so that re-deriving the product state does not write back
                    // into the combos and recurse into this setter.
                    this.product.TriggerSet = false;
                    this.product.IsChecked = this.product.IsEnable(this.product);
                    this.product.TriggerSet = true;
                }

                this.RaisePropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Implements Dictionary contains the selected item series.
        /// </summary>
        private Dictionary<string, bool> isComboMust = new Dictionary<string, bool>();

        /// <summary>
        /// Gets or sets Dictionary contains the Is combo must.
        /// </summary>
        public Dictionary<string, bool> IsComboMust
        {
            get
            {
                return this.isComboMust;
            }
            set
            {
                this.isComboMust = value;
                this.RaisePropertyChanged("IsComboMust");
            }
        }
        
        /// <summary>
        /// Triggered once the property changes.
        /// </summary>
        /// <param name="propertyname">ComboFeature name.</param>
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
