/*
 * Registers a solid rectangle's Height and Width in a property grid, both in the geometry group
 * with length units and the WithTestCssSteelDimensions check. The name and tooltip of each come
 * from one resource string.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.UserMprl.CssData;
	using SyneLin.WsLibCssService.Properties;

	/// <summary>
	/// Arguments of styles for Rectangle shape.
	/// </summary>
	internal class ShapeSteelRectangleResource : ICssShapeResource<ShapeSteelRectangle>
	{
		public void Setup(PGBuilder<ShapeSteelRectangle> builder)
		{
			// Height is added before Width, and this call order is the order in which the builder
			// receives them.
			builder
				.AddProperty(geom => geom.Height).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.Height)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
			builder
				.AddProperty(geom => geom.Width).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.Width)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Width)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
		}
	}
}
