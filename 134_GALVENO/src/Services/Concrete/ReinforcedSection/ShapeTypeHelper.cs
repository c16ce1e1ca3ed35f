/*
 * Sorts ShapeType values into element categories (beam, column, slab, two-way slab) and into
 * feature sets (demo, small business, composite). The element checks mostly match substrings of
 * the enum member name, so renaming a member can change its category without any other edit.
 * General and GeneralCSS are added by hand to every element category. One shape can belong to
 * several categories: BeamColumnShapeZ counts as both a beam and a column.
 */
using System;
using System.Linq;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public static class ShapeTypeHelper
    {
        /// <summary>
        /// A shape is a beam if its name contains "Beam" or "Cell", or if it is one of the two
        /// general shapes. CompositeBeamPlate is the one exception.
        /// </summary>
        public static Boolean IsBeamShape(ShapeType type)
        {
            // This exclusion must run before the substring test, because "CompositeBeamPlate"
            // contains "Beam" and would otherwise return true.
            if (type == ShapeType.CompositeBeamPlate)
                return false;

            if (type.ToString().Contains("Beam") || type == ShapeType.General || type == ShapeType.GeneralCSS)
                return true;

            // CellOne and CellTwo have no "Beam" in their names but are still treated as beam
            // shapes.
            if (type.ToString().Contains("Cell"))
                return true;

            return false;
        }

        /// <summary>
        /// string.Contains is ordinal and case-sensitive, so only members spelled with "Column"
        /// match, for example ColumnShapeOHollow and BeamColumnShapeS.
        /// </summary>
        public static Boolean IsColumnShape(ShapeType type)
        {
            return type.ToString().Contains("Column") || type == ShapeType.General || type == ShapeType.GeneralCSS;
        }

        /// <summary>
        /// Matches SlabRectangle and the SlabRectOnTrapezoidSheet variants. TwoWayShellRectangle
        /// has no "Slab" in its name, so it is not a slab shape here.
        /// </summary>
        public static Boolean IsSlabShape(ShapeType type)
        {
            return type.ToString().Contains("Slab") || type == ShapeType.General || type == ShapeType.GeneralCSS;
        }

        public static Boolean IsTwoWaySlabShape(ShapeType type)
        {
            return type.ToString().Contains("TwoWay") || type == ShapeType.General || type == ShapeType.GeneralCSS;
        }

        /// <summary>
        /// A fixed list of ten shapes. A new shape is not a demo shape unless it is added here.
        /// </summary>
        public static Boolean IsDemoShape(ShapeType type)
        {
            if (type == ShapeType.BeamRectangle ||
                type == ShapeType.BeamShapeT ||
                type == ShapeType.BeamShapeTrev ||
                type == ShapeType.BeamShapeI ||
                type == ShapeType.BeamShapeLr ||
                type == ShapeType.BeamShapeLl ||
                type == ShapeType.ColumnRectangle ||
                type == ShapeType.ColumnShapeO ||               
                type == ShapeType.SlabRectangle ||
                type == ShapeType.TwoWayShellRectangle)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A fixed list of six shapes. BeamShapeO is in this list but not in the demo list, and
        /// BeamShapeT is in the demo list but not here.
        /// </summary>
        public static Boolean IsAvailableFroSmallBusiness(ShapeType type)
        {
            if (type == ShapeType.BeamRectangle ||
            type == ShapeType.BeamShapeO ||
            type == ShapeType.ColumnShapeO ||
            type == ShapeType.ColumnRectangle ||
            type == ShapeType.SlabRectangle ||
            type == ShapeType.TwoWayShellRectangle)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An explicit list of the 23 CompositeBeam members, not a substring test, so a new
        /// composite member must be added by hand. CompositeBeamPlate is composite here even though
        /// IsBeamShape rejects it.
        /// </summary>
        public static Boolean IsCompositeShape(ShapeType type)
        {
            if (type == ShapeType.CompositeBeamIgenT ||
            type == ShapeType.CompositeBeamLLeft ||
            type == ShapeType.CompositeBeamShapeChamf ||
            type == ShapeType.CompositeBeamShapeChamfAssym ||
            type == ShapeType.CompositeBeamShapeIgen ||
            type == ShapeType.CompositeBeamShapeIT ||
            type == ShapeType.CompositeBeamShapeITAssym ||
            type == ShapeType.CompositeBeamShapeTT ||
            type == ShapeType.CompositeBeamTLeft ||
            type == ShapeType.CompositeBeamTrapezoid ||
            type == ShapeType.CompositeBeamTresT ||
            type == ShapeType.CompositeBeamTrev ||
            type == ShapeType.CompositeBeamTrevResI ||
            type == ShapeType.CompositeBeamTrevResI1 ||
            type == ShapeType.CompositeBeamTrevResR ||
            type == ShapeType.CompositeBeamTrevResR1 ||
            type == ShapeType.CompositeBeamTrevT ||
            type == ShapeType.CompositeBeamBox ||
            type == ShapeType.CompositeBeamBox1 ||
            type == ShapeType.CompositeBeamPlate ||
            type == ShapeType.CompositeBeamRResT ||
            type == ShapeType.CompositeBeamRResT1 ||
            type == ShapeType.CompositeBeamRT)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


    }
}
