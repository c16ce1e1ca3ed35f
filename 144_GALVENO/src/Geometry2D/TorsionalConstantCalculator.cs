/*
 * Fills It on the passed characteristics from closed-form per-shape approximations, and Iw for the
 * steel shapes. The public method dispatches on runtime type in a fixed order and returns charact
 * unchanged for any other shape. Rectangle2D and ShapeO set It only and leave Iw as it was; the
 * angle and both hollow sections set Iw to zero.
 */
using System;
using GALVENO.Geometry2D.Shapes.Steel;

namespace GALVENO.Geometry2D;

public static class TorsionalConstantCalculator
{
    public static ICssCharacteristics CalculateTorsionalConstant(IRegion2D shape,
                                                               ICssCharacteristics charact)
    {
        if (shape is Rectangle2D)
            return CalculateTorsionalConstant(shape as Rectangle2D, charact);

        if (shape is ShapeO)
            return CalculateTorsionalConstant(shape as ShapeO, charact);

        if (shape is CssSteelChannel)
            return CalculateTorsionalConstant(shape as CssSteelChannel, charact);

        if (shape is CssSteelAngle)
            return CalculateTorsionalConstant(shape as CssSteelAngle, charact);

        if (shape is CssSteelShapeIrec)
            return CalculateTorsionalConstant(shape as CssSteelShapeIrec, charact);

        if (shape is CssSteelShapeTrec)
            return CalculateTorsionalConstant(shape as CssSteelShapeTrec, charact);

        if (shape is CssSteelRectangularHollow)
            return CalculateTorsionalConstant(shape as CssSteelRectangularHollow, charact);

        if (shape is CssSteelCircularHollow)
            return CalculateTorsionalConstant(shape as CssSteelCircularHollow, charact);

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(Rectangle2D shape,
                                                                ICssCharacteristics charact)
    {
        // a is the longer side and b the shorter one; their ratio n selects alf.
        double a = Math.Max(shape.Width, shape.Height);
        double b = Math.Min(shape.Width, shape.Height);
        double n = a / b;

        // The checks rise in order, so the highest threshold that n reaches wins, and below 1.5
        // alf stays 0.141. For example, 100 x 20 gives n = 5, alf = 0.291 and It = 0.291·100·20³ =
        // 232,800.
        double alf = 0.141;

        if (n >= 1.5)
            alf = 0.196;
        if (n >= 1.5)
            alf = 0.196;
        if (n >= 2)
            alf = 0.229;
        if (n >= 2.5)
            alf = 0.249;
        if (n >= 3)
            alf = 0.263;
        if (n >= 4)
            alf = 0.281;
        if (n >= 5)
            alf = 0.291;
        if (n >= 6)
            alf = 0.299;
        if (n >= 10)
            alf = 0.312;

        charact.It = alf * a * Math.Pow(b, 3.0);

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(ShapeO shape,
                                                                ICssCharacteristics charact)
    {
        // Based on Trahair and Bradford. The Behaviour and Design of Steel Structures 3rd Edition page 62
        charact.It = Math.PI * Math.Pow(shape.Radius, 4.0) / 2;

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(CssSteelChannel shape,
                                                                ICssCharacteristics charact)
    {
        double d = shape.Depth - shape.Tf;
        double by = shape.Width - shape.Tw / 2.0;
        double bz = shape.Tw;
        double dz = shape.Tf;

        // Open-section sum of length times t³/3 over two flanges and the web between flange
        // mid-lines.
        charact.It = (2.0 * shape.Width * Math.Pow(shape.Tf, 3.0) +
                          (shape.Depth - shape.Tf) * Math.Pow(shape.Tw, 3.0)) / 3.0;

        // e combines the web product d·bz and the flange product by·dz. Iw uses by, the flange
        // width to the web mid-line.
        double e = 1.0 / (d * bz / (3.0 * by * dz) + 2.0);
        charact.Iw = d * d * Math.Pow(by, 3.0) * dz * ((1 - 3 * e) / 6 + (e * e) / 2 * (1 + (d * bz) / (6 * by * dz)));

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(CssSteelAngle shape,
                                                                ICssCharacteristics charact)
    {
        // Leg lengths measured to the other leg's mid-line; It is their sum times t³/3.
        double by = shape.Width - shape.Thickness / 2.0;
        double bz = shape.Depth - shape.Thickness / 2.0;

        // approximated given by Timoshenko-Gere (1961)
        charact.It = (bz + by) * Math.Pow(shape.Thickness, 3.0) / 3.0;
        charact.Iw = 0;

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(CssSteelShapeIrec shape,
                                                                ICssCharacteristics charact)
    {
        // Aproximatly done according to Trahair and Bradford. The Behaviour and Design of Steel Structures 3rd Edition page 71

        double h = shape.Height - shape.FlangeThickness;
        // h is the distance between flange mid-lines. It sums two flanges and the web, and Iw =
        // h²·b³·tf/24.
        double b = shape.Width;
        double t = shape.WebThickness;
        double tf = shape.FlangeThickness;

        charact.It = (2.0 * b * tf * tf * tf + h * t * t * t) / 3;
        charact.Iw = h * h * b * b * b * tf / 24;

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(CssSteelShapeTrec shape, ICssCharacteristics charact)
    {
        // Aproximatly done according to Trahair and Bradford. The Behaviour and Design of Steel Structures 3rd Edition page 71

        double h = shape.Height - shape.Tf * 0.5;
        // h runs from flange mid-thickness to the stem end; Iw adds a flange term and a stem term.
        double b = shape.Width;
        double t = shape.Tw;
        double tf = shape.Tf;

        charact.It = (b * Math.Pow(tf, 3.0) + h * Math.Pow(t, 3.0)) / 3;
        charact.Iw = Math.Pow(b, 3.0) * Math.Pow(tf, 3.0) / 144 + Math.Pow(h, 3.0) * Math.Pow(t, 3.0) / 36;

        return charact;
    }

    private static ICssCharacteristics CalculateTorsionalConstant(CssSteelRectangularHollow shape, ICssCharacteristics charact)
    {
        // Closed-section formula It = 4·A²/Σ(ds/t). lineLen is already the mid-line length divided
        // by thickness: the straight sides between corner arcs, plus the four arcs together as π
        // times their mid-line diameter.
        var lineLen = 2 * (shape.Depth - 2 * shape.Thickness - 2 * shape.InnerRadius) / shape.Thickness +
                 2 * (shape.Width - 2 * shape.Thickness - 2 * shape.InnerRadius) / shape.Thickness +
                 Math.PI * (shape.Thickness + 2 * shape.InnerRadius) / shape.Thickness;  //centroidal line, approximation PI * R at corners
        // Area enclosed by the mid-line: the mid-line rectangle less the four corner pieces, taken
        // as a square minus a circle of the arc's mid-line radius.
        var area = (shape.Width - shape.Thickness) * (shape.Depth - shape.Thickness) - (Math.Pow(shape.Thickness + 2 * shape.InnerRadius, 2) - Math.PI * Math.Pow(shape.Thickness / 2 + shape.InnerRadius, 2)); //approximation PI * R at corner
        charact.It = 4 * (Math.Pow(area, 2)) / lineLen;
        charact.Iw = 0;
        return charact;
    }
    private static ICssCharacteristics CalculateTorsionalConstant(CssSteelCircularHollow shape, ICssCharacteristics charact)
    {
        //according to http://www.efunda.com/DesignStandards/beams/HollowCircular.cfm
        var lineLen = Math.PI * (2 * shape.Radius - shape.Thickness) / shape.Thickness;  //centroidal line
        var area = Math.PI * Math.Pow(shape.Radius - shape.Thickness / 2, 2);
        charact.It = 4 * (Math.Pow(area, 2)) / lineLen;
        charact.Iw = 0;
        return charact;
    }
}
