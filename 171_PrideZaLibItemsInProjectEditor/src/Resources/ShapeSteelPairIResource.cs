/*
 * Registers one row, Distance, for ShapeSteelPairI in the geometry group and shows it as a length.
 * Its name and its tooltip use the same shared text resource.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.Common;
using Share = SyneLin.WsLibCssService.Properties;

namespace PrideZa.LibItemsInProjectEditor.Resources;

internal class ShapeSteelPairIResource : ICssShapeResource<ShapeSteelPairI>
{
    public void Setup(PGBuilder<ShapeSteelPairI> builder)
    {
        builder.AddProperty(x => x.Distance, string.Empty).WithGroup(SharedCssModelResource.GeometryGroup)
            .WithName(() => Share.Resources.Distance).WithTooltip(() => Share.Resources.Distance).WithUnit(TypeUnit.Length);
    }
}
