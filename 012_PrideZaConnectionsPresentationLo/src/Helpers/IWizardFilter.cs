/*
 * Boolean test applied to a single wizard design item view model.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public interface IWizardFilter
    {
        bool FilterItem(IConnectionDesignItemViewModel itemViewModel);
    }
}
