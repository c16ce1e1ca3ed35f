/*
 * Registers the property-grid entries for a thin-walled omega shape: one mirror switch, for Y
 * only, in the general group and five lengths in the geometry group. Name and tooltip share a
 * resource entry, and most lengths carry a fixed 0.001 minimum.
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

	internal class ShapeThinWalledOmegaResource : ICssShapeResource<ShapeThinWalledOmega>
	{
		public void Setup(PGBuilder<ShapeThinWalledOmega> builder)
		{
			builder.AddProperty(x => x.MirrorY)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => Resources.CssMirrorY)
				.WithTooltip(() => Resources.CssMirrorY);

			builder.AddProperty(x => x.Height)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Height)
				.WithTooltip(() => Resources.Height)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Width)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Width)
				.WithTooltip(() => Resources.Width)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			// The lower bound for the top flange width is computed from two other properties of
			// the same shape. With Thickness 0.002 and Radius 0.003, the width must exceed 2·0.002
			// + 2·0.003 = 0.01. No fixed minimum is set here, so this rule is its only bound.
			builder.AddProperty(x => x.TopFlangeWidth)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.TopFlangeWidth)
				.WithTooltip(() => Resources.TopFlangeWidth)
				.WithUnit()
				.CssShouldBeGreaterThan(x => 2 * x.Thickness + 2 * x.Radius);
			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.Thickness)
				.WithTooltip(() => Resources.Thickness)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => Resources.InnerRadius)
				.WithTooltip(() => Resources.InnerRadius)
				.WithUnit()
				.WithCssMinValueValidation(0.001);
		}
	}
}
