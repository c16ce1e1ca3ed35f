/*
 * Describes how the nine dimensions of a ShapeConcreteIHaunchChamfer appear in a property grid.
 * Setup is given a PGBuilder and, in one pass, registers each dimension through a lambda that
 * selects the property. It then chains a shared geometry group, a localized name, a tooltip and a
 * length unit onto each one. The class keeps no state, and everything it decides is passed to the
 * builder.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteDetail
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeConcreteIHaunchChamferResource : ICssShapeResource<ShapeConcreteIHaunchChamfer>
	{
		/// <summary>
		/// Each AddProperty call starts a new chain, so the configuration calls after it apply only
		/// to the property just added. The nine calls reach the builder in the order written here.
		/// </summary>
		public void Setup(PGBuilder<ShapeConcreteIHaunchChamfer> builder)
		{
			// Labels and tooltips come from the aliased SyneLin resource class, so the text a user
			// sees comes from that resource set rather than from property names such as Bbf.
			builder
				.AddProperty(x => x.Bbf, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeWidth).WithTooltip(Resources.BeamShapeIHaunchChamferAssym_bbf_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Hbf, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeThickness).WithTooltip(Resources.BeamShapeIHaunchChamfer_hbf_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Hbfh, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeHaunchThickness).WithTooltip(Resources.BeamShapeIHaunchChamfer_hbfh_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Bw, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.WebThickness).WithTooltip(Resources.BeamShapeIHaunchChamfer_bw_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.H, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.Depth).WithTooltip(Resources.BeamShapeIHaunchChamfer_h_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Htfh, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.TopFlangeHaunchThickness).WithTooltip(Resources.BeamShapeIHaunchChamfer_htfh_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Htf, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.TopFlangeThickness).WithTooltip(Resources.BeamShapeIHaunchChamfer_htf_Tooltip)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Btf, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.TopFlangeWidth).WithTooltip(Resources.BeamShapeIHaunchChamfer_btf_Tooltip)
				.WithUnit(TypeUnit.Length);
			// Bwh is registered last and, like every other dimension here, carries
			// TypeUnit.Length.
			builder
				.AddProperty(x => x.Bwh, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.WebHaunch).WithTooltip(Resources.BeamShapeIHaunchChamfer_bwh_Tooltip)
				.WithUnit(TypeUnit.Length);
		}
	}
}
