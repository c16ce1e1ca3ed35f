/*
 * Computes elastic moduli (Wel1, Wel2) and plastic moduli (Wpl1, Wpl2), writes them into the
 * passed ICssCharacteristics and returns that same object. The public dispatcher picks a per-shape
 * overload by runtime type. Several overloads take Wel from Ix or Iy divided by an extreme-fibre
 * distance. Most of them turn the shape into a plain Region2D and pass it to the numeric
 * CalculateWpl(regions, axis), which bisects for the line that halves the area and sums the first
 * moments of both halves. Every formula reads inertia, centroid or Alpha, so these values must be
 * filled in before any call. CalculateWpl over stacked rectangles is a separate closed-form
 * variant that does not use the characteristics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GALVENO.BasicTypes;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Geometry2D.Shapes.Steel;

namespace GALVENO.Geometry2D;

public static class SectionModulusCalculator
{
    /// <summary>
    /// Checks the types in this order and returns on the first match. A shape of any other type
    /// gets charact back with no modulus changed.
    /// </summary>
    public static ICssCharacteristics CalculateSectionModulus(IRegion2D shape, ICssCharacteristics charact)
    {
        if (shape is CssSteelShapeIrec)
            return CalculateSectionModulus(shape as CssSteelShapeIrec, charact);

        if (shape is CssSteelChannel)
            return CalculateSectionModulus(shape as CssSteelChannel, charact);

        if (shape is CssSteelAngle)
            return CalculateSectionModulus(shape as CssSteelAngle, charact);

        if (shape is CssSteelCircularHollow)
            return CalculateSectionModulus(shape as CssSteelCircularHollow, charact);

        if (shape is CssSteelRectangularHollow)
            return CalculateSectionModulus(shape as CssSteelRectangularHollow, charact);

        if (shape is CssSteelShapeTrec)
            return CalculateSectionModulus(shape as CssSteelShapeTrec, charact);
        if (shape is Rectangle2D)
            return CalculateSectionModulus(shape as Rectangle2D, charact);

        if (shape is ShapeO)
            return CalculateSectionModulus(shape as ShapeO, charact);

        return charact;
    }

    /// <summary>
    ///     Calculates the elastic and plastic section moduluses for given regions and their characteristics.
    /// </summary>
    /// <param name="regions">Regions</param>
    /// <param name="charact">Characteristics of the given regions.</param>
    public static ICssCharacteristics CalculateSectionModulus(IList<IRegion2D> regions, ICssCharacteristics charact)
    {
        // Extreme-fibre distances come straight from the bounding box of the union, measured from
        // the coordinate origin. The regions are therefore expected to sit with their I1 and I2
        // axes through the origin. I1 pairs with Top and Bottom, I2 with Left and Right, and the
        // smaller quotient of each pair is kept.
        var totRect = new Rect();

        foreach (IRegion2D r in regions) totRect.Union(r.Outline.Bounds);

        // Example: I1 = 8000, Top = -20 and Bottom = 40 give 400 and 200, so Wel1 = 200, governed
        // by the farther fibre.
        var al = Math.Abs(charact.I1 / totRect.Top);
        var ar = Math.Abs(charact.I1 / totRect.Bottom);
        var au = Math.Abs(charact.I2 / totRect.Left);
        var ad = Math.Abs(charact.I2 / totRect.Right);

        charact.Wel1 = Math.Min(al, ar);
        charact.Wel2 = Math.Min(au, ad);

        // The plastic moduli use the regions as given; no translation or rotation is applied here.
        charact.Wpl1 = CalculateWpl(regions, 'x');
        charact.Wpl2 = CalculateWpl(regions, 'y');

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(CssSteelShapeIrec shape, ICssCharacteristics charact)
    {
        // Extreme fibres are taken at half the height and half the width from the centroid.
        var wely = Math.Abs(charact.Ix / (shape.Height / 2));
        var welz = Math.Abs(charact.Iy / (shape.Width / 2));

        // Rebuilds the shape as a plain Region2D from a clone's outline and openings and keeps
        // ArcDiscrAngle, so CalculateWpl works on generic geometry. The cast throws if the shape
        // is not a Perst.Persistent.
        var region = ((Perst.Persistent)shape).Clone() as IRegion2D;
        region = new Region2D(region.Outline, region.Openings)
        { ArcDiscrAngle = shape.ArcDiscrAngle };
        List<IRegion2D> regions = new() { region };

        // If Alpha is within 0.01 of zero, Wel1 comes from Ix and height and Wpl1 from the 'x'
        // search. Any larger Alpha swaps both pairs, so index 1 takes the Iy/width and 'y' values.
        if (charact.Alpha.IsZero(0.01))
        {
            charact.Wel1 = wely;
            charact.Wel2 = welz;
            charact.Wpl1 = CalculateWpl(regions, 'x');
            charact.Wpl2 = CalculateWpl(regions, 'y');
        }
        else
        {
            charact.Wel1 = welz;
            charact.Wel2 = wely;
            charact.Wpl1 = CalculateWpl(regions, 'y');
            charact.Wpl2 = CalculateWpl(regions, 'x');
        }

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(CssSteelChannel shape, ICssCharacteristics charact)
    {
        var wely = Math.Abs(charact.Ix / (shape.Depth / 2));
        // The Iy fibre distance is the larger of two signed x-offsets from the centroid: the
        // outline start point and the end of the first segment. For example, offsets 60 and -20
        // give 60.
        var welz = Math.Abs(charact.Iy / Math.Max(shape.Outline.StartPoint.X - charact.Cgx, shape.Outline.Segments[0].EndPoint.X - charact.Cgx));

        var region = ((Perst.Persistent)shape).Clone() as IRegion2D;
        region = new Region2D(region.Outline, region.Openings)
        { ArcDiscrAngle = shape.ArcDiscrAngle };

        List<IRegion2D> regions = new() { region };

        // Uses the same Alpha swap rule as the other overloads.
        if (charact.Alpha.IsZero(0.01))
        {
            charact.Wel1 = wely;
            charact.Wel2 = welz;
            charact.Wpl1 = CalculateWpl(regions, 'x');
            charact.Wpl2 = CalculateWpl(regions, 'y');
        }
        else
        {
            charact.Wel1 = welz;
            charact.Wel2 = wely;
            charact.Wpl1 = CalculateWpl(regions, 'y');
            charact.Wpl2 = CalculateWpl(regions, 'x');
        }

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(CssSteelAngle shape, ICssCharacteristics charact)
    {
        //transform given shape to have the proper origin of coordinate system
        var originalMatrix = new Matrix();
        // Moves the centroid to the origin, then rotates by -Alpha. Alpha is in radians and
        // Matrix.Rotate takes degrees, which is why the value is converted.
        originalMatrix.Translate(-charact.Cgx, -charact.Cgy);
        originalMatrix.Rotate(-charact.Alpha/System.Math.PI*180);

        var region = (((Perst.Persistent)shape).Clone()) as IRegion2D;
        region = new Region2D(region.Outline, region.Openings)
        { ArcDiscrAngle = shape.ArcDiscrAngle };
        // Transforms the rebuilt region, so the box and the plastic search both work in the
        // centred, rotated frame.
        IRegion2D transShape = Region2DTransform.Transform(region,ref originalMatrix);

        //calculate the extreme fibres using coordinates
        var shapeBox = transShape.Outline.Bounds;
        // With the centroid at the origin, the box edges are signed fibre distances. Abs removes
        // the sign and Min keeps the farther fibre per axis.
        double winfy = Math.Abs(charact.I1 / shapeBox.Top);
        double winfz = Math.Abs(charact.I1 / shapeBox.Bottom);
        double welwardy = Math.Abs(charact.I2 / shapeBox.Left);
        double welwardz = Math.Abs(charact.I2 / shapeBox.Right);

        charact.Wel1 = Math.Min(winfy, winfz);
        charact.Wel2 = Math.Min(welwardy, welwardz);
        // Wpl is taken on the already rotated region, so no Alpha swap follows here.
        List<IRegion2D> regions = new() { transShape };
        charact.Wpl1 = CalculateWpl(regions, 'x');
        charact.Wpl2 = CalculateWpl(regions, 'y');

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(CssSteelCircularHollow shape, ICssCharacteristics charact)
    {
        // The section is round, so one value, Ix over the outer radius, serves both axes.
        double wely = Math.Abs(charact.Ix / (shape.Radius));

        charact.Wel1 = wely;
        charact.Wel2 = wely;

        var region = ((Perst.Persistent)shape).Clone() as IRegion2D;
        region = new Region2D(region.Outline, region.Openings)
        { ArcDiscrAngle = shape.ArcDiscrAngle };
        List<IRegion2D> regions = new() { region };
        charact.Wpl1 = CalculateWpl(regions, 'x');
        charact.Wpl2 = CalculateWpl(regions, 'y');

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(CssSteelRectangularHollow shape, ICssCharacteristics charact)
    {
        // Extreme fibres are taken at half the depth and half the width.
        var wely = Math.Abs(charact.Ix / (shape.Depth / 2));
        var welz = Math.Abs(charact.Iy / (shape.Width / 2));

        var region = ((Perst.Persistent)shape).Clone() as IRegion2D;
        region = new Region2D(region.Outline, region.Openings)
        { ArcDiscrAngle = shape.ArcDiscrAngle };
        List<IRegion2D> regions = new() { region };

        // Uses the same Alpha swap rule as the other overloads.
        if (charact.Alpha.IsZero(0.01))
        {
            charact.Wel1 = wely;
            charact.Wel2 = welz;
            charact.Wpl1 = CalculateWpl(regions, 'x');
            charact.Wpl2 = CalculateWpl(regions, 'y');
        }
        else
        {
            charact.Wel1 = welz;
            charact.Wel2 = wely;
            charact.Wpl1 = CalculateWpl(regions, 'y');
            charact.Wpl2 = CalculateWpl(regions, 'x');
        }

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(CssSteelShapeTrec shape, ICssCharacteristics charact)
    {
        // StartPoint.Y - Cgy is the start point's distance from the centroid, and Height minus it
        // is the distance to the opposite face; the larger one governs. For example, Height 100
        // and an offset of 30 give max(70, 30) = 70.
        double wely = Math.Abs(charact.Ix / Math.Max(shape.Height - (shape.Outline.StartPoint.Y - charact.Cgy), shape.Outline.StartPoint.Y - charact.Cgy));

        double welz = Math.Abs(charact.Iy / (shape.Width / 2));

        var region = ((Perst.Persistent) shape).Clone() as IRegion2D;
        region = new Region2D(region.Outline, region.Openings)
        { ArcDiscrAngle = shape.ArcDiscrAngle };
        List<IRegion2D> regions = new() { region };

        // Uses the same Alpha swap rule as the other overloads.
        if (charact.Alpha.IsZero(0.01))
        {
            charact.Wel1 = wely;
            charact.Wel2 = welz;
            charact.Wpl1 = CalculateWpl(regions, 'x');
            charact.Wpl2 = CalculateWpl(regions, 'y');
        }
        else
        {
            charact.Wel1 = welz;
            charact.Wel2 = wely;
            charact.Wpl1 = CalculateWpl(regions, 'y');
            charact.Wpl2 = CalculateWpl(regions, 'x');
        }

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(Rectangle2D shape, ICssCharacteristics charact)
    {
        // Wpl uses the closed form w*h²/4 instead of the numeric search. For w = 100 and h = 200
        // the expression gives 2*10000*50 = 1,000,000. A nonzero Alpha swaps which index receives
        // the height-based and width-based values.
        if (charact.Alpha.IsZero(0.01))
        {
            charact.Wel1 = Math.Abs(charact.Ix / (shape.Height / 2));
            charact.Wel2 = Math.Abs(charact.Iy / (shape.Width / 2));
            charact.Wpl1 = Math.Abs((double)(2 * (shape.Width * shape.Height * 0.5) * shape.Height * 0.25));
            charact.Wpl2 = Math.Abs((double)(2 * (shape.Height * shape.Width * 0.5) * shape.Width * 0.25));
        }
        else
        {
            charact.Wel2 = Math.Abs(charact.Ix / (shape.Height / 2));
            charact.Wel1 = Math.Abs(charact.Iy / (shape.Width / 2));
            charact.Wpl2 = Math.Abs((double)(2 * (shape.Width * shape.Height * 0.5) * shape.Height * 0.25));
            charact.Wpl1 = Math.Abs((double)(2 * (shape.Height * shape.Width * 0.5) * shape.Width * 0.25));
        }

        return charact;
    }

    private static ICssCharacteristics CalculateSectionModulus(ShapeO shape, ICssCharacteristics charact)
    {
        // Both axes share the same value because the section is round.
        charact.Wel1 = Math.Abs(charact.Ix / shape.Radius);
        charact.Wel2 = charact.Wel1;
        // distance of the centroid of a half circle from its diameter
        double A = 4 / (3 * Math.PI) * shape.Radius;
        // Each half-disc has area πr²/2 and centroid distance A; doubling their product reduces to
        // 4r³/3, so r = 3 gives 36.
        charact.Wpl1 = 2 * Math.PI * Math.Pow(shape.Radius, 2d) * 0.5 * A; //circluar shape
        charact.Wpl2 = charact.Wpl1;

        return charact;
    }

    /// <summary>
    /// Treats the list as rectangles stacked one after another in list order; only widths and
    /// heights enter the result. neutralAxis is measured from the start of the first rectangle. If
    /// no rectangle contains the half-area line, for example with an empty list, both the result
    /// and neutralAxis are 0.
    /// </summary>
    public static double CalculateWpl(IList<Rectangle2D> rectangles, out double neutralAxis)
    {
        double totalArea = 0;

        foreach (Rectangle2D rect in rectangles)
        {
            totalArea += rect.Height * rect.Width;
        }

        double roofHeight = 0;
        double afterRoofArea = 0;
        double roofSection = 0;
        double roofRectSection = 0;
        bool found = false;
        int roofDepthI = 0;

        for (int i = 0, n = rectangles.Count; i < n; i++)
        {
            Rectangle2D rect = rectangles[i];

            // Depth into this rectangle needed to reach half the total area. For one 2 x 4
            // rectangle of area 8, this is (4 - 0)/2 = 2, which is less than 4, so the axis sits
            // at 2.
            roofRectSection = (totalArea / 2 - afterRoofArea) / rect.Width;

            // The comparison is strict. When half the area ends exactly on a rectangle's far edge,
            // the search moves on and finds the axis at depth 0 of the next rectangle.
            if (roofRectSection < rect.Height)
            {
                roofSection = roofHeight + roofRectSection;
                found = true;
                roofDepthI = i;

                break;
            }
            else
            {
                roofHeight += rect.Height;
                afterRoofArea += rect.Height * rect.Width;
            }
        }

        if (found)
        {
            double beforeRoofHeight = 0;
            double beforeRoofRoundedArea = 0;

            for (int i = 0; i < roofDepthI; i++)
            {
                Rectangle2D rect = rectangles[i];
                // First moment about the axis of each full rectangle before it: its area times the
                // distance from its mid-height to the axis.
                beforeRoofRoundedArea += rect.Height * rect.Width * (roofSection - rect.Height / 2 - beforeRoofHeight);
                beforeRoofHeight += rect.Height;
            }

            // Adds the part of the axis rectangle before the cut, whose centroid lies halfway to
            // the cut.
            beforeRoofRoundedArea += rectangles[roofDepthI].Width * (roofSection - beforeRoofHeight) * ((roofSection - beforeRoofHeight) / 2);
            double offsetBefore = beforeRoofRoundedArea / (totalArea / 2);

            double afterRoofRoundedArea =
                rectangles[roofDepthI].Width * (rectangles[roofDepthI].Height - (roofSection - beforeRoofHeight)) * ((rectangles[roofDepthI].Height - (roofSection - beforeRoofHeight)) / 2);

            // tookHeight holds the distance from the axis to the start of each following
            // rectangle.
            double tookHeight = rectangles[roofDepthI].Height - (roofSection - beforeRoofHeight);

            for (int i = roofDepthI + 1, n = rectangles.Count; i < n; i++)
            {
                Rectangle2D rect = rectangles[i];
                afterRoofRoundedArea += rect.Height * rect.Width * (rect.Height / 2 + tookHeight);
                tookHeight += rect.Height;
            }

            double offsetAfter = afterRoofRoundedArea / (totalArea / 2);

            neutralAxis = roofSection;
            // Dividing by half the area and multiplying back cancels, so the result is the sum of
            // both first moments. In the 2 x 4 example each half gives 4, for a total of 8, which
            // equals w*h²/4.
            return totalArea / 2 * (offsetBefore + offsetAfter);
        }
        else
        {
            neutralAxis = 0;
            return 0;
        }
    }
    /// <summary>
    /// Searches for the straight cut parallel to the chosen axis that splits the area into equal
    /// halves, then returns the summed absolute first moments of the two halves. Any axis character
    /// other than 'x' runs the vertical-cut branch.
    /// </summary>
    public static double CalculateWpl(IList<IRegion2D> regions, char axis)
    {
        var totalRect = new Rect();
        // The bounding box of all regions gives the starting bracket for the bisection.
        foreach (IRegion2D r in regions) totalRect.Union(r.Outline.Bounds);

        Region2DCharacteristics region2DCharacteristics = new();
        // Total area and centroid of the whole set: the cut passes through Cgx or Cgy, and half of
        // A is the target.
        Characteristics.Characteristics characteristics = region2DCharacteristics.Calculate(regions);
        var crt = new Characteristics.Characteristics();

        // At most 20 halvings: a bracket of 200 shrinks to about 200/2^20 ≈ 0.0002. The loop stops
        // earlier once the area on the Right side is within eps of half.
        const int MaxIters = 20;
        const double eps = 1e-7;

        double from = 0.0;
        double to = 0.0;

        if (axis == 'x')
        {
            // In a WPF Rect, Bottom is the larger y and Top the smaller, so the bracket starts
            // from the larger end.
            from = totalRect.Bottom;
            to = totalRect.Top;
            double cut = (from + to) / 2.0;

            var direction = new IdaComVector2D(1, 0);
            var cutUp = new Cut(new IdaComPoint2D(characteristics.Cgx, cut), direction, IntegrationSide.Right);
            crt = region2DCharacteristics.Calculate(regions, cutUp);

            bool approximated = false;
            if (crt.A.IsEqual(characteristics.A / 2.0, eps))
            {
                approximated = true;
            }

            for (int i = 0; (i < MaxIters) && (!approximated); i++)
            {
                // Whichever side holds more area decides which end of the bracket the cut
                // replaces.
                if (crt.A > characteristics.A - crt.A)
                    to = cut;
                else
                    from = cut;

                cut = (from + to) / 2.0;

                cutUp = new Cut(new IdaComPoint2D(characteristics.Cgx, cut), direction, IntegrationSide.Right);
                crt = region2DCharacteristics.Calculate(regions, cutUp);
                if (crt.A.IsEqual(characteristics.A / 2.0, eps))
                {
                    approximated = true;
                }
            }

            // Shifts the Right half with CharacteristicsHelper.Transform, using the final cut's
            // offset from the centroid, before Sx is read.
            crt = CharacteristicsHelper.Transform(crt, characteristics.Cgx, cut - characteristics.Cgy, 0.0);
            // The same final cut with its side switched to Left gives the other half.
            cutUp.Side = IntegrationSide.Left;

            Characteristics.Characteristics crt2 = region2DCharacteristics.Calculate(regions, cutUp);
            crt2 = CharacteristicsHelper.Transform(crt2, characteristics.Cgx, cut - characteristics.Cgy, 0.0);

            // Absolute values make the sum independent of the sign each half's moment carries.
            return Math.Abs(crt.Sx) + Math.Abs(crt2.Sx);
        }

        {
            // Mirror of the 'x' branch with a vertical cut. from starts at Right and to at Left,
            // and the bracket updates are swapped to match.
            from = totalRect.Right;
            to = totalRect.Left;
            double cut = (from + to) / 2.0;

            var direction = new IdaComVector2D(0, 1);
            var cutUp = new Cut(new IdaComPoint2D(cut, characteristics.Cgy), direction, IntegrationSide.Right);
            crt = region2DCharacteristics.Calculate(regions, cutUp);

            bool approximated = false;
            if (crt.A.IsEqual(characteristics.A / 2.0, eps))
            {
                approximated = true;
            }

            for (int i = 0; (i < MaxIters) && (!approximated); i++)
            {
                if (crt.A > characteristics.A - crt.A)
                    from = cut;
                else
                    to = cut;

                cut = (from + to) / 2.0;

                cutUp = new Cut(new IdaComPoint2D(cut, characteristics.Cgy), direction, IntegrationSide.Right);
                crt = region2DCharacteristics.Calculate(regions, cutUp);
                if (crt.A.IsEqual(characteristics.A / 2.0, eps))
                {
                    approximated = true;
                }
            }

            crt = CharacteristicsHelper.Transform(crt, cut - characteristics.Cgx, characteristics.Cgy, 0.0);
            cutUp.Side = IntegrationSide.Left;

            Characteristics.Characteristics crt2 = region2DCharacteristics.Calculate(regions, cutUp);
            crt2 = CharacteristicsHelper.Transform(crt2, cut - characteristics.Cgx, characteristics.Cgy, 0.0);

            // The y-branch result is the sum of both halves' absolute Sy.
            return Math.Abs(crt.Sy) + Math.Abs(crt2.Sy);
        }
    }
}
