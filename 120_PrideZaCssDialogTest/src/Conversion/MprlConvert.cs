/*
 * Maps between MPRL cross-section library entries and the program's ICssShape classes.
 * GetMprlCssType tells which library category a shape class can be looked up under. Convert goes
 * the other way: it dispatches on an element's CrossSectionType to a per-category builder, which
 * checks the dimension interface and copies its values into a shape constructor. GetCssShapeSource
 * says whether a shape object can come only from custom input or from both sources. Any mismatch
 * between element, category and dimension type ends in an ArgumentException.
 */
using System;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using PrideZa.CssDialogTest.Controls;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;

namespace PrideZa.CssDialogTest.Conversion;

internal static class MprlConvert
{
    /// <summary>
    /// Single shapes map to their category, and so do the paired or boxed shapes built from them;
    /// for example, ShapeSteelBox2L gives Angle. Any type not listed gives null.
    /// </summary>
    public static CssType? GetMprlCssType(Type type)
    {
        if (type == typeof(ShapeSteelAngle)
            || type == typeof(ShapeSteelPairLt)
            || type == typeof(ShapeSteelPairLu)
            || type == typeof(ShapeSteelBox2L)
            || type == typeof(ShapeSteelBox4L))
        {
            return CssType.Angle;
        }

        if (type == typeof(ShapeSteelChannel)
            || type == typeof(ShapeSteelBox2U)
            || type == typeof(ShapeSteelPairUc)
            || type == typeof(ShapeSteelPairUo))
        {
            return CssType.Channel;
        }

        if (type == typeof(ShapeSteelCircularHollow))
        {
            return CssType.CircularHollow;
        }

        if (type == typeof(ShapeSteelI)
            || type == typeof(ShapeSteelPairI)
            || type == typeof(ShapeSteelBox2I))
        {
            return CssType.ISection;
        }

        if (type == typeof(ShapeSteelRectangle))
        {
            return CssType.WideFlatPlate;
        }

        if (type == typeof(ShapeSteelRectangularHollow))
        {
            // Both hollow categories are combined with bitwise OR, because
            // ShapeSteelRectangularHollow is also what ConvertSquareHollow builds for sections
            // that are not formed.
            return CssType.RectangularHollow | CssType.SquareHollow;
        }

        if (type == typeof(ShapeSteelRound))
        {
            return CssType.Rod;
        }

        if (type == typeof(ShapeSteelTICut))
        {
            return CssType.TSection;
        }

        return null;
    }

    /// <summary>
    /// Elements that are not cross-sections, and categories without an arm below, throw
    /// ArgumentException, so this method never returns null.
    /// </summary>
    public static ICssShape Convert(IMprlElement element)
    {
        if (element is not IMprlCrossSection css)
        {
            throw new ArgumentException();
        }

        return css.CrossSectionType switch
        {
            CssType.Angle => ConvertAngle(css),
            CssType.Channel => ConvertChannel(css),
            CssType.CircularHollow => ConvertCircularHollow(css),
            CssType.ISection => ConvertISection(css),
            CssType.WideFlatPlate => ConvertWideFlatPlate(css),
            CssType.RectangularHollow => ConvertRectangularHollow(css),
            CssType.SquareHollow => ConvertSquareHollow(css),
            CssType.Rod => ConvertRod(css),
            _ => throw new ArgumentException(),
        };
    }

    /// <summary>
    /// The shape and element name come back only when the converted shape's runtime type is exactly
    /// T. A subclass or any other shape yields the default tuple, whose name is null. Exceptions
    /// from Convert still propagate.
    /// </summary>
    public static (T, string) ConvertShapeOrAssignSubshape<T>(IMprlElement element) where T : ICssShape
    {
        var cs = Convert(element);
        if (typeof(T) == cs.GetType())
        {
            return ((T)cs, element.Name);
        }
        return default;
    }

    private static ICssShape ConvertAngle(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionAngle dim)
        {
            throw new ArgumentException();
        }

        return new ShapeSteelAngle(
            dim.B,
            dim.D,
            dim.t,
            dim.rw,
            dim.r2,
            false,
            false
        );
    }

    private static ICssShape ConvertChannel(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionChannel dim)
        {
            throw new ArgumentException();
        }

        return new ShapeSteelChannel(
            dim.B,
            dim.D,
            dim.tw,
            dim.tf,
            dim.tapperF,
            dim.rw,
            dim.r1,
            false
        );
    }

    private static ICssShape ConvertCircularHollow(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionCircularHollow dim)
        {
            throw new ArgumentException();
        }

        return new ShapeSteelCircularHollow(
            dim.D,
            dim.t
        );
    }

    private static ICssShape ConvertISection(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionISection dim)
        {
            throw new ArgumentException();
        }

        return new ShapeSteelI(
            dim.B,
            dim.D,
            dim.tf,
            dim.tw,
            dim.tapperF,
            dim.rw,
            dim.r1
        );
    }

    private static ICssShape ConvertWideFlatPlate(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionWideFlatPlate dim)
        {
            throw new ArgumentException();
        }

        return new ShapeSteelRectangle(
            dim.B,
            dim.D
        );

    }

    private static ICssShape ConvertRectangularHollow(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionRectangularHollow dim)
        {
            throw new ArgumentException();
        }

        return new ShapeSteelRectangularHollow(
            dim.D,
            dim.B,
            dim.t,
            dim.r1,
            dim.r2,
            0.0
        );
    }

    private static ICssShape ConvertSquareHollow(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionSquareHollow dim)
        {
            throw new ArgumentException();
        }

        // Only a section that is an MprlCrossSection with Formed fabrication becomes a thin-walled
        // shape, which takes a single radius. Every other square hollow falls through to
        // ShapeSteelRectangularHollow with both radii.
        if(css is MprlCrossSection mprlCrossSection && mprlCrossSection.Fabrication == GALVENO.StructModel.Libraries.CrossSection.FabricationType.Formed)
        {
            return new ShapeThinWalledRectangularHollow(
                dim.D,
                dim.B,
                dim.t,
                dim.r1
            );
        }
        // D is passed before B here and in ConvertRectangularHollow, unlike the B-first order of
        // the other builders.
        return new ShapeSteelRectangularHollow(
            dim.D,
            dim.B,
            dim.t,
            dim.r1,
            dim.r2,
            0.0
        );
    }

    private static ICssShape ConvertRod(IMprlCrossSection css)
    {
        if (css.Dimension is not ICssDimensionCircularBar dim)
        {
            throw new ArgumentException();
        }

        // Only the diameter comes from the dimension; the two radius arguments are the same
        // constants for every rod.
        return new ShapeSteelRound(
            dim.D,
            r1: 0.15,
            r2: 0.30
        );
    }

    /// <summary>
    /// Built-up, welded and general shapes report Custom only. Every other object, null included,
    /// matches the discard and reports Both.
    /// </summary>
    internal static CssShapeSource? GetCssShapeSource(object obj)
    {
        return obj switch
        {
            // ICssDefault CSS
            ShapeSteelBoxDelta _ => CssShapeSource.Custom,
            ShapeSteelBoxFl _ => CssShapeSource.Custom,
            ShapeSteelBoxTriangle _ => CssShapeSource.Custom,
            ShapeSteelBoxWeb _ => CssShapeSource.Custom,
            ShapeSteelWeldedIAsym _ => CssShapeSource.Custom,
            ShapeSteelWeldedI _ => CssShapeSource.Custom,
            ShapeSteelWeldedT _ => CssShapeSource.Custom,

            ShapeSteelGcss _ => CssShapeSource.Custom,

            // ICssDefault MPRL CSS
            _ => CssShapeSource.Both,
        };
    }
}
