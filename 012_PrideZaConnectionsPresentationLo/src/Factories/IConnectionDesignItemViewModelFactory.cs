/*
 * Asynchronously builds a wizard view model for a single proposer design item, returned through a
 * Task.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    public interface IConnectionDesignItemViewModelFactory
    {
        Task<IConnectionDesignItemViewModel> CreateAsync(IConDesignItem item);
    }
}
