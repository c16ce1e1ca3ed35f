/*
 * Registers the height, width, wall thickness and inner corner radius of a rectangular hollow
 * section in a property grid, all length-valued and in the geometry group. Every property runs
 * WithTestCssSteelDimensions, and InnerRadius alone also gets ShouldBePositive. No bound here ties
 * one value to another, unlike the circular hollow shape, so thickness is not checked against
 * height or width.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.PropertyGrid.Toolkit.Validators;
	using PrideZa.UserMprl.CssData;
	using SyneLin.WsLibCssService.Properties;

	/// <summary>
	/// Arguments of styles for RectangularHollow shape.
	/// </summary>
	internal class ShapeSteelRectangularHollowResource : ICssShapeResource<ShapeSteelRectangularHollow>
	{
		public void Setup(PGBuilder<ShapeSteelRectangularHollow> builder)
		{
			builder
				.AddProperty(geom => geom.Height).WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Height)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
			builder
				.AddProperty(geom => geom.Width).WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Width)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Width)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
			builder
				.AddProperty(geom => geom.Thickness).WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
			// For InnerRadius, the ShouldBePositive rule is added before the unit, and
			// WithTestCssSteelDimensions still closes the chain as it does for the other three.
			builder
				.AddProperty(geom => geom.InnerRadius).WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)
				.ShouldBePositive()
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
		}
	}
}
