/*
 * Builds editors that pick a property value from a list: a selector in a star-width column, beside
 * a ContentControl in an auto-width column whose content subclasses set. Each editor is its own
 * DataContext, so the selector's SelectedValue binds two-way to CurrentItem and its items bind to
 * ItemsSource. A selection reaching CurrentItem calls UpdatePropertyValue, the hook subclasses
 * override to write the property. Value notifications from the property flow back into
 * CurrentItem. The two classes differ in the list type and in how CurrentItem treats null and
 * unchanged values.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;


using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace SyneLin.Controls.PropertyGrid
{
    /// <summary>
    /// Base class for comboboxes. Creats combobox, which contains content.
    /// Combobox displays values and Content displays other object connected with current combobox value.
    /// </summary>
    public class ComboBoxEditorBase : ValueEditorBase, INotifyPropertyChanged
	{
		#region Public properties

        public object CurrentItem
        {
            get { return myCurrentValue; }
            set
            {
                // The comparison is by reference, so two separately boxed 5s count as different
                // and go on to UpdatePropertyValue. Null and unchanged values are not stored, but
                // the notification is still raised so the bound selector is told to read the kept
                // value again.
                if (value == myCurrentValue || value == null)
                {
                    RaisePropertyChanged("CurrentItem");
                    return;
                }
                myCurrentValue = value;
                // Runs before the notification; when a subclass writes this same object to
                // Property, the reference check in OnPropertyChanged stops the round trip.
                UpdatePropertyValue(myCurrentValue);
                RaisePropertyChanged("CurrentItem");
            }
        }
        public IEnumerable<object> ItemsSource
		{
            get { return myItemsSource; }
			protected set
			{
				myItemsSource = value;
				RaisePropertyChanged("ItemsSource");
			}
		}

        public object ContentArea
        {
            get { return myContent.Content; }
            set { myContent.Content = value; }
        }

		#endregion

		#region Constructors
		/// <summary>
        /// Initialized ComboBoxEditorBase
		/// </summary>
        /// <param name="label">Label of property editor.</param>
        /// <param name="property">Related PropertyGridViewModel.</param>
        public ComboBoxEditorBase(PropertyGridLabel label, IPropertyGridItem property) :
			base(label, property)
		{
			// The stored value is set before the controls and bindings exist, and DataContext only
			// after them, so the selector's first read of CurrentItem finds the property's
			// starting value. SetEnebled must follow InitializeComponent because it uses both
			// controls.
			myCurrentValue = property.Value;
			InitializeComponent(property.GetUid());
			this.DataContext = this;
            this.SetEnebled(this.Property.CanWrite);
		}
		#endregion

		#region Help methods
        /// <summary>
        /// Initializes Combobox and Content placement
        /// </summary>
        private void InitializeComponent(string uid)
        {
            this.myCombo = CreateComboBox(uid);
            Grid.SetColumn(myCombo, 0);
            this.myContent = new ContentControl();
			this.myContent.HorizontalContentAlignment = HorizontalAlignment.Stretch;
			this.myContent.VerticalContentAlignment = VerticalAlignment.Stretch;
            myContent.Name = "comboEditorContentCtrl";
            myContent.Uid = myContent.Name;
            Grid.SetColumn (myContent, 1);
            Grid panel = new Grid();
            panel.Name = "comboEditorGridCtrl";
            panel.Uid = panel.Name;
            panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(0, GridUnitType.Auto) });
            panel.Children.Add(myCombo);
            panel.Children.Add(myContent);
            base.Content = panel;
        }

        internal static Selector CreateComboBox(string uid)
        {
            FrameworkElement comboBox;
            // PropertyGrid.OldStyle picks a RadComboBox; otherwise a plain WPF ComboBox is used,
            // with the same margin, bindings and name.
            if (!PropertyGrid.OldStyle)
            {
                comboBox = new System.Windows.Controls.ComboBox();
                comboBox.Margin = new Thickness(1, 0, 0, 0);
            }
            else
            {
                comboBox = new Telerik.Windows.Controls.RadComboBox();
                comboBox.Margin = new Thickness(1, 0, 0, 0);
            }
            // The bindings name no source, so they resolve against the DataContext. Callers must
            // make that an object with CurrentItem and ItemsSource, as both editors do by setting
            // DataContext to themselves.
            comboBox.SetBinding(Selector.SelectedValueProperty, new Binding("CurrentItem") { Mode = BindingMode.TwoWay });
            comboBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ItemsSource"));
            comboBox.Name = "selector_" + uid;
            comboBox.Uid = comboBox.Name;
            return (Selector)comboBox;
        }
		#endregion

		#region Overrides
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
        }

        public override void SetFocus()
        {
            myCombo.Focus();
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(sender, e);
            // != on object compares references here. A null Value from the property is then
            // dropped by the CurrentItem setter, leaving the previous selection.
            if (e.PropertyName == "Value" && CurrentItem != Property.Value)
                CurrentItem = Property.Value;
            if (e.PropertyName == "CanWrite")
                SetEnebled(Property.CanWrite);
        }
		#endregion

		#region Abstract methods
        
        /// <summary>
        /// Called when the current item changes.
        /// </summary>
        /// <param name="currentValue">Value of property.</param>
        public virtual void UpdatePropertyValue(object currentValue)
		{
		}
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string name)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

        /// <summary>
        /// Every shown call passes Property.CanWrite, so the content's enabled state matches the
        /// selector's; when disabled, the content is also dimmed to 60% opacity.
        /// </summary>
        private void SetEnebled(bool b)
        {
            this.myCombo.IsEnabled = b;
            this.myContent.IsEnabled = Property.CanWrite;
            this.myContent.Opacity = b ? 1 : 0.6;
        }

		#region Private fields
		/// <summary>
		/// Stores value of CurrentItem property.
		/// </summary>
		private object myCurrentValue;
		/// <summary>
		/// Stores value of ItemsSource property.
		/// </summary>
		private System.Collections.Generic.IEnumerable<object> myItemsSource;
		#endregion

        protected Selector myCombo;

        protected ContentControl myContent;
    }

    /// <summary>
    /// Same layout and bindings as ComboBoxEditorBase, sharing its CreateComboBox, but its items
    /// are an ICollectionView and its content control is private to it.
    /// </summary>
    public class ComboBoxEditorBaseCVS : ValueEditorBase, INotifyPropertyChanged
    {
        #region Public properties

        public object CurrentItem
        {
            get { return myCurrentValue; }
            set
            {
                // Unlike the base editor, null passes through to UpdatePropertyValue, and an
                // unchanged reference raises no notification.
                if (value == myCurrentValue)
                    return;
                myCurrentValue = value;
                UpdatePropertyValue(myCurrentValue);
                RaisePropertyChanged("CurrentItem");
            }
        }
        public System.ComponentModel.ICollectionView ItemsSource
        {
            get { return myItemsSource; }
            protected set
            {
                myItemsSource = value;
                RaisePropertyChanged("ItemsSource");
            }
        }

        public object ContentArea
        {
            get { return myContent.Content; }
            set { myContent.Content = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initialized ComboBoxEditorBase
        /// </summary>
        /// <param name="label">Label of property editor.</param>
        /// <param name="property">Related PropertyGridViewModel.</param>
        public ComboBoxEditorBaseCVS(PropertyGridLabel label, IPropertyGridItem property) :
            base(label, property)
        {
            myCurrentValue = property.Value;
            InitializeComponent(property.GetUid());
            this.DataContext = this;
            this.SetEnebled(this.Property.CanWrite);
        }
        #endregion

        #region Help methods
        /// <summary>
        /// Initializes Combobox and Content placement
        /// </summary>
        private void InitializeComponent(string uid)
        {
            myCombo = ComboBoxEditorBase.CreateComboBox(uid);
            Grid.SetColumn(myCombo, 0);
            this.myContent = new ContentControl();
            this.myContent.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            this.myContent.VerticalContentAlignment = VerticalAlignment.Stretch;
            myContent.Name = "comboEditorContentCtrl";
            myContent.Uid = myContent.Name;
            Grid.SetColumn(myContent, 1);
            Grid panel = new Grid();
            panel.Name = "comboEditorGridCtrl";
            panel.Uid = panel.Name;
            panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            panel.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(0, GridUnitType.Auto) });
            panel.Children.Add(myCombo);
            panel.Children.Add(myContent);
            base.Content = panel;
        }
        #endregion
    
        public override void SetFocus()
        {
            myCombo.Focus();
        }
        
        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(sender, e);
            if (e.PropertyName == "Value")
            {
                // No pre-check is needed: the setter ignores a reference equal to the stored one,
                // so only a new object reaches UpdatePropertyValue.
                CurrentItem = Property.Value;
            }
            if (e.PropertyName == "CanWrite")
                SetEnebled(Property.CanWrite);
        }
        #region Abstract methods

        /// <summary>
        /// Called when the current item changes.
        /// </summary>
        /// <param name="currentValue">Value of property.</param>
        public virtual void UpdatePropertyValue(object currentValue)
        {
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        private void SetEnebled(bool b)
        {
            this.myCombo.IsEnabled = b;
            this.myContent.IsEnabled = Property.CanWrite;
            this.myContent.Opacity = b ? 1 : 0.6;
        }

        #region Private fields
        /// <summary>
        /// Stores value of CurrentItem property.
        /// </summary>
        private object myCurrentValue;
        /// <summary>
        /// Stores value of ItemsSource property.
        /// </summary>
        private System.ComponentModel.ICollectionView myItemsSource;
        #endregion

        protected Selector myCombo;

        private ContentControl myContent;
    }
}
