/*
 * Restores state into four kinds of wizard view model; the C# compiler picks the overload from
 * each argument's static type.
 */
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public interface IWizardStateRestore
    {
        void Restore(IDesignItemCollectionViewModel designItems);

        void Restore(IGeometryDefinitionsViewModel geometryDefinitions);

        void Restore(ICrossSectionsSelectionViewModel crossSectionsSelection);

        void Restore(IDesignSetSelectionViewModel designSetSelection);
    }
}
