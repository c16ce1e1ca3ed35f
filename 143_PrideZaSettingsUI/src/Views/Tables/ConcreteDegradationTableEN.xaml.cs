/*
 * Grid control for a concrete degradation table. It exposes ItemsSource and SelectedItem as
 * dependency properties, so a parent view can bind the rows and the current row; both default to
 * null. The constructor applies the shared Telerik grid skin to grid and turns off column
 * filtering.
 */
using SyneLin.Controls;
using System.Windows;

namespace PrideZa.SettingsUI.Views.Tables
{
    /// <summary>
    /// Interaction logic for ConcreteDegradationTableEN.xaml
    /// </summary>
    public partial class ConcreteDegradationTableEN
    {

        #region DependencyProperty
        public object SelectedItem
        {
            get { return (object)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// The registered name must match the wrapper property for XAML to set and bind it.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(ConcreteDegradationTableEN), new PropertyMetadata(null));

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(System.Collections.IEnumerable), typeof(ConcreteDegradationTableEN), new PropertyMetadata(null));

        #endregion  

        public ConcreteDegradationTableEN()
        {
            InitializeComponent();

            TelerikHelpers.DefaultGridViewSkin(this.grid);
            // Filtering is switched off after the skin is applied, so this setting wins over
            // anything the skin sets.
            this.grid.IsFilteringAllowed = false;
        }
    }
}
