/*
 * Configures how ShapeConcreteRectOnTrapezoidSheetNeg appears in a property grid. Setup adds six
 * double members to the builder it receives. Each one goes into the shared geometry group, with
 * its name and tooltip taken from the same Resources string and the length unit attached. The
 * class keeps no state, so Setup only shapes the builder it is handed.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using System.Runtime.CompilerServices;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
  using SyneLin.WsLibCssService.Properties;

  internal class ShapeConcreteRectOnTrapezoidSheetNegResource : ICssShapeResource<ShapeConcreteRectOnTrapezoidSheetNeg>
  {
    /// <summary>
    /// Each AddProperty call picks a member through a lambda, then chains group, name, tooltip and
    /// unit onto the returned entry.
    /// </summary>
    public void Setup(PGBuilder<ShapeConcreteRectOnTrapezoidSheetNeg> builder)
    {
      builder.AddProperty<double>(x => x.Width, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TotalSlabWidth).WithTooltip(Resources.TotalSlabWidth).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.Height, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TotalSlabHeight).WithTooltip(Resources.TotalSlabHeight).WithUnit(Units.Length);

      // SheetWidthB and SheetWidthBTot use the separate Minor and MinorTot resource strings, so
      // the grid shows them under different labels.
      builder.AddProperty<double>(x => x.SheetHeight, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetHeight).WithTooltip(Resources.TrapezoidSheetHeight).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.SheetWidthA, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetWidth).WithTooltip(Resources.TrapezoidSheetWidth).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.SheetWidthB, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetWidthMinor).WithTooltip(Resources.TrapezoidSheetWidthMinor).WithUnit(Units.Length);
      builder.AddProperty<double>(x => x.SheetWidthBTot, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TrapezoidSheetWidthMinorTot).WithTooltip(Resources.TrapezoidSheetWidthMinorTot).WithUnit(Units.Length);

    }
  }
}
