/*
 * Tells the property grid how to show a ShapeConcreteRectangleHollow. Setup registers the outer
 * height and width, then one wall thickness per side. All six members go into the shared geometry
 * group as lengths, each with a symbol label and a localized tooltip.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteRectangleHollowResource : ICssShapeResource<ShapeConcreteRectangleHollow>
{
    public void Setup(PGBuilder<ShapeConcreteRectangleHollow> builder)
    {
        // Height and width use the same labels, h and b, as the solid rectangle resource.
        builder.AddProperty(x => x.Height)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.Width)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "b")
            .WithTooltip(() => Resources.Width)
            .WithUnit(TypeUnit.Length);

        // The four thicknesses are separate entries labelled tl, tr, tt and tb, so each side
        // carries its own value in the grid. Each one is paired with its own side-specific
        // tooltip.
        builder.AddProperty(x => x.ThickLeft)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tl")
            .WithTooltip(() => Resources.ThicknessLeft)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.ThickRight)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tr")
            .WithTooltip(() => Resources.ThicknessRight)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.ThickTop)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tt")
            .WithTooltip(() => Resources.ThicknessTop)
            .WithUnit(TypeUnit.Length);

        // The bottom thickness is the last of the four per-side entries; all of them use the
        // length unit.
        builder.AddProperty(x => x.ThickBottom)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tb")
            .WithTooltip(() => Resources.ThicknessBottom)
            .WithUnit(TypeUnit.Length);
    }
}
