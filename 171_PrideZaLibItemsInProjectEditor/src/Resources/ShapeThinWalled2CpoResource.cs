/*
 * Describes how a ShapeThinWalled2Cpo section shows up in the property grid: Setup registers eight
 * of its dimensions on the supplied PGBuilder. Each entry goes into the shared geometry group with
 * a localized label and tooltip, a display unit and, for most, a validation rule. The class keeps
 * no state, and its only work is the chain of calls in Setup.
 */
using SyneLin.Common;
using SyneLin.GeometricItems;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Services;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeThinWalled2CpoResource : ICssShapeResource<ShapeThinWalled2Cpo>
{
	public void Setup(PGBuilder<ShapeThinWalled2Cpo> builder)
	{
		// Each chain uses the same resource string for both name and tooltip. The trailing ! only
		// silences nullable warnings on the fluent returns and adds no runtime check. Height,
		// Width, Lip2, Thickness and Radius each pass 0.001 to the minimum-value validator, in the
		// length unit.
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Height)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Height)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Width)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Width)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Width)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Lip has no fixed floor. It is instead compared with the sum of two sibling values of the
		// same shape, so with Thickness 2 and Radius 3, Lip must be greater than 5.
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Lip)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip)!.WithUnit(TypeUnit.length)!.CssShouldBeGreaterThan((ShapeThinWalled2Cpo x) => x.Thickness + x.Radius);
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Lip2)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip2)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip2)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Lip2angle is the only entry measured as a plain angle and the only one with no
		// validator. Any value, including zero or a negative one, is therefore accepted by this
		// setup.
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Lip2angle)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Lip2Angle)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Lip2Angle)!.WithUnit(TypeUnit.plainAngle);
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Thickness)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Thickness)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Radius)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.InnerRadius)!.WithUnit(TypeUnit.length)!.WithCssMinValueValidation(0.001);
		// Distance uses ShouldBePositive rather than the 0.001 floor, and it is the only entry in
		// the file with that rule.
		builder.AddProperty((ShapeThinWalled2Cpo x) => x.Distance)!.WithGroup(SharedCssModelResource.GeometryGroup)!.WithName(() => SyneLin.WsLibCssService.Properties.Resources.Distance)!.WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Distance)!.WithUnit(TypeUnit.length)!.ShouldBePositive();
	}
}
