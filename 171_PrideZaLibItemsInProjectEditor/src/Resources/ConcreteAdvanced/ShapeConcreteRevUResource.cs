/*
 * Configures how ShapeConcreteRevU appears in a property grid. Setup adds five double members, all
 * in the geometry group and all in length units. Each member pairs a general display name with its
 * own BeamShapeRevU tooltip string from Resources.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using System.Runtime.CompilerServices;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
  using SyneLin.WsLibCssService.Properties;

  internal class ShapeConcreteRevUResource : ICssShapeResource<ShapeConcreteRevU>
  {
    /// <summary>
    /// Unlike the name-as-tooltip pattern, every member here takes a separate tooltip resource, so
    /// name and tooltip can differ.
    /// </summary>
    public void Setup(PGBuilder<ShapeConcreteRevU> builder)
    {
      builder.AddProperty<double>(x => x.H, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Depth).WithTooltip(Resources.BeamShapeRevU_h_Tooltip).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.B, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Width).WithTooltip(Resources.BeamShapeRevU_b_Tooltip).WithUnit(Units.Length);
      // Tl and Tr are given the LeftWebThickness and RightWebThickness names, so the grid shows
      // the two webs as separate entries.
      builder.AddProperty<double>(x => x.Tl, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.LeftWebThickness).WithTooltip(Resources.BeamShapeRevU_tl_Tooltip).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Tr, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.RightWebThickness).WithTooltip(Resources.BeamShapeRevU_tr_Tooltip).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Tb, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopSlabThickness).WithTooltip(Resources.BeamShapeRevU_tb_Tooltip).WithUnit(Units.Length);
    }
  }
}
