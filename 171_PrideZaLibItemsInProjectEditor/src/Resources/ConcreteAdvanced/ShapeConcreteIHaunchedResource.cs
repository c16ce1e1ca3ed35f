/*
 * Registers eight dimensions of a haunched concrete I-shape on a property-grid builder as editable
 * length values. Setup adds each member of ShapeConcreteIHaunched by selector and puts it in the
 * shared geometry group with the length unit. Unlike the chamfered asymmetric resource, each entry
 * uses the same resource string as both its name and its tooltip. The class keeps no state of its
 * own.
 */
using PrideZa.UserMprl.CssData;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.WsLibCssService;
using SyneLin.Common;

namespace PrideZa.LibItemsInProjectEditor.Resources.ConcreteAdvanced
{
    /// <summary>
    /// Typed to ShapeConcreteIHaunched. This shape has a single top flange width and no web haunch
    /// member.
    /// </summary>
    internal class ShapeConcreteIHaunchedResource : ICssShapeResource<ShapeConcreteIHaunched>
	{
        /// <summary>
        /// Entries are added in this order: the two flange widths, depth, top flange with its
        /// haunch, bottom flange with its haunch, and the web last.
        /// </summary>
        public void Setup(PrideZa.PropertyGrid.Builder.PGBuilder<ShapeConcreteIHaunched> builder)
        {
            // Top flange width. Its tooltip repeats the name string instead of using a separate
            // tooltip resource.
            builder
                .AddProperty(x => x.Btf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.TopFlangeWidth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.TopFlangeWidth)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            builder
                .AddProperty(x => x.Bbf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeWidth)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Overall depth comes straight after the two widths, before any thickness.
            builder
                .AddProperty(x => x.H, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.Depth)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.Depth)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            builder
                .AddProperty(x => x.Htf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.TopFlangeThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.TopFlangeThickness)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Top flange haunch, labeled with TopFlangeHaunch rather than the
            // TopFlangeHaunchThickness string used by the asymmetric shape.
            builder
                .AddProperty(x => x.Htfh, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.TopFlangeHaunch)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.TopFlangeHaunch)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            builder
                .AddProperty(x => x.Hbf, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeThickness)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Bottom flange haunch, paired with the bottom flange thickness entry just above it.
            builder
                .AddProperty(x => x.Hbfh, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeHaunch)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.BottomFlangeHaunch)
                .WithUnit(SyneLin.Common.TypeUnit.Length);

            // Web thickness is the final entry and the only web dimension registered for this
            // shape.
            builder
                .AddProperty(x => x.Bw, "")
                .WithGroup(SharedCssModelResource.GeometryGroup)
                .WithName(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
                .WithTooltip(SyneLin.WsLibCssService.Properties.Resources.WebThickness)
                .WithUnit(SyneLin.Common.TypeUnit.Length);
        }
    }
}
