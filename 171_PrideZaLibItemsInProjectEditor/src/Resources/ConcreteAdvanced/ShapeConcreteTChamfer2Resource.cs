/*
 * Sets up the property grid for ShapeConcreteTChamfer2. Setup adds seven length-valued properties
 * to the shared geometry group, each captioned and tooltipped with the same localized text. The
 * first six rows match the Chamfer1 resource row for row, and Bwh2 is the extra one.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Editors.Applied;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced;

internal class ShapeConcreteTChamfer2Resource : ICssShapeResource<ShapeConcreteTChamfer2>
{
	public void Setup(PGBuilder<ShapeConcreteTChamfer2> builder)
	{
		// These lambdas use this type's own short member names such as H and B, not the Height and
		// Width used by the T2 shape, so each resource must match its own shape type's members.
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.H, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Height)
			.WithTooltip(Resources.Height)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.B, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeWidth)
			.WithTooltip(Resources.TopFlangeWidth)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.Hf, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.FlangeThickness)
			.WithTooltip(Resources.FlangeThickness)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.Hfh2, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeHaunch)
			.WithTooltip(Resources.TopFlangeHaunch)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.Bw, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WebThickness)
			.WithTooltip(Resources.WebThickness)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.Bwh1, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WebHaunch)
			.WithTooltip(Resources.WebHaunch)
			.WithUnit(TypeUnit.Length);
		// Bwh2 takes the same WebHaunch caption and tooltip as Bwh1 above, so in the grid these
		// two rows carry identical text and differ only in the property they edit.
		builder.AddProperty((ShapeConcreteTChamfer2 x) => x.Bwh2, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WebHaunch)
			.WithTooltip(Resources.WebHaunch)
			.WithUnit(TypeUnit.Length);
	}
}
