/*
 * Registers the six length rows for an I-shaped concrete section in the geometry group, each with
 * a short symbol as its name and a localized tooltip. The symbols differ from the property names:
 * Bh and Bs are the top and bottom flange widths (btf, bbf), Th and Ts are the top and bottom
 * flange thicknesses (htf, hbf), and Tw is the wall thickness shown as bw.
 */
using SyneLin.Common;
using SyneLin.MprlModel;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Parameters;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using Properties = SyneLin.WsLibCssService.Properties;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeConcreteIResource : ICssShapeResource<ShapeConcreteI>
{
  public void Setup(PGBuilder<ShapeConcreteI> builder)
  {
    builder.AddProperty(x => x.H, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() =>
      {
        return "h";
      })
      .WithTooltip(() => { return Properties.Resources.Height; });

    // Bh is the top flange width, not a height, so it is labelled btf.
    builder.AddProperty(x => x.Bh, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "btf")
      .WithTooltip(() => Properties.Resources.TopFlangeWidth);

    builder.AddProperty(x => x.Bs, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "bbf")
      .WithTooltip(() => Properties.Resources.BottomFlangeWidth);

    builder.AddProperty(x => x.Th, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "htf")
      .WithTooltip(() => Properties.Resources.TopFlangeThickness);

    // Ts is the bottom flange thickness, labelled hbf, while Bs above is its width.
    builder.AddProperty(x => x.Ts, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "hbf")
      .WithTooltip(() => Properties.Resources.BottomFlangeThickness);

    builder.AddProperty(x => x.Tw, "").WithUnit(TypeUnit.Length)
      .WithGroup(SharedCssModelResource.GeometryGroup)
      .WithName(() => "bw")
      .WithTooltip(() => Properties.Resources.WallThickness);
  }
}
