/*
 * Configures the property grid for a thin-walled rectangular hollow shape. Height, width,
 * thickness and inner radius go in the geometry group, each with the default length unit and one
 * resource entry used as both label and tooltip.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService.Properties;
using PrideZa.LibItemsInProjectEditor.CssControl;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using Resources = SyneLin.WsLibCssService.Properties.Resources;

	internal class ShapeThinWalledRectangularHollowResource : ICssShapeResource<ShapeThinWalledRectangularHollow>
	{
		public void Setup(PGBuilder<ShapeThinWalledRectangularHollow> builder)
		{
			builder.AddProperty(x => x.Height)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Height)
				.WithTooltip(() => Resources.Height)
				.WithUnit();

			// Width, Thickness and InnerRadius carry the 0.001 minimum. Height is registered with
			// a unit only, so this class adds no bound on it.
			builder.AddProperty(x => x.Width)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Width)
				.WithTooltip(() => Resources.Width)
				.WithUnit()
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Thickness)
				.WithTooltip(() => Resources.Thickness)
				.WithUnit()
				.WithCssMinValueValidation(0.001);

			builder.AddProperty(x => x.InnerRadius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.InnerRadius)
				.WithTooltip(() => Resources.InnerRadius)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
		}
	}
}
