/*
 * Describes how a channel section's editable values appear in a property grid. Setup takes a
 * PGBuilder for ShapeSteelChannel and registers eight properties, one chained call each. Each
 * property gets a group, a display name and a tooltip from the shared resource strings, plus any
 * unit and validators. MirrorZ goes in the general group and the seven dimensions in the geometry
 * group. Setup keeps no state of its own; everything it configures lives in the builder passed in.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources
{
	using PrideZa.PropertyGrid.Builder;
	using PrideZa.PropertyGrid.Toolkit.Units;
	using PrideZa.PropertyGrid.Toolkit.Validators;
	using PrideZa.UserMprl.CssData;
	using SyneLin.WsLibCssService.Properties;

	/// <summary>
	/// Arguments of styles for SteelChannel shape.
	/// </summary>
	internal class ShapeSteelChannelResource : ICssShapeResource<ShapeSteelChannel>
	{
		/// <summary>
		/// Each chain below starts with AddProperty on a selector, and the With and Should calls
		/// that follow attach settings to that property.
		/// </summary>
		public void Setup(PGBuilder<ShapeSteelChannel> builder)
		{
			// Name and tooltip are passed as lambdas, so the resource string is read whenever the
			// delegate is invoked rather than once during Setup; MirrorZ gets no unit and no
			// validator.
			builder
				.AddProperty(geom => geom.MirrorZ).WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => SyneLin.WsLibCssService.Properties.Resources.CssMirrorZ)
				.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.CssMirrorZ);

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
			// FlangeTaper is the only angle-valued property here, and it takes ShouldBePositive
			// instead of WithTestCssSteelDimensions.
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
			// The two radii appear under the short labels R and R1, and like the taper they carry
			// ShouldBePositive as their only validator.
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
