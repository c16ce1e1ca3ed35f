namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.PropertyGrid.Toolkit.Validators;
	using PrideZa.UserMprl.CssData;
	using SyneLin.WsLibCssService.Properties;

	/// <summary>
	/// Arguments of styles for SteelI shape.
	/// </summary>
	internal class ShapeSteelIResource : ICssShapeResource<ShapeSteelI>
	{
		public void Setup(PGBuilder<ShapeSteelI> builder)
		{
			// Height, Width, FlangeThickness and WebThickness each take WithTestCssSteelDimensions
			// after their length unit. The name and tooltip lambdas defer the resource lookup
			// until they are invoked.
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
			builder
				.AddProperty(geom => geom.FlangeThickness).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.FlangeThickness)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.FlangeThickness)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
			// FlangeTaper is checked with ShouldBePositive and, unlike the lengths, not with
			// WithTestCssSteelDimensions.
			builder
				.AddProperty(geom => geom.FlangeTaper).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.FlangeTaper)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.FlangeTaper)
				.ShouldBePositive()
				.WithUnit(SyneLin.Common.TypeUnit.Angle);
			builder
				.AddProperty(geom => geom.WebThickness).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.WebThickness)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.WebThickness)
				.WithUnit(SyneLin.Common.TypeUnit.Length)
				.WithTestCssSteelDimensions();
			// WebFlangeRadius and EdgeRadius appear under the labels R and R1 and carry the same
			// single ShouldBePositive check as the taper.
			builder
				.AddProperty(geom => geom.WebFlangeRadius).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.R)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.R)
				.ShouldBePositive()
				.WithUnit(SyneLin.Common.TypeUnit.Length);
			builder
				.AddProperty(geom => geom.EdgeRadius).WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => SyneLin.WsLibCssService.Properties.Resources.R1)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.R1)
				.ShouldBePositive()
				.WithUnit(SyneLin.Common.TypeUnit.Length);
		}
	}
}
