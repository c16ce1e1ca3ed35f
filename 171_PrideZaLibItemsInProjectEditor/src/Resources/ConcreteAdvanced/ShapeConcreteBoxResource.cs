/*
 * Configures property-grid rows for a ShapeConcreteBox. Setup receives a PGBuilder and registers
 * ten members, each given a label and tooltip from the shared Resources strings, the length unit
 * and the shared geometry group. The list matches the ShapeConcreteBox1 registration without Htf2,
 * so the two lists stay parallel only if they are edited together.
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
	/// The generic argument ShapeConcreteBox ties this resource to that shape type, so the
	/// builder's member lambdas are checked against its members at compile time.
	/// </summary>
	internal class ShapeConcreteBoxResource : ICssShapeResource<ShapeConcreteBox>
	{
		public void Setup(PGBuilder<ShapeConcreteBox> builder)
		{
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

			// Hf follows Htf directly here because this shape registers no Htf2 member. Hf and Hf2
			// keep the same labels and tooltips as in the Box1 resource.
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
