/*
 * Adds the six dimensions of ShapeConcreteZ to the property grid: height, two flange widths, a
 * wall thickness and two flange thicknesses. Each chain binds one member through an expression and
 * gives it the CSS length unit. It places the member in the shared geometry group used by the
 * other concrete shape resources, with a fixed lowercase label and a localized tooltip. No bounds
 * or validators are attached here. The class follows the same ICssShapeResource pattern as
 * ShapeConcreteUResource, with a different shape type and a different set of members.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources;

using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;

internal class ShapeConcreteZResource : ICssShapeResource<UserMprl.CssData.ShapeConcreteZ>
{
    /// <summary>
    /// The labels match the member names in lowercase, so "bt" is the label for Bt.
    /// </summary>
    public void Setup(PGBuilder<UserMprl.CssData.ShapeConcreteZ> builder)
    {
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteZ x) => x.H)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height);
        // The width members Bt and Bb take their tooltips from the top and bottom flange-width
        // resources.
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteZ x) => x.Bt)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bt")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.TopFlangeWidth);
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteZ x) => x.Bb)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bb")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth);
        // Bw uses the WallThickness resource, so this label marks the single wall between the
        // flanges.
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteZ x) => x.Bw)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "bw")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.WallThickness);
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteZ x) => x.Tt)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tt")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.TopFlangeThickness);
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteZ x) => x.Tb)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tb")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth);
    }
}
