/*
 * Wraps a DesignItemVM as the object handed to the property grid, which reaches the item through
 * the DesignItemVM property.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.PropertyGrid;

namespace ConDesignBrowserUI.ViewModel
{
    public class ManagePGVM 
    {
        private readonly DesignItemVM designItemVM;

        public ManagePGVM(DesignItemVM designItemVM)
        {
            this.designItemVM = designItemVM;
        }

        public DesignItemVM DesignItemVM => designItemVM;

    }
}
