/*
 * Registers the four dimensions of a ShapeConcreteTInverted with a property grid builder. Each
 * goes in the geometry group with a localized label, the same text as its tooltip, and a length
 * unit.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteDetail
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeConcreteTInvertedResource : ICssShapeResource<ShapeConcreteTInverted>
	{
		public void Setup(PGBuilder<ShapeConcreteTInverted> builder)
		{
			builder
				.AddProperty(x => x.Height, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.Height).WithTooltip(Resources.Height)
				.WithUnit(TypeUnit.Length);
			// Width carries the BottomFlangeWidth label and Sh the WallThickness label, so the
			// grid shows those texts rather than the property names.
			builder
				.AddProperty(x => x.Width, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeWidth).WithTooltip(Resources.BottomFlangeWidth)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Sh, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.WallThickness).WithTooltip(Resources.WallThickness)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Th, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeThickness).WithTooltip(Resources.BottomFlangeThickness)
				.WithUnit(TypeUnit.Length);
		}
	}
}
