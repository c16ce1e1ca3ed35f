/*
 * Registers the editable properties of a ShapeThinWalledC section with the property grid builder.
 * These are a MirrorZ entry in the general group and five length dimensions in the geometry group,
 * each labelled and tooltipped from one localized string. The class holds no state and does all
 * its work in the single Setup call.
 */
using SyneLin.Common;
using SyneLin.GeometricItems;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Services;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeThinWalledCResource : ICssShapeResource<ShapeThinWalledC>
{
	public void Setup(PGBuilder<ShapeThinWalledC> builder)
	{
		// MirrorZ is the only entry outside the geometry group, and it takes neither a unit nor a
		// validator.
		builder.AddProperty((ShapeThinWalledC x) => x.MirrorZ)!.WithGroup(SharedCssModelResource.GeneralGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.CssMirrorZ)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.CssMirrorZ);
		builder.AddProperty((ShapeThinWalledC x) => x.Height)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Height)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		builder.AddProperty((ShapeThinWalledC x) => x.Width)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Width)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Width)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Lip is checked against Thickness + Radius instead of a fixed minimum. For Thickness 1.5
		// and Radius 2, Lip must be greater than 3.5.
		builder.AddProperty((ShapeThinWalledC x) => x.Lip)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip)!.WithUnit(TypeUnit.length)!.CssShouldBeGreaterThan((ShapeThinWalledC x) => x.Thickness + x.Radius);
		builder.AddProperty((ShapeThinWalledC x) => x.Thickness)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Radius is shown under the InnerRadius label, not under one named Radius.
		builder.AddProperty((ShapeThinWalledC x) => x.Radius)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
	}
}
