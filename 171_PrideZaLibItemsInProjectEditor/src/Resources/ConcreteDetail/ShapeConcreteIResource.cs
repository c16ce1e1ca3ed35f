/*
 * Registers the six dimensions of a ShapeConcreteI with a property grid builder. Setup adds each
 * one by a property selector and chains the geometry group, a localized label, a tooltip and a
 * length unit. The class holds no state of its own.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteDetail
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeConcreteIResource : ICssShapeResource<ShapeConcreteI>
	{
		public void Setup(PGBuilder<ShapeConcreteI> builder)
		{
			// The tooltip reuses the resource string used for the name, so hovering shows the
			// label text again.
			builder
				.AddProperty(x => x.H, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.Height).WithTooltip(Resources.Height)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Bh, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.TopFlangeWidth).WithTooltip(Resources.TopFlangeWidth)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Bs, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeWidth).WithTooltip(Resources.BottomFlangeWidth)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Ts, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.TopFlangeThickness).WithTooltip(Resources.TopFlangeThickness)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Th, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.BottomFlangeThickness).WithTooltip(Resources.BottomFlangeThickness)
				.WithUnit(TypeUnit.Length);
			// Tw is shown with the WallThickness label, which is the text a user sees for it in
			// the grid.
			builder
				.AddProperty(x => x.Tw, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.WallThickness).WithTooltip(Resources.WallThickness)
				.WithUnit(TypeUnit.Length);
		}
	}
}
