/*
 * Describes how a ShapeConcreteT2 shape appears in a property grid. Setup receives a PGBuilder for
 * that type and registers five of its properties. Each property goes into the shared geometry
 * group, gets a localized caption and a tooltip with the same text, and is given a length unit.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Editors.Applied;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced;

internal class ShapeConcreteT2Resource : ICssShapeResource<ShapeConcreteT2>
{
	public void Setup(PGBuilder<ShapeConcreteT2> builder)
	{
		// Every row follows one pattern: a lambda picks the property, then fluent calls set the
		// group, caption, tooltip and length unit, so editing one row leaves the others unchanged.
		builder.AddProperty((ShapeConcreteT2 x) => x.Height, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Height)
			.WithTooltip(Resources.Height)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteT2 x) => x.Width, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.BottomFlangeWidth)
			.WithTooltip(Resources.BottomFlangeWidth)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteT2 x) => x.Sh, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WallThickness)
			.WithTooltip(Resources.WallThickness)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteT2 x) => x.Th, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.BottomFlangeThickness)
			.WithTooltip(Resources.BottomFlangeThickness)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteT2 x) => x.Bwh1, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WebHaunch)
			.WithTooltip(Resources.WebHaunch)
			.WithUnit(TypeUnit.Length);
	}
}
