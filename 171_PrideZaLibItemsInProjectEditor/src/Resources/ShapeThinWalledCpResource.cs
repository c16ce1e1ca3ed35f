/*
 * Configures property-grid entries for a ShapeThinWalledCp section: the MirrorZ setting under the
 * general group, then seven geometry values with localized names, units and checks. Lip2 and
 * Lip2angle are added on top of height, width, lip, thickness and inner radius. The class keeps no
 * state; Setup only issues registrations on the builder it is given.
 */
using SyneLin.Common;
using SyneLin.GeometricItems;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Services;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeThinWalledCpResource : ICssShapeResource<ShapeThinWalledCp>
{
	public void Setup(PGBuilder<ShapeThinWalledCp> builder)
	{
		// MirrorZ takes neither a unit nor a validator, and it is the only entry placed in the
		// general group.
		builder.AddProperty((ShapeThinWalledCp x) => x.MirrorZ)!.WithGroup(SharedCssModelResource.GeneralGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.CssMirrorZ)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.CssMirrorZ);
		builder.AddProperty((ShapeThinWalledCp x) => x.Height)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Height)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		builder.AddProperty((ShapeThinWalledCp x) => x.Width)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Width)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Width)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Lip's lower bound is relative: it must exceed Thickness + Radius of the same shape.
		// Raising Thickness from 2 to 4 with Radius 3 lifts the bound from 5 to 7, so an edit to
		// either sibling can make an unchanged Lip fail.
		builder.AddProperty((ShapeThinWalledCp x) => x.Lip)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip)!.WithUnit(TypeUnit.length)!.CssShouldBeGreaterThan((ShapeThinWalledCp x) => x.Thickness + x.Radius);
		builder.AddProperty((ShapeThinWalledCp x) => x.Lip2)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip2)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip2)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Lip2angle uses the plain-angle unit and is registered without a validator, unlike every
		// other geometry value here.
		builder.AddProperty((ShapeThinWalledCp x) => x.Lip2angle)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip2Angle)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip2Angle)!.WithUnit(TypeUnit.plainAngle);
		builder.AddProperty((ShapeThinWalledCp x) => x.Thickness)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Radius is labelled InnerRadius. The same Radius value also feeds the Lip bound above, so
		// it is subject to both its own 0.001 floor and that relation.
		builder.AddProperty((ShapeThinWalledCp x) => x.Radius)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
	}
}
