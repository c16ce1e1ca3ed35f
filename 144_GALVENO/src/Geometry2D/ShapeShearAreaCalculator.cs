/*
 * Computes the shear areas Ay and Az for known steel and solid cross-section types and writes them
 * through ref parameters. CalculateShearArea dispatches on runtime type to one formula per shape;
 * an unmatched type leaves Ay and Az as the caller passed them. Only the CssSteelShapeIrec and
 * CssSteelShapeTrec overloads read the characteristics, and each picks its Az formula by whether
 * they are null.
 */
using System;
using GALVENO.Geometry2D.Shapes.Steel;

namespace GALVENO.Geometry2D;

public static class ShapeShearAreaCalculator
{
    public static void CalculateShearArea(IRegion2D shape, ICssCharacteristics characteristics, ref double Ay, ref double Az)
    {
        if (shape is CssSteelShapeIrec)
            CalculateShearArea(shape as CssSteelShapeIrec, characteristics, ref Ay, ref Az);
        else if (shape is CssSteelChannel)
            CalculateShearArea(shape as CssSteelChannel, ref Ay, ref Az);
        else if (shape is CssSteelAngle)
            CalculateShearArea(shape as CssSteelAngle, ref Ay, ref Az);
        else if (shape is CssSteelCircularHollow)
            CalculateShearArea(shape as CssSteelCircularHollow, ref Ay, ref Az);
        else if (shape is CssSteelRectangularHollow)
            CalculateShearArea(shape as CssSteelRectangularHollow, ref Ay, ref Az);
        else if (shape is CssSteelShapeTrec)
            CalculateShearArea(shape as CssSteelShapeTrec, characteristics, ref Ay, ref Az);
        else if (shape is Rectangle2D)
            CalculateShearArea(shape as Rectangle2D, ref Ay, ref Az);
        else if (shape is ShapeO)
            CalculateShearArea(shape as ShapeO, ref Ay, ref Az);
    }

    private static void CalculateShearArea(CssSteelShapeIrec shape, ICssCharacteristics characteristics, ref double Ay, ref double Az)
    {
        // Ay counts both flanges: flange thickness times width, twice. With characteristics
        // present, Az is the full area minus both flanges, adding back a FlangeThickness strip as
        // wide as the web plus two Arc values.
        Ay = shape.FlangeThickness * shape.Width * 2;
        if (characteristics == null) //there is no rotation for fixed steel characteristics
        {
            double welovalt = Math.Pow(shape.Arc,2) / 4 * 0.8584073464102069; //area of circle segment with 45degree angle = welovalt
            Az = shape.WebThickness * (shape.Height - shape.FlangeThickness) + 2 * shape.Arc * shape.FlangeThickness + 4 * welovalt;
        }
        else
            Az = characteristics.A - 2 * shape.Width * shape.FlangeThickness + (shape.WebThickness + 2 * shape.Arc) * (shape.FlangeThickness);
    }

    private static void CalculateShearArea(CssSteelChannel shape, ref double Ay, ref double Az)
    {
        // Ay is the flange pair. Az is the web between flanges plus one Rw by Tf strip and two
        // fillet terms.
        Ay = shape.Tf * shape.B * 2;
        Az = shape.Tw * (shape.Depth - shape.Tf) + shape.Rw * shape.Tf + 2 * (Math.Pow(shape.Rw, 2.0) / 4 * 0.8584073464102069);
    }

    private static void CalculateShearArea(CssSteelAngle shape, ref double Ay, ref double Az)
    {
        // Each leg length minus the shared thickness, times thickness, scaled by 0.9.
        Ay = 0.9 * ((shape.Width - shape.Thickness) * shape.Thickness);
        Az = 0.9 * ((shape.Depth - shape.Thickness) * shape.Thickness);
    }

    private static void CalculateShearArea(CssSteelCircularHollow shape, ref double Ay, ref double Az)
    {
        // Mid-line circumference times thickness gives the tube area, and both shear areas are 2/π
        // of it. For R = 50 and t = 10 the area is 2π·45·10 ≈ 2827, so Ay = Az ≈ 1800.
        double axis = 2 * Math.PI * (shape.Radius - shape.Thickness / 2) * shape.Thickness;
        Ay = 2 * axis / Math.PI;
        Az = 2 * axis / Math.PI;
    }

    private static void CalculateShearArea(CssSteelRectangularHollow shape, ref double Ay, ref double Az)
    {
        // The mid-line perimeter is the corner arcs at InnerRadius + t/2 plus the straight sides
        // between outer radii. Times thickness it gives the area, which is split by side length:
        // Width 100 and Depth 200 give Ay = A/3 and Az = 2A/3.
        double axis = (shape.InnerRadius + shape.Thickness / 2) * 2 * Math.PI + 2 * (shape.Width - 2 * shape.OuterRadius) + 2 * (shape.Depth - 2 * shape.OuterRadius);
        axis *= shape.Thickness;
        Ay = axis * shape.Width / (shape.Width + shape.Depth);
        Az = axis * shape.Depth / (shape.Width + shape.Depth);
    }

    private static void CalculateShearArea(CssSteelShapeTrec shape, ICssCharacteristics characteristics, ref double Ay, ref double Az)
    {
        // Ay counts a single flange. Without characteristics, Az uses the web to flange
        // mid-thickness plus half-flange and fillet terms. Otherwise Az is the total area less the
        // flange, adding back half of Tf times the web plus two R.
        Ay = shape.Width * shape.Tf;
        if (characteristics == null) //there is no rotation for fixed steel characteristics
        {
            double welovalt = Math.Pow(shape.R, 2.0) / 4 * 0.8584073464102069; //area of circle segment with 45degree angle = welovalt
            Az = shape.Tw * (shape.Height - shape.Tf * 0.5) + 2 * shape.R * shape.Tf * 0.5 + 2 * welovalt;
        }
        else
            Az = characteristics.A - shape.Width * (shape.Tf) + (shape.Tw + 2 * shape.R) * 0.5 * (shape.Tf);
    }

    private static void CalculateShearArea(Rectangle2D shape, ref double Ay, ref double Az)
    {
        // Ay = Az = 5/6 of the area, so a 10 x 12 rectangle gives 100.
        double area = shape.Width * shape.Height;
        Ay = 5.0 / 6 * area; //taken from Trahair and Bradford. The Behaviour and Design of Steel Structures 3rd Edition page 59
        Az = Ay;
    }

    private static void CalculateShearArea(ShapeO shape, ref double Ay, ref double Az)
    {
        double area = Math.PI * Math.Pow(shape.Radius, 2.0);
        Ay = 0.85 * area; //For a circular solid section factor 0.85 must be used.
        Az = Ay;
    }
}
