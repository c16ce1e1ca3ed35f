/*
 * Tells the property grid how to show a ShapeConcreteOHollow. Setup registers D, T and Alfa on the
 * given builder. Each one goes into the shared geometry group with a short symbol label, a
 * localized tooltip and a unit kind.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteOHollowResource : ICssShapeResource<ShapeConcreteOHollow>
{
    public void Setup(PGBuilder<ShapeConcreteOHollow> builder)
    {
        // Name and tooltip are passed as delegates rather than strings, so the builder reads the
        // text whenever it invokes them.
        builder.AddProperty(x => x.D)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "d")
            .WithTooltip(() => Resources.Diameter)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.T)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "t")
            .WithTooltip(() => Resources.Thickness)
            .WithUnit(TypeUnit.Length);

        // Alfa is the only angle here; D and T use the length unit.
        builder.AddProperty(x => x.Alfa)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "α")
            .WithTooltip(() => Resources.DiscretisationAngle)
            .WithUnit(TypeUnit.Angle);
    }
}
