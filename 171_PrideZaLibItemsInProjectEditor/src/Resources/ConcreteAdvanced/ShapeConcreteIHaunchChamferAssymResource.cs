/*
 * Registers ten dimensions of a concrete I-shape on a property-grid builder as editable length
 * values. Setup is the class's only method and does all the work. It adds each member of
 * ShapeConcreteIHaunchChamferAssym through a selector lambda, then labels the returned entry with
 * the shared geometry group, a localized name, its own tooltip string and the length unit. The
 * class keeps no state; everything it configures lives in the builder it is handed.
 */
using PrideZa.UserMprl.CssData;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.WsLibCssService;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
    /// <summary>
    /// Bound to ShapeConcreteIHaunchChamferAssym through the generic interface, so each selector
    /// below is checked against that shape's members at compile time.
    /// </summary>
    internal class ShapeConcreteIHaunchChamferAssymResource : ICssShapeResource<ShapeConcreteIHaunchChamferAssym>
	{
        /// <summary>
        /// Each chain starts with a fresh AddProperty on the same builder. The following With calls
        /// configure only the entry that AddProperty returned, so every chain has to begin with
        /// AddProperty.
        /// </summary>
        public void Setup(PrideZa.PropertyGrid.Builder.PGBuilder<ShapeConcreteIHaunchChamferAssym> builder)
        {
            // Bottom flange width. All ten entries use SharedCssModelResource.GeometryGroup, so
            // they fall into one group.
            builder
                .AddProperty(x => x.Bbf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_bbf_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Bottom flange thickness. Each tooltip key here is specific to this shape and ends in
            // the property's lowercase name.
            builder
                .AddProperty(x => x.Hbf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_hbf_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Haunch thickness of the bottom flange, registered right after the flange thickness
            // it belongs with.
            builder
                .AddProperty(x => x.Hbfh, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeHaunchThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_hbfh_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Web thickness, followed by the web haunch in the next entry.
            builder
                .AddProperty(x => x.Bw, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_bw_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Web haunch. This member has no counterpart in ShapeConcreteIHaunchedResource.
            builder
                .AddProperty(x => x.Bwh, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.WebHaunch)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_bwh_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Overall depth H is registered between the bottom-flange and top-flange entries.
            builder
                .AddProperty(x => x.H, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.Depth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_h_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // The top flange haunch comes before the top flange thickness, the reverse of the
            // bottom flange pair above.
            builder
                .AddProperty(x => x.Htfh, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.TopFlangeHaunchThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_htfh_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            builder
                .AddProperty(x => x.Htf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.TopFlangeThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_htf_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Left top flange width. The top flange width is taken as two separate values, left
            // and right, rather than a single Btf.
            builder
                .AddProperty(x => x.Btfl, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.LeftTopFlangeWidth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_btfl_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Right top flange width, the last entry. Like all the others it is measured in
            // TypeUnit.Length.
            builder
                .AddProperty(x => x.Btfr, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.RightTopFlangeWidth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BeamShapeIHaunchChamferAssym_btfr_Tooltip)
                .WithUnit(SyneLin.Common.TypeUnit.Length);
        }
    }
}
