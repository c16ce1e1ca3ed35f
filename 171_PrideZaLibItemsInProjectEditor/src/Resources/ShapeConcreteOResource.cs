/*
 * Tells the property grid how to show a ShapeConcreteO. Setup registers Diameter and Alfa in the
 * shared geometry group, each with a symbol label, a localized tooltip and a unit kind.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteOResource : ICssShapeResource<ShapeConcreteO>
{
    public void Setup(PGBuilder<ShapeConcreteO> builder)
    {
        builder.AddProperty(x => x.Diameter)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "d")
            .WithTooltip(() => Resources.Diameter)
            .WithUnit(TypeUnit.Length);

        // Alfa is marked as an angle, so the grid treats it with angle units rather than lengths.
        builder.AddProperty(x => x.Alfa)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "α")
            .WithTooltip(() => Resources.DiscretisationAngle)
            .WithUnit(TypeUnit.Angle);
    }
}
