/*
 * Registers Width and Height of a ShapeConcreteRectangle in a property grid, both in the geometry
 * group and both as lengths, each with one resource string used for both label and tooltip.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteDetail
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeConcreteRectangleResource : ICssShapeResource<ShapeConcreteRectangle>
	{
		public void Setup(PGBuilder<ShapeConcreteRectangle> builder)
		{
			builder
				.AddProperty(x => x.Width, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.Width).WithTooltip(Resources.Width)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Height, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(Resources.Height).WithTooltip(Resources.Height)
				.WithUnit(TypeUnit.Length);
		}
	}
}
