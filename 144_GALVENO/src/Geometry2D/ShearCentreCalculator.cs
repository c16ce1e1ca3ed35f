/*
 * Computes shear-centre coordinates x0 and y0 through ref parameters, built from each shape's
 * distances to the given centroidal point. Types are tried in order with as-casts: channel, Trec
 * and angle use closed forms. Thin-walled shapes go to CentreLineCharacteristicsCalculator with
 * discretizedGeometry and their thickness, and any other shape gets zero for both coordinates.
 */
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Geometry2D.Shapes.Steel;
using System;

namespace GALVENO.Geometry2D;

public static class ShearCentreCalculator
{
    public static void CalculateSCForRegion2D(IRegion2D shape, IdaComPoint2D centroidalPoint,
          IPolygon2D discretizedGeometry, ref double x0, ref double y0)
    {
        var channelShape = shape as CssSteelChannel; if (channelShape != null) { Calculate(channelShape, centroidalPoint, ref x0, ref y0); return; }
        var trecShape = shape as CssSteelShapeTrec; if (trecShape != null) { Calculate(trecShape, centroidalPoint, ref x0, ref y0); return; }
        var angleShape = shape as CssSteelAngle; if (angleShape != null) { Calculate(angleShape, centroidalPoint, ref x0, ref y0); return; }
        var thinShape = shape as CssSteelShapeThinWall;
        if (thinShape != null)
        {
            Characteristics.Characteristics NC = CentreLineCharacteristicsCalculator.Calculate(discretizedGeometry, thinShape.Thickness);
            x0 = NC.x0;
            y0 = NC.y0;
            return;
        }

        x0 = 0;
        y0 = 0;
    }

    private static void Calculate(CssSteelChannel shape, IdaComPoint2D centroidalPoint, ref double x0, ref double y0)
    {
        // No offset along y is produced for this shape.
        y0 = 0;
        double d = shape.Depth - shape.Tf;
        double byp = shape.Width - shape.Tw / 2;
        // e1 is built from byp, the flange width to the web mid-line, and d, the depth between
        // flange mid-lines. x0 then subtracts the start point's x-distance to the centroid and
        // adds half the web thickness.
        double e1 = 3 * Math.Pow(byp, 2) * shape.Tf / (d * shape.Tw + 6 * byp * shape.Tf);
        x0 = -e1 - Math.Abs(shape.Outline.StartPoint.X - centroidalPoint.X) + shape.Tw / 2;
        //flip x0
        if (shape.MirrorZ)
            x0 = -x0;
    }

    private static void Calculate(CssSteelShapeTrec shape, IdaComPoint2D centroidalPoint, ref double x0, ref double y0)
    {
        // y0 is the start point's distance from the centroid less half of Tf, placing it at flange
        // mid-thickness; MirrorY flips its sign.
        y0 = Math.Abs(shape.Outline.StartPoint.Y - centroidalPoint.Y) - shape.Tf / 2;
        x0 = 0;
        if (shape.MirrorY)
            y0 = -y0;
    }

    private static void Calculate(CssSteelAngle shape, IdaComPoint2D centroidalPoint, ref double x0, ref double y0)
    {
        // Each coordinate is the start point's distance to the centroid less half the thickness,
        // negated. MirrorY and MirrorZ flip the signs.
        y0 = -Math.Abs(shape.Outline.StartPoint.Y - centroidalPoint.Y) + shape.Thickness / 2;
        x0 = -Math.Abs(shape.Outline.StartPoint.X - centroidalPoint.X) + shape.Thickness / 2;
        if (shape.MirrorY)
            y0 = -y0;
        if (shape.MirrorZ)
            x0 = -x0;
    }
}
