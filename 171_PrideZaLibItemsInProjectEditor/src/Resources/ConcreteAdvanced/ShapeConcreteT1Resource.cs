/*
 * Configures how ShapeConcreteT1 appears in a property grid. Setup adds five double members to the
 * builder, each in the shared geometry group with the length unit. For each one the name and
 * tooltip come from the same Resources string.
 */
using PrideZa.UserMprl.CssData;
using System.Runtime.CompilerServices;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
  using SyneLin.WsLibCssService.Properties;

  internal class ShapeConcreteT1Resource : ICssShapeResource<ShapeConcreteT1>
  {
    /// <summary>
    /// Each call picks a member by lambda and passes the same Resources entry to both WithName and
    /// WithTooltip.
    /// </summary>
    public void Setup(PGBuilder<ShapeConcreteT1> builder)
    {
      builder.AddProperty<double>(x => x.Height, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Height).WithTooltip(Resources.Height).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Width, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeWidth).WithTooltip(Resources.TopFlangeWidth).WithUnit(Units.Length);
      // Sh, Th and Hfh1 are shown under the WallThickness, TopFlangeThickness and TopFlangeHaunch
      // resource labels.
      builder.AddProperty<double>(x => x.Sh, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WallThickness).WithTooltip(Resources.WallThickness).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Th, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeThickness).WithTooltip(Resources.TopFlangeThickness).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Hfh1, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeHaunch).WithTooltip(Resources.TopFlangeHaunch).WithUnit(Units.Length);
    }
  }
}
