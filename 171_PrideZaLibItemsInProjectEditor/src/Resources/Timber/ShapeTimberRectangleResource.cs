/*
 * Registers Width and Height of a ShapeTimberRectangle in a property grid's geometry group as
 * lengths, using the same resource text for label and tooltip.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.Timber
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeTimberRectangleResource : ICssShapeResource<ShapeTimberRectangle>
	{
		public void Setup(PGBuilder<ShapeTimberRectangle> builder)
		{
			// Name and tooltip are passed as lambdas, so the resource string is read each time the
			// builder calls them rather than once during Setup, as the concrete shapes do.
			builder
				.AddProperty(x => x.Width, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(() => Resources.Width)
					.WithTooltip(() => Resources.Width)
				.WithUnit(TypeUnit.Length);
			builder
				.AddProperty(x => x.Height, "")
					.WithGroup(SharedCssModelResource.GeometryGroup)
					.WithName(() => Resources.Height)
					.WithTooltip(() => Resources.Height)
				.WithUnit(TypeUnit.Length);
		}
	}
}
