/*
 * Describes the property-grid entries for a ShapeThinWalledZed: MirrorZ in the general group, and
 * Height, Width, Lip, Thickness and Radius as lengths in the geometry group. Labels are read
 * lazily from the shared resource class. Every length except Lip gets the fixed check value 1e-3.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using ResMprl = SyneLin.WsLibCssService.Properties.Resources;
using PrideZa.PropertyGrid.Toolkit.Units;

using TypeUnit = SyneLin.Common.TypeUnit;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	internal class ShapeThinWalledZedResource : ICssShapeResource<ShapeThinWalledZed>
	{
		public void Setup(PGBuilder<ShapeThinWalledZed> builder)
		{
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

			// Lip's check takes a lambda evaluated on the current shape, so its bound follows
			// Thickness + Radius: with Thickness 1.5 and Radius 2 the bound is 3.5.
			builder.AddProperty(x => x.Lip)
			   .WithGroup(SharedCssModelResource.GeometryGroup)
			   .WithName(() => ResMprl.Lip)
			   .WithTooltip(() => ResMprl.Lip)
			   .WithUnit(TypeUnit.LENGTH)
			   .CssShouldBeGreaterThan(x => x.Thickness + x.Radius);

			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Thickness)
				.WithTooltip(() => ResMprl.Thickness)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			// Radius appears under the InnerRadius text.
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.InnerRadius)
				.WithTooltip(() => ResMprl.InnerRadius)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);
		}
	}
}
