/*
 * Declares an empty generic base restricted to ICssModel types, and a resource that configures the
 * property grid for a thin-walled shape. Setup puts six geometry properties into one shared group.
 * Each property gets a localized name and tooltip supplied as delegates, a short length unit and
 * one validation rule. Most of them use the CSS minimum-value check, Lip is tied to Thickness and
 * Radius, and Distance must be positive.
 */
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService.Models;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.LibItemsInProjectEditor.Resources
{
    internal abstract class AbstractCssModelResource<T> where T : ICssModel
    {
    }

    internal class ShapeThinWalled2CoResource : ICssShapeResource<UserMprl.CssData.ShapeThinWalled2Co>
    {
        public void Setup(PGBuilder<UserMprl.CssData.ShapeThinWalled2Co> builder)
        {
            #region Geometry

            // Name and tooltip are passed as lambdas, so the resource text is read whenever the
            // grid invokes them rather than once during Setup.
            builder.AddProperty(x => x.Height, "")
               .WithGroup(SharedCssModelResource.GeometryGroup)
               .WithName(() => Properties.Resources.Height)
               .WithTooltip(() => Properties.Resources.Height)
               .WithUnit(RB.CssUnits.Multipliers.TypeLenShort)
               .WithCssMinValueValidation();
            builder.AddProperty(x => x.Width, "")
               .WithGroup(SharedCssModelResource.GeometryGroup)
               .WithName(() => Properties.Resources.Width)
               .WithTooltip(() => Properties.Resources.Width)
               .WithUnit(RB.CssUnits.Multipliers.TypeLenShort)
               .WithCssMinValueValidation();
            // Lip is validated against the sum of two other properties instead of a fixed minimum:
            // with Thickness 2 and Radius 3, any Lip of 5 or less is rejected.
            builder.AddProperty(x => x.Lip, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(() => Properties.Resources.Lip)
                .WithTooltip(() => Properties.Resources.Lip)
                .WithUnit(RB.CssUnits.Multipliers.TypeLenShort)
                .CssShouldBeGreaterThan(x => x.Thickness + x.Radius);
            builder.AddProperty(x => x.Thickness, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(() => Properties.Resources.Thickness)
                .WithTooltip(() => Properties.Resources.Thickness)
                .WithUnit(RB.CssUnits.Multipliers.TypeLenShort)
                .WithCssMinValueValidation();
            builder.AddProperty(x => x.Radius, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(() => Properties.Resources.InnerRadius)
                .WithTooltip(() => Properties.Resources.InnerRadius)
                .WithUnit(RB.CssUnits.Multipliers.TypeLenShort)
                .WithCssMinValueValidation();
            // Distance is the only property checked with a plain positivity rule rather than the
            // CSS minimum-value validation.
            builder.AddProperty(x => x.Distance, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(() => Properties.Resources.Distance)
                .WithTooltip(() => Properties.Resources.Distance)
                .WithUnit(RB.CssUnits.Multipliers.TypeLenShort)
                .ShouldBePositive();

            #endregion Geometry
        }
    }
}
