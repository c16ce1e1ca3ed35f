/*
 * Tells the property grid how to show a ShapeConcreteRectangle. Setup registers Height and Width
 * in the shared geometry group as lengths labelled h and b, each with a localized tooltip.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteRectangleResource : ICssShapeResource<ShapeConcreteRectangle>
{
    public void Setup(PGBuilder<ShapeConcreteRectangle> builder)
    {
        builder.AddProperty(x => x.Height)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length);

        // A solid rectangle registers only these two sizes, with no angle or thickness entries.
        builder.AddProperty(x => x.Width)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "b")
            .WithTooltip(() => Resources.Width)
            .WithUnit(TypeUnit.Length);
    }
}
