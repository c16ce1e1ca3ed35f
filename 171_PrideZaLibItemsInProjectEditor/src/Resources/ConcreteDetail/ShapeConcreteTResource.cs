/*
 * Sets up the property grid for a ShapeConcreteT by registering four members, Height, Width, Sh
 * and Th, as length values in the shared geometry group.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteDetail
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeConcreteTResource : ICssShapeResource<ShapeConcreteT>
	{
		public void Setup(PGBuilder<ShapeConcreteT> builder)
		{
			// Unlike the box resources, each member here reuses its display-name string as its
			// tooltip, so changing one resource text changes both.
			builder.AddProperty(x => x.Height, "")
				.WithName(Resources.Height)
				.WithTooltip(Resources.Height)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			// Width is shown with the TopFlangeWidth label, not a generic width label.
			builder.AddProperty(x => x.Width, "")
				.WithName(Resources.TopFlangeWidth)
				.WithTooltip(Resources.TopFlangeWidth)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Sh, "")
				.WithName(Resources.WallThickness)
				.WithTooltip(Resources.WallThickness)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);

			builder.AddProperty(x => x.Th, "")
				.WithName(Resources.TopFlangeThickness)
				.WithTooltip(Resources.TopFlangeThickness)
				.WithUnit(TypeUnit.Length)
				.WithGroup(SharedCssModelResource.GeometryGroup);
		}
	}
}
