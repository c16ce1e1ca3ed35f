using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.ViewModels;

namespace DraneNia.SafExchange.Core.Implementation.ViewModels.CssMapping
{
    /// <summary>
    /// View model of the cross-section mapping view (097's SafCssMappingView): the rows selected in
    /// its grid.
    /// </summary>
    public class SafCssMappingViewModel : MvxViewModel
    {
        private IReadOnlyList<object> selectedItems = new List<object>();

        public IReadOnlyList<object> SelectedItems
        {
            get => this.selectedItems;
            private set => this.SetProperty(ref this.selectedItems, value);
        }

        /// <summary>
        /// Takes the grid's selection after it changed.
        /// </summary>
        public void UpdateSelectedItemsFromWpf(IList selected)
        {
            this.SelectedItems = selected.Cast<object>().ToList();
        }
    }
}
