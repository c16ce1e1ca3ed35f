/*
 * Maps property descriptors to custom property-grid editors for shared connection settings. A
 * presented value type of PlateThicknessWeldUnitCosts, SteelGradeUnitCosts, BoltGradeUnitCosts or
 * MprlItemIdentifier gets its own control. Each call returns a new control instance.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Controls;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.ConnectionSharedSettings.UI;

public class ConnectionSharedSettingsPresenterBuilder : IPresenterBuilder
{
    public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
    {
        if (descriptor.PresentedValueType == typeof(PlateThicknessWeldUnitCosts))
        {
            return new PlateThicknessWeldCostControl();
        }

        if (descriptor.PresentedValueType == typeof(SteelGradeUnitCosts))
        {
            return new SteelGradeUnitCostControl();
        }

        if (descriptor.PresentedValueType == typeof(MprlItemIdentifier))
        {
            return new ProjSettMaterialSelector();
        }

        if (descriptor.PresentedValueType == typeof(BoltGradeUnitCosts))
        {
            return new BoltGradeUnitCostControl();
        }

        // Any other value type yields null, meaning this builder supplies no presenter for it.
        return null;
    }

    /// <summary>
    /// Groups never get a custom presenter from this builder.
    /// </summary>
    public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
    {
        return null;
    }
}
