/*
 * Configures the property grid for ShapeConcreteTrapezoid with three length properties in the
 * shared geometry group, each with a localized caption reused as its tooltip.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Editors.Applied;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced;

internal class ShapeConcreteTrapezoidResourcecs : ICssShapeResource<ShapeConcreteTrapezoid>
{
	public void Setup(PGBuilder<ShapeConcreteTrapezoid> builder)
	{
		builder.AddProperty((ShapeConcreteTrapezoid x) => x.Height, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Height)
			.WithTooltip(Resources.Height)
			.WithUnit(TypeUnit.Length);
		// Top and bottom widths are separate properties, so the grid edits each on its own, and
		// nothing here checks them against each other or against Height.
		builder.AddProperty((ShapeConcreteTrapezoid x) => x.WidthTop, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopWidth)
			.WithTooltip(Resources.TopWidth)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTrapezoid x) => x.WidthBottom, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.BottomWidth)
			.WithTooltip(Resources.BottomWidth)
			.WithUnit(TypeUnit.Length);
	}
}
