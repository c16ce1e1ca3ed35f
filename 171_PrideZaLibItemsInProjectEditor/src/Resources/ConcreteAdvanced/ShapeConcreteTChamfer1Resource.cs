/*
 * Registers six properties of ShapeConcreteTChamfer1 with a property grid builder, all in the
 * shared geometry group. Each gets a localized caption that is reused as its tooltip, and a length
 * unit so its value is handled as a length.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Editors.Applied;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced;

internal class ShapeConcreteTChamfer1Resource : ICssShapeResource<ShapeConcreteTChamfer1>
{
	/// <summary>
	/// Setup only configures the builder it is handed and keeps no state of its own.
	/// </summary>
	public void Setup(PGBuilder<ShapeConcreteTChamfer1> builder)
	{
		builder.AddProperty((ShapeConcreteTChamfer1 x) => x.H, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.Height)
			.WithTooltip(Resources.Height)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer1 x) => x.B, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeWidth)
			.WithTooltip(Resources.TopFlangeWidth)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer1 x) => x.Hf, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.FlangeThickness)
			.WithTooltip(Resources.FlangeThickness)
			.WithUnit(TypeUnit.Length);
		// Hfh2 uses the TopFlangeHaunch caption while Bwh1 below uses WebHaunch, and these texts
		// are what tell the two haunch rows apart in the grid.
		builder.AddProperty((ShapeConcreteTChamfer1 x) => x.Hfh2, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.TopFlangeHaunch)
			.WithTooltip(Resources.TopFlangeHaunch)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer1 x) => x.Bw, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WebThickness)
			.WithTooltip(Resources.WebThickness)
			.WithUnit(TypeUnit.Length);
		builder.AddProperty((ShapeConcreteTChamfer1 x) => x.Bwh1, "").WithGroup(SharedCssModelResource.GeometryGroup).WithName(Resources.WebHaunch)
			.WithTooltip(Resources.WebHaunch)
			.WithUnit(TypeUnit.Length);
	}
}
