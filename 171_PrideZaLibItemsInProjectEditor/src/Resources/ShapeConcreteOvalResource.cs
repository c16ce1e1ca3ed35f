/*
 * Tells the property grid how to show a ShapeConcreteOval. Setup registers Width, Height and Alfa
 * on the builder in the shared geometry group. Each gets a symbol label, a localized tooltip and a
 * unit kind.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteOvalResource : ICssShapeResource<ShapeConcreteOval>
{
    public void Setup(PGBuilder<ShapeConcreteOval> builder)
    {
        // Width is added before Height here, which is the reverse of the rectangle resources.
        builder.AddProperty(x => x.Width)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "b")
            .WithTooltip(() => Resources.Width)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.Height)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length);

        // Alfa is the only angle-valued entry; the two sizes are lengths.
        builder.AddProperty(x => x.Alfa)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "α")
            .WithTooltip(() => Resources.DiscretisationAngle)
            .WithUnit(TypeUnit.Angle);
    }
}
