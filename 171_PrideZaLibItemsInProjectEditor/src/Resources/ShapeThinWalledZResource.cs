/*
 * Sets up the property-grid description of a ShapeThinWalledZ with the same five entries as the U
 * shape. MirrorZ has no unit or check, while Height, Width, Thickness and Radius are lengths in
 * the geometry group, each given 1e-3 as its fixed check value.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using ResMprl = SyneLin.WsLibCssService.Properties.Resources;
using PrideZa.PropertyGrid.Toolkit.Units;

using TypeUnit = SyneLin.Common.TypeUnit;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	internal class ShapeThinWalledZResource : ICssShapeResource<ShapeThinWalledZ>
	{
		public void Setup(PGBuilder<ShapeThinWalledZ> builder)
		{
			// MirrorZ gets no WithUnit call, and its name and tooltip both read the CssMirrorZ
			// string.
			builder.AddProperty(x => x.MirrorZ)
				.WithGroup(SharedCssModelResource.GeneralGroup)
				.WithName(() => ResMprl.CssMirrorZ)
				.WithTooltip(() => ResMprl.CssMirrorZ);

			builder.AddProperty(x => x.Height)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Height)
				.WithTooltip(() => ResMprl.Height)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			builder.AddProperty(x => x.Width)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Width)
				.WithTooltip(() => ResMprl.Width)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Thickness)
				.WithTooltip(() => ResMprl.Thickness)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			// Radius is labelled with the InnerRadius resource text.
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.InnerRadius)
				.WithTooltip(() => ResMprl.InnerRadius)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);
		}
	}
}
