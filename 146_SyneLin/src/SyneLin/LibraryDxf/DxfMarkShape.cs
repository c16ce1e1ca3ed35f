/*
 * Builds DXF block definitions that draw a marker for a combination of MarkShape flags, and names
 * them so each combination maps to one block. CreateBlock assembles the block from polylines,
 * bulge-based circles and solid hatches centred on the origin, and GetBlockName supplies its name.
 * TestForTwoColors splits a flag set into a fill part and an outline part for callers that colour
 * them separately.
 */
using static GALVENO.SceneDrw2D.Scene2D;
using DXFLib;
using System;
using System.Windows;

namespace SyneLin.LibraryDxf
{
    public static class DxfMarkShape
    {
        /// <summary>
        /// The enum's ToString joins set flags with ", ", so a value printing as "Cross, Circle"
        /// becomes "_Cross_Circle_Mark"; renaming an enum member therefore renames its block.
        /// </summary>
        public static string GetBlockName(MarkShape shape)
        {
            var ret = shape.ToString();
            ret = ret.Replace(", ", "_");
            return "_" + ret + "_Mark";
        }


        /// <summary>
        /// Slot 0 holds the fill flags (RegionColor, FillCross), or null when none are set; slot 1
        /// holds everything else. Slot 1 becomes null only when a fill part exists and the rest is
        /// None or just Thick. For None alone, slot 0 is null and slot 1 is None.
        /// </summary>
        public static MarkShape?[] TestForTwoColors(MarkShape shape)
        {
            var colored = MarkShape.None;
            var outline = shape;
            if ((shape & MarkShape.RegionColor) > 0)
            {
                colored |= MarkShape.RegionColor;
                outline ^= MarkShape.RegionColor;
            }

            if ((shape & MarkShape.FillCross) > 0)
            {
                colored |= MarkShape.FillCross;
                outline ^= MarkShape.FillCross;
            }

            var ret = new MarkShape?[2];
            if (colored > 0)
            {
                ret[0] = colored;
            }

            ret[1] = outline;
            if ((outline == MarkShape.None) || (outline == MarkShape.Thick))
            {
                if (colored > 0)
                {
                    ret[1] = null;
                }
            }

            return ret;           
        }

        public static DXFLib.DXFBlock CreateBlock(MarkShape shape, DxfOutputContext context)
        {
            var block = new DXFBlock
            {
                BlockName = GetBlockName(shape)
            };

            // Radius 0.5 makes the mark span -0.5..0.5 on both axes. Line width is r/8 = 0.0625,
            // doubled to 0.125 by Thick.
            var r = 0.5;

            var w = r / 8;
            var realShape = shape;

            // Thick only changes the width, so it is stripped before the None test; Thick alone
            // therefore takes the else branch and becomes a small dot.
            if ((shape & MarkShape.Thick) == MarkShape.Thick)
            {
                realShape ^= MarkShape.Thick;
                w *= 2;
            }

            if (realShape != MarkShape.None)
            {
                if ((realShape & MarkShape.RegionColor) == MarkShape.RegionColor)
                {
                    // The circle serves only as the hatch boundary and is not added as an entity
                    // of its own.
                    block.AddEntity(CreateHatch(CreateCircle(0, r)));
                }

                if ((realShape & MarkShape.FillCross) == MarkShape.FillCross)
                {
                    block.AddEntity(CreateHatch(CreatePline(0, DXFLWPolyLine.FlagsEnum.Closed | DXFLWPolyLine.FlagsEnum.Plinegen,
                        new DXFLWPolyLine.Element(-r, -r),
                        new DXFLWPolyLine.Element(-r, r),
                        new DXFLWPolyLine.Element(r, r),
                        new DXFLWPolyLine.Element(r, -r)
                        )));
                }

                if ((realShape & MarkShape.Cross) == MarkShape.Cross)
                {
                    block.AddEntity(CreatePline(w, DXFLWPolyLine.FlagsEnum.None,
                        new DXFLWPolyLine.Element(-r, -r),
                        new DXFLWPolyLine.Element(r, r)
                        ));


                    block.AddEntity(CreatePline(w, DXFLWPolyLine.FlagsEnum.None,
                        new DXFLWPolyLine.Element(-r, r),
                        new DXFLWPolyLine.Element(r, -r)
                        ));
                }

                if ((realShape & MarkShape.Square) == MarkShape.Square)
                {
                    block.AddEntity(CreatePline(w, DXFLWPolyLine.FlagsEnum.Closed | DXFLWPolyLine.FlagsEnum.Plinegen,
                        new DXFLWPolyLine.Element(-r, -r),
                        new DXFLWPolyLine.Element(-r, r),
                        new DXFLWPolyLine.Element(r, r),
                        new DXFLWPolyLine.Element(r, -r)
                        ));
                }

                // Left and Plus share the horizontal stroke, and Up and Plus share the vertical
                // one, so Plus draws both strokes.
                if ((realShape & (MarkShape.Left | MarkShape.Plus)) > 0)
                {
                    block.AddEntity(CreatePline(w, DXFLWPolyLine.FlagsEnum.None,
                        new DXFLWPolyLine.Element(-r, 0),
                        new DXFLWPolyLine.Element(r, 0)
                        ));
                }

                if ((realShape & (MarkShape.Up | MarkShape.Plus)) > 0)
                {
                    block.AddEntity(CreatePline(w, DXFLWPolyLine.FlagsEnum.None,
                        new DXFLWPolyLine.Element(0, r),
                        new DXFLWPolyLine.Element(0, -r)
                        ));
                }

                if ((realShape & MarkShape.Rhomb) == MarkShape.Rhomb)
                {
                    block.AddEntity(CreatePline(w, DXFLWPolyLine.FlagsEnum.Closed | DXFLWPolyLine.FlagsEnum.Plinegen,
                        new DXFLWPolyLine.Element(+r, 0),
                        new DXFLWPolyLine.Element(0, +r),
                        new DXFLWPolyLine.Element(-r, 0),
                        new DXFLWPolyLine.Element(0, -r)
                        ));
                }

                if ((realShape & MarkShape.Circle) == MarkShape.Circle)
                {
                    block.AddEntity(CreateCircle(w, r));
                }

                // This test accepts any overlap with FillCircle's bits; the filled disk has half
                // the mark's radius.
                if ((realShape & MarkShape.FillCircle) > 0)
                {
                    block.AddEntity(CreateHatch(CreateCircle(w, r / 2)));
                }
            }
            else
            {
                // With no drawing flags left, the block is a filled dot of radius r/3 ≈ 0.167.
                block.AddEntity(CreateHatch(CreateCircle(w, r / 3)));
            }

            return block;
        }

        /// <summary>
        /// Flags are assigned only when not None, leaving the polyline's default otherwise.
        /// Vertices are appended in the given order.
        /// </summary>
        private static DXFLWPolyLine CreatePline(double width, DXFLWPolyLine.FlagsEnum flags, params DXFLWPolyLine.Element[] elem)
        {
            var pline = new DXFLWPolyLine();
            pline.ConstantWidth = width;
            if (flags != DXFLWPolyLine.FlagsEnum.None)
            {
                pline.Flags = flags;
            }

            foreach (var item in elem)
            {
                pline.Elements.Add(item);
            }

            pline.SetDefaultByBlock();
            return pline;
        }

        private static DXFLWPolyLine CreateCircle(double width, double r)
        {
            // Two vertices with bulge 1 make each segment a half circle, so the closed polyline is
            // a full circle of radius r about the origin.
            var pline = CreatePline(width, DXFLWPolyLine.FlagsEnum.Closed | DXFLWPolyLine.FlagsEnum.Plinegen,
                new DXFLWPolyLine.Element(r, 0) { Bulge = 1 },
                new DXFLWPolyLine.Element(-r, 0) { Bulge = 1 });
            
            pline.SetDefaultByBlock();
            return pline;
        }

        private static DXFHatch CreateHatch(DXFLWPolyLine pline)
        {
            var hatch = new DXFHatch();
            hatch.Pattern = DXFLib.Hatch.DXFHatchPattern.Solid;
            hatch.AddBoundary(pline);
            hatch.SetDefaultByBlock();
            return hatch;
        }
    }
}
