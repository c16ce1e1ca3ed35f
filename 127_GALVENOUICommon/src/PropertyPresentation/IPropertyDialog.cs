/*
 * Dialog contract with a write-only view model and apply flag, plus container storage.
 */
using GALVENO.DataModel;

namespace GALVENO.UI.Common.PropertyPresentation
{
    public interface IPropertyDialog
    {
        object ViewModel { set; }

        bool CanApplyChanges { set; }

        IContainerStorage ContainerStorage { get; set; }
    }
}
