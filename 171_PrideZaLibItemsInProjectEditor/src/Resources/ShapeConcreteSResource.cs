/*
 * Tells the property grid how to show a ShapeConcreteS. Setup registers six length members in the
 * shared geometry group: the overall height, the two flange widths, the wall thickness and the two
 * flange thicknesses. Each gets a two-letter symbol label and a localized tooltip.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteSResource : ICssShapeResource<ShapeConcreteS>
{
    public void Setup(PGBuilder<ShapeConcreteS> builder)
    {
        builder.AddProperty(x => x.H)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length);

        // Bt and Bb are separate entries, so the top and bottom flange widths are edited
        // independently.
        builder.AddProperty(x => x.Bt)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bt")
            .WithTooltip(() => Resources.TopFlangeWidth)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.Bb)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bb")
            .WithTooltip(() => Resources.BottomFlangeWidth)
            .WithUnit(TypeUnit.Length);

        // Bw is labelled bw and carries the wall thickness tooltip, the same label the T resources
        // give their Sh member.
        builder.AddProperty(x => x.Bw)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bw")
            .WithTooltip(() => Resources.WallThickness)
            .WithUnit(TypeUnit.Length);

        // Tt and Tb hold the flange thicknesses for the top and the bottom respectively.
        builder.AddProperty(x => x.Tt)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tt")
            .WithTooltip(() => Resources.TopFlangeThickness)
            .WithUnit(TypeUnit.Length);

        builder.AddProperty(x => x.Tb)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tb")
            .WithTooltip(() => Resources.BottomFlangeThickness)
            .WithUnit(TypeUnit.Length);
    }
}
