/*
 * Describes how the editable members of a ShapeConcreteBox1 appear in a property grid. Setup takes
 * a PGBuilder for that shape and registers eleven members, each chained with a display name and
 * tooltip from the shared Resources strings, the length unit and the shared geometry group.
 * Nothing is computed or stored here. The builder holds the result, so Setup only has effect when
 * a caller passes in a builder and then uses it.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	/// <summary>
	/// Implements ICssShapeResource for ShapeConcreteBox1. Its registrations match
	/// ShapeConcreteBoxResource except for the extra Htf2 member.
	/// </summary>
	internal class ShapeConcreteBox1Resource : ICssShapeResource<ShapeConcreteBox1>
	{
		public void Setup(PGBuilder<ShapeConcreteBox1> builder)
		{
			// Every property passes an empty string as the second AddProperty argument and uses
			// TypeUnit.Length, so all eleven values are edited as lengths in one geometry group.
			builder.AddProperty(x => x.Bw, "")
				.WithName(Resources.Width)
				.WithTooltip(Resources.BeamShapeBox_bc_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Bw2, "")
				.WithName(Resources.BottomWidth)
				.WithTooltip(Resources.BeamShapeBox_bw2_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Bw3, "")
				.WithName(Resources.TopWidth)
				.WithTooltip(Resources.BeamShapeBox_bw3_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.H2, "")
				.WithName(Resources.Depth)
				.WithTooltip(Resources.BeamShapeBox_h2_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.C, "")
				.WithName(Resources.HorizontalDimensionOfIndent)
				.WithTooltip(Resources.BeamShapeBox_c_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.C2, "")
				.WithName(Resources.VerticalDimensionOfIndent)
				.WithTooltip(Resources.BeamShapeBox_c2_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Htf, "")
				.WithName(Resources.TopFlangeHaunch)
				.WithTooltip(Resources.BeamShapeBox_htf_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			// Htf2 is the only member here with a BeamShapeBox1-specific tooltip string. The
			// others share the BeamShapeBox tooltips used by the plain box resource.
			builder.AddProperty(x => x.Htf2, "")
				.WithName(Resources.OpeningHaunch)
				.WithTooltip(Resources.BeamShapeBox1_htf2_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Hf, "")
				.WithName(Resources.SlabThickness)
				.WithTooltip(Resources.BeamShapeBox_hf_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Hf2, "")
				.WithName(Resources.TopFlangeThickness)
				.WithTooltip(Resources.BeamShapeBox_hf2_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.O, "")
				.WithName(Resources.OpeningDepth)
				.WithTooltip(Resources.BeamShapeBox_o_Tooltip)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);
		}
	}
}
