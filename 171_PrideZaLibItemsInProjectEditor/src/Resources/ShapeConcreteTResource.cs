/*
 * Tells the property grid how to show a ShapeConcreteT. Setup registers Height, Width, Sh and Th
 * in the shared geometry group as lengths, each with a symbol label and a localized tooltip. Both
 * flange tooltips refer to the top flange.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteTResource : ICssShapeResource<ShapeConcreteT>
{
    public void Setup(PGBuilder<ShapeConcreteT> builder)
    {
        builder.AddProperty(x => x.Height)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length);

        // Width is labelled b and described as the top flange width.
        builder.AddProperty(x => x.Width)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "b")
            .WithTooltip(() => Resources.TopFlangeWidth)
            .WithUnit(TypeUnit.Length);

        // Sh is shown as bw with the wall thickness tooltip, as in the inverted variant.
        builder.AddProperty(x => x.Sh)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bw")
            .WithTooltip(() => Resources.WallThickness)
            .WithUnit(TypeUnit.Length);

        // Th is shown as hf and described as the top flange thickness.
        builder.AddProperty(x => x.Th)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "hf")
            .WithTooltip(() => Resources.TopFlangeThickness)
            .WithUnit(TypeUnit.Length);
    }
}
