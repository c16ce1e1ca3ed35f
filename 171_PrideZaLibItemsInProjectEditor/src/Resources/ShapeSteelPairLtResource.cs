/*
 * Adds property-grid rows for ShapeSteelPairLt. Two flags, ShortLegUp and MirrorY, go in the
 * general group, and Distance goes in the geometry group. Each row uses the same shared resource
 * text for both its name and its tooltip.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.Common;
using Share = SyneLin.WsLibCssService.Properties;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeSteelPairLtResource : ICssShapeResource<ShapeSteelPairLt>
{
    public void Setup(PGBuilder<ShapeSteelPairLt> builder)
    {
        builder.AddProperty(x => x.ShortLegUp, string.Empty).WithGroup(SharedCssModelResource.GeneralGroup)
            .WithName(() => Share.Resources.CssShortLegUp).WithTooltip(() => Share.Resources.CssShortLegUp);

        builder.AddProperty(x => x.MirrorY, string.Empty).WithGroup(SharedCssModelResource.GeneralGroup)
            .WithName(() => Share.Resources.CssMirrorY).WithTooltip(() => Share.Resources.CssMirrorY);

        // Only Distance carries a unit, so only it is shown and entered as a length. The two flags
        // above have no unit.
        builder.AddProperty(x => x.Distance, string.Empty).WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => Share.Resources.Distance).WithTooltip(() => Share.Resources.Distance).WithUnit(TypeUnit.Length);
    }
}
