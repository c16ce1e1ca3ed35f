/*
 * Configures how ShapeConcreteRectOnTrapezoidSheet appears in a property grid. Setup adds six
 * double members to the builder it receives. These are the same members, with the same Resources
 * labels, group and length unit, that the Neg resource registers. Each tooltip repeats the
 * member's display name, and the class keeps no state of its own.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using System.Runtime.CompilerServices;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
  using SyneLin.WsLibCssService.Properties;

  internal class ShapeConcreteRectOnTrapezoidSheetResource : ICssShapeResource<ShapeConcreteRectOnTrapezoidSheet>
  {
    /// <summary>
    /// Each AddProperty call picks a member through a lambda and chains WithGroup, WithName,
    /// WithTooltip and WithUnit onto the returned entry.
    /// </summary>
    public void Setup(PGBuilder<ShapeConcreteRectOnTrapezoidSheet> builder)
    {
      builder.AddProperty<double>(x => x.Width, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TotalSlabWidth).WithTooltip(Resources.TotalSlabWidth).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Height, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TotalSlabHeight).WithTooltip(Resources.TotalSlabHeight).WithUnit(Units.Length);

      // The four sheet members share the geometry group with Width and Height. Only their resource
      // strings tell them apart in the grid.
      builder.AddProperty<double>(x => x.SheetHeight, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetHeight).WithTooltip(Resources.TrapezoidSheetHeight).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.SheetWidthA, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetWidth).WithTooltip(Resources.TrapezoidSheetWidth).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.SheetWidthB, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetWidthMinor).WithTooltip(Resources.TrapezoidSheetWidthMinor).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.SheetWidthBTot, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetWidthMinorTot).WithTooltip(Resources.TrapezoidSheetWidthMinorTot).WithUnit(Units.Length);
    }
  }
}
