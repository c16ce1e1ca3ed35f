/*
 * Tells the property grid how to show a ShapeConcreteTInverted. Setup registers four length
 * members in the shared geometry group, each with a symbol label and a localized tooltip. The
 * labels match the T resource, but the flange tooltips refer to the bottom flange.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteTInvertedResource : ICssShapeResource<ShapeConcreteTInverted>
{
    public void Setup(PGBuilder<ShapeConcreteTInverted> builder)
    {
        builder.AddProperty(x => x.Height)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length);

        // Width keeps the label b, but its tooltip names the bottom flange width.
        builder.AddProperty(x => x.Width)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "b")
            .WithTooltip(() => Resources.BottomFlangeWidth)
            .WithUnit(TypeUnit.Length);

        // Sh is shown to the user as bw, with the wall thickness tooltip.
        builder.AddProperty(x => x.Sh)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bw")
            .WithTooltip(() => Resources.WallThickness)
            .WithUnit(TypeUnit.Length);

        // Th is shown as hf and described as the bottom flange thickness, where the T resource
        // describes it as the top one.
        builder.AddProperty(x => x.Th)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "hf")
            .WithTooltip(() => Resources.BottomFlangeThickness)
            .WithUnit(TypeUnit.Length);
    }
}
