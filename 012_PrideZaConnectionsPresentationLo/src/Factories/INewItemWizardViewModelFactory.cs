/*
 * Creates the new-item wizard view model asynchronously, either for an empty project or for adding
 * items, where the implementation receives a finish callback.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using System;
using System.Threading.Tasks;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    public interface INewItemWizardViewModelFactory
    {
        Task<INewItemWizardViewModel> CreateForEmptyProjectAsync();
        Task<INewItemWizardViewModel> CreateForAddingAsync(Action onFinishedCallback);
    }
}
