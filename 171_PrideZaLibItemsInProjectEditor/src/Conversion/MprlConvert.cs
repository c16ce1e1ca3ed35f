/*
 * Links steel shape types to MPRL cross-section types in both directions. GetMprlCssType maps a
 * shape's exact runtime type to a CssType. Convert builds a library shape from an MPRL cross
 * section by choosing a converter from its CrossSectionType and reading that type's dimension
 * interface. GetCssShapeSource marks welded, box and general shapes as Custom and every other
 * object as Both.
 */
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Conversion;

internal static class MprlConvert {
    /// <summary>
    /// Converts shape type to <see cref="CssType" />
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static CssType? GetMprlCssType(Type type)
    {
        // Composite types such as pairs and boxes report the CssType of the single profile they
        // are built from, for example ShapeSteelBox4L gives Angle.
        if (type == typeof(ShapeSteelAngle)
            || type == typeof(ShapeSteelPairLt)
            || type == typeof(ShapeSteelPairLu)
            || type == typeof(ShapeSteelBox2L)
            || type == typeof(ShapeSteelBox4L)) {
            return CssType.Angle;
        }
        if (type == typeof(ShapeSteelChannel)
            || type == typeof(ShapeSteelBox2U)
            || type == typeof(ShapeSteelPairUc)
            || type == typeof(ShapeSteelPairUo)) {
            return CssType.Channel;
        }
        if (type == typeof(ShapeSteelCircularHollow)) {
            return CssType.CircularHollow;
        }
        if (type == typeof(ShapeSteelI)
            || type == typeof(ShapeSteelPairI)
            || type == typeof(ShapeSteelBox2I)) {
            return CssType.ISection;
        }
        if (type == typeof(ShapeSteelRectangle)) {
            return CssType.WideFlatPlate;
        }
        if (type == typeof(ShapeSteelRectangularHollow)) {
            // One shape type serves both hollow kinds, so the two flags are returned combined.
            return CssType.RectangularHollow | CssType.SquareHollow;
        }
        if (type == typeof(ShapeSteelRound)) {
            return CssType.Rod;
        }
        if (type == typeof(ShapeSteelTICut)) {
            return CssType.Tee;
        }
        // Types are compared with == rather than is, so a subclass of a listed type also returns
        // null.
        return null;            
    }

    /// <summary>
    /// A non-cross-section element throws ArgumentException, as does any CssType without a case
    /// below, for example Tee, which GetMprlCssType can return.
    /// </summary>
    public static ICssShape Convert(IMprlElement element)
    {
        if (element is not IMprlCrossSection css) {
            throw new ArgumentException();
        }

        switch (css.CrossSectionType) {
            case CssType.Angle:
                return ConvertAngle(css);
            case CssType.Channel:
                return ConvertChannel(css);
            case CssType.CircularHollow:
                return ConvertCircularHollow(css);
            case CssType.ISection:
                return ConvertISection(css);
            case CssType.WideFlatPlate:
                return ConvertWideFlatPlate(css);
            case CssType.RectangularHollow:
                return ConvertRectangularHollow(css);
            case CssType.SquareHollow:
                return ConvertSquareHollow(css);
            case CssType.Rod:
                return ConvertRod(css);
            default:
                throw new ArgumentException();
        }
    }

    private static ICssShape ConvertAngle(IMprlCrossSection css)
    {
        // Each converter requires the Dimension interface that matches its CssType and throws
        // ArgumentException on a mismatch.
        if (css.Dimension is not ICssDimensionAngle dim) {
            throw new ArgumentException();
        }

        // B is passed before D here, while the channel and hollow converters pass D first; the
        // order must follow each constructor.
        return new ShapeSteelAngle(dim.B, dim.D, dim.t, dim.rw, dim.r2);
    }

    private static ICssShape ConvertChannel(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionChannel dim) {
            throw new ArgumentException();
        }

        return new ShapeSteelChannel(dim.D, dim.B, dim.tw, dim.tf, dim.tapperF, dim.rw, dim.r1);
    }

    private static ICssShape ConvertCircularHollow(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionCircularHollow dim) {
            throw new ArgumentException();
        }

        return new ShapeSteelCircularHollow(dim.D, dim.t);
    }

    private static ICssShape ConvertISection(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionISection dim) {
            throw new ArgumentException();
        }

        return new ShapeSteelI(dim.B, dim.D, dim.tf, dim.tw, dim.tapperF, dim.rw, dim.r1);
    }

    private static ICssShape ConvertWideFlatPlate(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionWideFlatPlate dim) {
            throw new ArgumentException();
        }

        return new ShapeSteelRectangle(dim.B, dim.D);
    }

    private static ICssShape ConvertRectangularHollow(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionRectangularHollow dim) {
            throw new ArgumentException();
        }

        // The last constructor argument is a fixed 0 rather than a value read from the dimension.
        return new ShapeSteelRectangularHollow(dim.D, dim.B, dim.t, dim.r1, dim.r2, 0);
    }

    private static ICssShape ConvertSquareHollow(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionSquareHollow dim) {
            throw new ArgumentException();
        }

        // The as cast yields null for cross sections that are not MprlCrossSection, and those
        // always take the else branch.
        var mprlCss = css as MprlCrossSection;
        if (mprlCss != null && mprlCss.Fabrication == GALVENO.StructModel.Libraries.CrossSection.FabricationType.WeldedThinWalled) {
            // thin walled
            return new ShapeThinWalledRectangularHollow(dim.D, dim.B, dim.t, dim.r1);
        } else {
            return new ShapeSteelRectangularHollow(dim.D, dim.B, dim.t, dim.r1, dim.r2, 0);
        }	
    }

    private static ICssShape ConvertRod(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionCircularBar dim) {
            throw new ArgumentException();
        }

        // Only D comes from the dimension; the other two arguments are fixed constants.
        return new ShapeSteelRound(dim.D, 0.15, 0.3);
    }

    /// <summary>
    /// Uses is, so subclasses of the listed types also count as Custom. A null object matches no
    /// check and returns Both.
    /// </summary>
    internal static CssShapeSource? GetCssShapeSource(object obj)
    {
        if (obj is ShapeSteelBoxDelta) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelBoxFl) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelBoxTriangle) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelBoxWeb) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelWeldedIAsym) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelWeldedI) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelWeldedT) {
            return CssShapeSource.Custom;
        }
        if (obj is ShapeSteelGcss) {
            return CssShapeSource.Custom;
        }
        return CssShapeSource.Both;
    }
}
