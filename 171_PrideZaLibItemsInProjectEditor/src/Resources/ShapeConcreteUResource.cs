/*
 * Adds the five dimensions of ShapeConcreteU to the property grid. Each AddProperty chain binds
 * one member through an expression and gives it the CSS length unit. It also places the member in
 * the shared geometry group and sets a fixed short label and a localized tooltip. The chains set
 * no bounds or validators, so any limits on these values come from elsewhere.
 */
namespace PrideZa.LibItemsInProjectEditor.Resources;

using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;

internal class ShapeConcreteUResource : ICssShapeResource<UserMprl.CssData.ShapeConcreteU>
{
    /// <summary>
    /// The name and tooltip are passed as delegates rather than strings, so the builder receives a
    /// function for each label.
    /// </summary>
    public void Setup(PGBuilder<UserMprl.CssData.ShapeConcreteU> builder)
    {
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteU x) => x.H)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "h")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.Height);
        // The member B is labelled "b", and its tooltip text comes from the TopFlangeWidth
        // resource.
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteU x) => x.B)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "b")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.TopFlangeWidth);
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteU x) => x.Tb)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tb")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.BottomDeckThickness);
        // The tl and tr entries differ only in the member they bind, the label and the side named
        // in the tooltip.
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteU x) => x.Tl)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tl")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.LeftDeckThickness);
        builder
            .AddProperty((UserMprl.CssData.ShapeConcreteU x) => x.Tr)
            .WithUnit(SyneLin.Common.TypeUnit.CssLength)
            .WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => "tr")
            .WithTooltip(() => SyneLin.WsLibCssService.Properties.Resources.RightDeckThickness);
    }
}
