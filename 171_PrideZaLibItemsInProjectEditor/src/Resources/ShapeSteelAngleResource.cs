/*
 * Defines the property-grid entries for an angle steel section. MirrorZ and MirrorY go in the
 * general group. Height, Width, Thickness and the two radii go in the geometry group, each in
 * millimetres. The three main dimensions get the shared steel-dimension test, while the radii get
 * a positivity check instead. Each property uses the same localized string for its name and its
 * tooltip, and the lambdas read that string only when it is needed.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.UserMprl.CssData;
using static PrideZa.LibItemsInProjectEditor.Resources.ResourcesHelper;

namespace PrideZa.LibItemsInProjectEditor.Resources;

/// <summary>
/// PGRegistrationsHelper registers this class through AddCss, which wraps it in a CssModelResource
/// for CssModel&lt;ShapeSteelAngle&gt;.
/// </summary>
internal class ShapeSteelAngleResource : ICssShapeResource<ShapeSteelAngle>
{
    /// <summary>
    /// Every call adds one property through the builder. There are seven properties, and centerline
    /// is not among them.
    /// </summary>
    public void Setup(PGBuilder<ShapeSteelAngle> builder)
    {
        builder.AddProperty(x => x.MirrorZ)
                .WithGroup(SharedCssModelResource.GeneralGroup)
                .WithName(() => WsLibCssService.Properties.Resources.CssMirrorZ)
                .WithTooltip(() => WsLibCssService.Properties.Resources.CssMirrorZ);

        builder.AddProperty(x => x.MirrorY)
            .WithGroup(SharedCssModelResource.GeneralGroup)
            .WithName(() => WsLibCssService.Properties.Resources.CssMirrorY)
            .WithTooltip(() => WsLibCssService.Properties.Resources.CssMirrorY);

        // Height, Width and Thickness all end with WithTestCssSteelDimensions, so the same
        // steel-dimension test applies to each leg size and to the thickness.
        builder.AddProperty(x => x.Height)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => WsLibCssService.Properties.Resources.Height)
            .WithTooltip(() => WsLibCssService.Properties.Resources.Height)
            .WithUnit(SyneLin.Common.TypeUnit.MM)
            .WithTestCssSteelDimensions();

        builder.AddProperty(x => x.Width)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => WsLibCssService.Properties.Resources.Width)
            .WithTooltip(() => WsLibCssService.Properties.Resources.Width)
            .WithUnit(SyneLin.Common.TypeUnit.MM)
            .WithTestCssSteelDimensions();

        builder.AddProperty(x => x.Thickness)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => WsLibCssService.Properties.Resources.Thickness)
            .WithTooltip(() => WsLibCssService.Properties.Resources.Thickness)
            .WithUnit(SyneLin.Common.TypeUnit.MM)
            .WithTestCssSteelDimensions();

        // The radii skip the steel-dimension test. Their only added check is ShouldBePositive,
        // placed before the group and unit settings.
        builder.AddProperty(x => x.InnerRadius)
            .ShouldBePositive()
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => WsLibCssService.Properties.Resources.R)
            .WithTooltip(() => WsLibCssService.Properties.Resources.R)
            .WithUnit(SyneLin.Common.TypeUnit.MM);

        // EdgeRadius repeats the InnerRadius setup exactly, except for its own resource string.
        builder.AddProperty(x => x.EdgeRadius)
            .ShouldBePositive()
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => WsLibCssService.Properties.Resources.R1)
            .WithTooltip(() => WsLibCssService.Properties.Resources.R1)
            .WithUnit(SyneLin.Common.TypeUnit.MM);

        //centerline invisible, this can't be edited by the user
    }
}
