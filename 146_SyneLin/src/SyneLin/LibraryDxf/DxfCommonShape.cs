/*
 * Builds DXF block definitions that draw each CommonShape as a small symbol around the origin.
 * CreateBlock chooses the geometry for the given shape. That geometry is either a polyline, or a
 * solid hatch bounded by a closed polyline from the private helpers. Shapes the switch does not
 * handle get no geometry. Any entity created is set to by-block defaults before it is added.
 * GetBlockName supplies the block's name.
 */
using System;
using GALVENO.Geometry2D;
using static GALVENO.SceneDrw2D.Scene2D;
using DXFLib;
using DXFLib.Hatch;

namespace SyneLin.LibraryDxf
{
    public static class DxfCommonShape
    {
        #region Create block

        public static String GetBlockName(CommonShape shape)
        {
            // The name comes from the enum's text, so Arrow gives "_Arrow_Shape".
            return "_" + shape.ToString() + "_Shape";
        }

        public static DXFBlock CreateBlock(CommonShape shape, DxfOutputContext context)
        {
            DXFBlock block = new DXFBlock()
            {
                BlockName = GetBlockName(shape),
            };

            DXFLWPolyLine pline = null;
            DXFHatch hatch = null;
            // size scales the arrow spread or tapered width; pointRadiusFactor is used as a length
            // along x.
            double size = 1;
            double pointRadiusFactor = 1;

            switch (shape)
            {
                case CommonShape.Arrow:
                    size = 0.4;
                    pline = new DXFLWPolyLine();
                    pline.Flags = DXFLWPolyLine.FlagsEnum.PlinegenEnabled;
                    pline.ConstantWidth = 0.1;
                    // Open V with its tip at the origin and arms ending at x=1, y=±0.2 (0.5 ×
                    // 0.4), drawn 0.1 wide.
                    pline.Elements.Add(new DXFLWPolyLine.Element(1, -0.5 * size));
                    pline.Elements.Add(new DXFLWPolyLine.Element(0, 0));
                    pline.Elements.Add(new DXFLWPolyLine.Element(1, 0.5 * size));
                    break;

                case CommonShape.ArrowTriangle:
                    size = 0.5f;
                    pointRadiusFactor = 1.2;
                    pline = new DXFLWPolyLine();
                    // Width tapers from 0 at the origin to 0.5 at x=1.2, giving a filled triangle
                    // with its point at the origin.
                    pline.Elements.Add(new DXFLWPolyLine.Element(0, 0) { StartWidth = 0, EndWidth = size});
                    pline.Elements.Add(new DXFLWPolyLine.Element(pointRadiusFactor, 0));
                    break;

                case CommonShape.Cross:
                case CommonShape.Unity:
                    pline = new DXFLWPolyLine();
                    pline.Flags = DXFLWPolyLine.FlagsEnum.PlinegenEnabled;
                    pline.ConstantWidth = 0.1;
                    // Cross and Unity both produce one diagonal stroke from (-0.3,-0.3) to
                    // (0.3,0.3).
                    pline.Elements.Add(new DXFLWPolyLine.Element(-0.3, -0.3));
                    pline.Elements.Add(new DXFLWPolyLine.Element(0.3, 0.3));
                    break;

                case CommonShape.Diamond:
                    // Filled outline from CreateArrowFine.
                    hatch = CreateHatch(CreateArrowFine());
                    break;

                case CommonShape.EditPoint:
                    // Solid disk of radius 0.1.
                    hatch = CreateHatch(CreateCircle(0, 0.1));
                    break;

                case CommonShape.Point:
                    // Ring of radius 1 drawn with line width 0.1.
                    pline = CreateCircle(0.1, 1);
                    break;

                case CommonShape.PointSolid:
                    hatch = CreateHatch(CreateCircle(0, 1));
                    break;

                case CommonShape.Flag:
                    // Half-circle outline of radius 1 with width 0.1.
                    pline = CreateHalfCircle(0.1, 1);
                    break;

                case CommonShape.FlagSolid:
                    hatch = CreateHatch(CreateHalfCircle(0, 1));
                    break;

                case CommonShape.ArrowIcon:
                    size = 0.5f;
                    pointRadiusFactor = 1.2;
                    pline = new DXFLWPolyLine();
                    // Two tapered segments in a row, each widening from 0 to 0.5 over 1.2 units,
                    // ending at x=2.4.
                    pline.Elements.Add(new DXFLWPolyLine.Element(0, 0) { StartWidth = 0, EndWidth = size });
                    pline.Elements.Add(new DXFLWPolyLine.Element(pointRadiusFactor, 0) 
                        { StartWidth = 0, EndWidth = size });
                    pline.Elements.Add(new DXFLWPolyLine.Element(2 * pointRadiusFactor, 0));
                    break;

                default:
                    break;
            }

            // The hatch is added before the polyline; if neither was set, the block is returned
            // empty.
            if (hatch != null)
            {
                hatch.SetDefaultByBlock();
                block.AddEntity(hatch);
            }

            if (pline != null)
            {
                pline.SetDefaultByBlock();
                block.AddEntity(pline);
            }
            return block;
        }

        /// <summary>
        /// centr je 0,0 (srazovat entitu)
        /// </summary>
        private static DXFLWPolyLine CreatePline(double width, DXFLWPolyLine.FlagsEnum flags, params DXFLWPolyLine.Element[] elem)
        {
            DXFLWPolyLine pl = new DXFLWPolyLine();
            pl.ConstantWidth = width;
            // With None, the polyline's default flags are kept.
            if (flags != DXFLWPolyLine.FlagsEnum.None)
            {
                pl.Flags = flags;
            }
            foreach (var el in elem)
            {
                pl.Elements.Add(el);
            }
            return pl;
        }

        private static DXFLWPolyLine CreateCircle(double width, double r)
        {
            // Vertices at (r,0) and (-r,0) each carry bulge 1, which in DXF is a 180° arc. The
            // closed flag makes the second arc return to the start, forming a full circle.
            return CreatePline(width, DXFLWPolyLine.FlagsEnum.IsClosed | DXFLWPolyLine.FlagsEnum.PlinegenEnabled,
                new DXFLWPolyLine.Element(r, 0) { Bulge = 1 },
                new DXFLWPolyLine.Element(-r, 0) { Bulge = 1 });
        }

        private static DXFLWPolyLine CreateHalfCircle(double width, double r)
        {
            // A straight edge from (0,r) to (0,-r) is closed by a bulge-1 counterclockwise arc
            // back to (0,r). The arc passes through (r,0), so the half-disk lies on the +x side.
            return CreatePline(width, DXFLWPolyLine.FlagsEnum.IsClosed | DXFLWPolyLine.FlagsEnum.PlinegenEnabled,
                new DXFLWPolyLine.Element(0, r),
                new DXFLWPolyLine.Element(0, -r) { Bulge = 1 });
        }

        private static DXFLWPolyLine CreateArrowFine()
        {
            // Closed outline: a line from the origin to (1.5,0.3), an arc with bulge 0.8 to
            // (1.5,-0.3), then a line back to the origin.
            return CreatePline(0, DXFLWPolyLine.FlagsEnum.IsClosed | DXFLWPolyLine.FlagsEnum.PlinegenEnabled,
                new DXFLWPolyLine.Element(0, 0),
                new DXFLWPolyLine.Element(1.5, 0.3) { Bulge = 0.8 },
                new DXFLWPolyLine.Element(1.5, -0.3));
        }

        /// <summary>
        /// The hatch uses the solid pattern with the given polyline as its single boundary.
        /// </summary>
        private static DXFHatch CreateHatch(DXFLWPolyLine pline)
        {
            var hatch = new DXFHatch()
            {
                Pattern = DXFHatchPattern.Solid
            };
            hatch.AddBoundary(pline);
            return hatch;
        }

        #endregion

    }
}
