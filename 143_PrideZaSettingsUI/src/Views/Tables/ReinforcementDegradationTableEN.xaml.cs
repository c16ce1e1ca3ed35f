/*
 * Grid control for a reinforcement degradation table. It mirrors the concrete table: ItemsSource
 * and SelectedItem are dependency properties defaulting to null, so a parent view can bind the
 * rows and the selection. Construction applies the shared Telerik grid skin to grid and then
 * disables filtering.
 */
using SyneLin.Controls;
using System.Windows;

namespace PrideZa.SettingsUI.Views.Tables
{
    /// <summary>
    /// Interaction logic for ReinforcementDegradationTableEN.xaml
    /// </summary>
    public partial class ReinforcementDegradationTableEN
    {

        #region DependencyProperty
        public object SelectedItem
        {
            get { return (object)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// The owner type here is ReinforcementDegradationTableEN. Registering the same name on the
        /// concrete table does not clash, since identifiers are per owner.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(ReinforcementDegradationTableEN), new PropertyMetadata(null));

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(System.Collections.IEnumerable), typeof(ReinforcementDegradationTableEN), new PropertyMetadata(null));

        #endregion  

        public ReinforcementDegradationTableEN()
        {
            InitializeComponent();

            TelerikHelpers.DefaultGridViewSkin(this.grid);
            // This runs after the skin call, so filtering stays off whatever the skin sets.
            this.grid.IsFilteringAllowed = false;
        }
    }
}
