/*
 * Registers four length rows for an inverted L concrete section in the geometry group: height,
 * width, flange thickness and wall thickness. Each row uses a short symbol as its name and a
 * localized tooltip. The property-to-symbol mapping matches the plain L section.
 */
using SyneLin.Common;
using SyneLin.MprlModel;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Parameters;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using Properties = SyneLin.WsLibCssService.Properties;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteLInvertedResource : ICssShapeResource<ShapeConcreteLInverted>
{
  public void Setup(PGBuilder<ShapeConcreteLInverted> builder)
  {
    builder.AddProperty(x => x.H, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "h")
      .WithTooltip(() => Properties.Resources.Height);

    builder.AddProperty(x => x.B, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "b")
      .WithTooltip(() => Properties.Resources.Width);

    builder.AddProperty(x => x.Th, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "hf")
      .WithTooltip(() => Properties.Resources.FlangeThickness);

    // Sh holds the wall thickness and is shown as bw.
    builder.AddProperty(x => x.Sh, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "bw")
      .WithTooltip(() => Properties.Resources.WallThickness);
  }
}
