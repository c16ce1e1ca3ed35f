/*
 * Keeps the SafCssMappingViewModel's selection in step with the Telerik grid. Each time the
 * selection changes, the grid's selected items are pushed to the view model.
 */
using DraneNia.SafExchange.Core.Implementation.ViewModels.CssMapping;
using Telerik.Windows.Controls;

namespace DraneNia.SafExchange.Wpf.Views.CssMapping
{
    public partial class SafCssMappingView
    {
        public SafCssMappingView()
        {
            this.InitializeComponent();
            this.GridView.SelectionChanged += new System.EventHandler<Telerik.Windows.Controls.SelectionChangeEventArgs>(this.SelectionChanged);
        }

        private void SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs routedEventArgs)
        {
            // Does nothing when the DataContext is not a SafCssMappingViewModel or the sender is
            // not a RadGridView.
            if (this.DataContext is SafCssMappingViewModel viewModel)
            {
                if (sender is RadGridView gridView)
                {
                    viewModel.UpdateSelectedItemsFromWpf(gridView.SelectedItems);
                }
            }
        }
    }
}
