/*
 * Registers four length rows for an L-shaped concrete section in the geometry group. Each row
 * shows a short symbol (h, b, hf, bw) with a localized tooltip, so users edit height, width,
 * flange thickness and wall thickness.
 */
using SyneLin.Common;
using SyneLin.MprlModel;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using Properties = SyneLin.WsLibCssService.Properties;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteLResource : ICssShapeResource<ShapeConcreteL>
{
  public void Setup(PGBuilder<ShapeConcreteL> builder)
  {
    builder.AddProperty(x => x.H, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "h")
      .WithTooltip(() => Properties.Resources.Height);

    builder.AddProperty(x => x.B, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "b")
      .WithTooltip(() => Properties.Resources.Width);

    // Th is the flange thickness, shown as hf.
    builder.AddProperty(x => x.Th, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "hf")
      .WithTooltip(() => Properties.Resources.FlangeThickness);

    // Sh is the wall thickness, shown as bw.
    builder.AddProperty(x => x.Sh, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "bw")
      .WithTooltip(() => Properties.Resources.WallThickness);
  }
}
