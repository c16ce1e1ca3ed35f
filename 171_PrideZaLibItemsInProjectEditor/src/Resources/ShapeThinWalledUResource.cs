/*
 * Registers the property-grid entries for a ShapeThinWalledU: MirrorZ in the general group, then
 * four length members in the geometry group. Each length member gets the fixed check value 1e-3.
 * Names and tooltips come from the shared resource class through lambdas that are evaluated on
 * demand.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using ResMprl = SyneLin.WsLibCssService.Properties.Resources;
using PrideZa.PropertyGrid.Toolkit.Units;

using TypeUnit = SyneLin.Common.TypeUnit;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
	internal class ShapeThinWalledUResource : ICssShapeResource<ShapeThinWalledU>
	{
		public void Setup(PGBuilder<ShapeThinWalledU> builder)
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

			builder.AddProperty(x => x.Thickness)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.Thickness)
				.WithTooltip(() => ResMprl.Thickness)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);

			// Radius is shown under the InnerRadius resource text, and no member of this shape has
			// a bound that depends on other members.
			builder.AddProperty(x => x.Radius)
				.WithGroup(SharedCssModelResource.GeometryGroup)
				.WithName(() => ResMprl.InnerRadius)
				.WithTooltip(() => ResMprl.InnerRadius)
				.WithUnit(TypeUnit.LENGTH)
				.WithCssMinValueValidation(1e-3);
		}
	}
}
