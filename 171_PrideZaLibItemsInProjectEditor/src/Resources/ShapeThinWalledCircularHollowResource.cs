/*
 * Exposes the two dimensions of a ShapeThinWalledCircularHollow section, diameter and wall
 * thickness, in the property grid's geometry group. Both are lengths that pass a 0.001 floor to
 * the minimum-value validator.
 */
using SyneLin.Common;
using SyneLin.GeometricItems;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Services;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeThinWalledCircularHollowResource : ICssShapeResource<ShapeThinWalledCircularHollow>
{
	public void Setup(PGBuilder<ShapeThinWalledCircularHollow> builder)
	{
		builder.AddProperty((ShapeThinWalledCircularHollow x) => x.Diameter)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Diameter)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Diameter)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Thickness and Diameter are validated separately. No rule registered here ties the
		// thickness to the diameter.
		builder.AddProperty((ShapeThinWalledCircularHollow x) => x.Thickness)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
	}
}
