/*
 * Describes how a ShapeSteelBoxWeb is shown and edited in a property grid. One Setup adds rows for
 * the shape's own MirrorY flag and geometry, and the other adds four weld rows to the CssModel
 * that wraps the shape. Each row's setter returns a new record through a `with` expression instead
 * of changing the shape in place. The height is not stored: it is computed from FlangeDistance and
 * both flange thicknesses, and the thickness setters move FlangeDistance so that the computed
 * height stays the same.
 */
using SyneLin.WsLibCssService.Properties;
using PrideZa.PropertyGrid.Builder;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Models;
using SyneLin.Common;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;

namespace PrideZa.LibItemsInProjectEditor.Resources;

using Resources = SyneLin.WsLibCssService.Properties.Resources;

internal class ShapeSteelBoxWebResource : ICssShapeResourceEx<ShapeSteelBoxWeb>
{
    public void Setup(PGBuilder<ShapeSteelBoxWeb> builder)
    {
        builder.AddProperty(x => x.MirrorY, string.Empty)
            .WithGroup(SharedCssModelResource.GeneralGroup).WithName(() => Resources.CssMirrorY)
            .WithTooltip(() => Resources.CssMirrorY);

        // The height is FlangeDistance plus both flange thicknesses, and editing it writes only
        // FlangeDistance. For example, with thicknesses of 0.02 and 0.02, entering 0.5 sets
        // FlangeDistance to 0.46. The entered height must be greater than 0.001.
        builder.AddProperty(x => x.FlangeDistance + x.TopFlangeThickness + x.BottomFlangeThickness,
                string.Empty)
            .WithSetter((x, value) => x with { FlangeDistance = (double)value - x.TopFlangeThickness - x.BottomFlangeThickness })
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.Height).WithTooltip(() => Resources.Height)
            .WithUnit(TypeUnit.Length)
            .ShouldBeHigherThan(_ => 0.001, e => Resources.SmallHeight);
        
        // A new top thickness moves FlangeDistance by the opposite amount, so the derived height
        // is kept. For example, FlangeDistance 0.46 with the thickness changed from 0.02 to 0.03
        // gives 0.46 - 0.03 + 0.02 = 0.45, and the height stays 0.5.
        builder.AddProperty(x => x.TopFlangeThickness, string.Empty)
            .WithUnit(TypeUnit.Length)
            .WithSetter((x, value) => x with
            {
                TopFlangeThickness = (double)value,
                FlangeDistance = x.FlangeDistance - (double)value + x.TopFlangeThickness
            })
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.TopFlangeThickness).WithTooltip(() => Resources.TopFlangeThickness)
            .WithCssMinValueValidation(0.001);

        builder.AddProperty(x => x.TopFlangeWidth, string.Empty)
            .WithUnit(TypeUnit.Length)
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.TopFlangeWidth).WithTooltip(() => Resources.TopFlangeWidth)
            .ShouldBeHigherThan(_ => 0.001, e => Resources.SmallWidth);

        // This keeps the height in the same way as the top flange, using the old bottom thickness
        // in place of the old top one.
        builder.AddProperty(x => x.BottomFlangeThickness, string.Empty)
            .WithSetter((x, value) => x with
            {
                BottomFlangeThickness = (double)value,
                FlangeDistance = x.FlangeDistance - (double)value + x.BottomFlangeThickness
            }).WithUnit(TypeUnit.Length)
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.BottomFlangeThickness).WithTooltip(() => Resources.BottomFlangeThickness)
            .WithCssMinValueValidation(0.001);

        builder.AddProperty(x => x.BottomFlangeWidth, string.Empty)
             .WithUnit(TypeUnit.Length)
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.BottomFlangeWidth).WithTooltip(() => Resources.BottomFlangeWidth)
            .ShouldBeHigherThan(_ => 0.001, e => Resources.SmallWidth);

        // Editing FlangeDistance here changes the derived height, because neither thickness is
        // adjusted to make up for it.
        builder.AddProperty(x => x.FlangeDistance, string.Empty)
             .WithUnit(TypeUnit.Length)
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.IDistance).WithTooltip(() => Resources.IDistance);
        
        builder.AddProperty(x => x.WebThickness, string.Empty).WithUnit(TypeUnit.Length)
            .WithGroup(SharedCssModelResource.GeometryGroup).WithName(() => Resources.WebThickness).WithTooltip(() => Resources.WebThickness)
            .WithCssMinValueValidation(0.001);
    }

    public void Setup(PGBuilder<CssModel<ShapeSteelBoxWeb>> builder)
    {
        // Each weld gets its own index from 1 to 4 and a setter that replaces only that one corner
        // on a copy of the model.
        WeldBuilder.AddWeld(builder, 1, x => x.TopLeft,
                (x, value) => x with { TopLeft = value })
            .WithName(() => Resources.TopFlangeLeftWebWeld)
            .WithTooltip(() => Resources.TopFlangeLeftWebWeldTT);

        WeldBuilder.AddWeld(builder, 2, x => x.TopRight,
                (x, value) => x with { TopRight = value })
            .WithName(() => Resources.TopFlangeRightWebWeld)
            .WithTooltip(() => Resources.TopFlangeRightWebWeldTT);

        WeldBuilder.AddWeld(builder, 3, x => x.BottomLeft,
                (x, value) => x with { BottomLeft = value })
            .WithName(() => Resources.BottomFlangeLeftWebWeld)
            .WithTooltip(() => Resources.BottomFlangeLeftWebWeldTT);

        WeldBuilder.AddWeld(builder, 4, x => x.BottomRight,
                (x, value) => x with { BottomRight = value })
            .WithName(() => Resources.BottomFlangeRightWebWeld)
            .WithTooltip(() => Resources.BottomFlangeRightWebWeldTT);
    }
}
