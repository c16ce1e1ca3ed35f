using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;

namespace AnalysisModelCreator
{
    /// <summary>
    /// Helper methods for Structural Analysis dispatch
    /// </summary>
    public static class StructuralAnalysisDispatchHelper
    {
        /// <summary>
        /// Get the cross section of the member at the defined position. See CC-47702
        /// </summary>
        /// <param name="mem">Member</param>
        /// <param name="relPositionOnMember">Relative position on member, 0 - 1.</param>
        /// <param name="first">First span of member</param>
        /// <returns>Cross section at position</returns>
        public static ICrossSection GetCrossSectionAtPosition(this IMember1D mem, double relPositionOnMember, bool first)
        {
            // Tapered members resolve the section from their spans; a tapered member with no span
            // at the position falls through to the element walk below.
            if (mem.IsTapered)
            {
                var span = mem.MemberTapered.GetSpanAt(relPositionOnMember, first);
                if (span != null)
                {
                    // Linear position inside the span, e.g. span 0.2 to 0.6 at position 0.5 gives
                    // (0.5-0.2)/0.4 = 0.75.
                    double factor = (relPositionOnMember - span.StartPosition)/(span.EndPosition - span.StartPosition);
                    // Equal ids at both ends mean a constant section, so no interpolation is
                    // needed.
                    if (span.StartCrossSection.Id == span.EndCrossSection.Id)
                        return span.StartCrossSection;
                    else
                        return CrossSectionInterpolation.InterpolateCrossSection(span.StartCrossSection, span.EndCrossSection, false, System.Math.Abs(factor));

                }
            }
            return GetCrossSectionOnPrismaticMember(mem, relPositionOnMember); 
        }

        /// <summary>
        /// Try Get the cross section of the member at the defined position. See CC-47702
        /// </summary>
        /// <param name="mem">Member</param>
        /// <param name="relPositionOnMember">Relative position on member, 0 - 1.</param>
        /// <param name="firstSpan">First span of member</param>
        /// <param name="interpolationFactor">Interpolation factor</param>
        /// <param name="span">Span, Used for tapered members only</param>
        public static bool TryGetCrossSectionAtPositionOfTaperedMember(IMember1D mem, double relPositionOnMember, bool firstSpan, ref double interpolationFactor, out ISpan span)
        {
            // Returns false, with factor -1 and a null span, for prismatic members or when no span
            // covers the position.
            if (mem.IsTapered)
            {
                var tSpan = mem.MemberTapered.GetSpanAt(relPositionOnMember, firstSpan);
                if (tSpan != null)
                {
                    interpolationFactor = (relPositionOnMember - tSpan.StartPosition) / (tSpan.EndPosition - tSpan.StartPosition);
                    span = tSpan;
                    return true; 
                }
            }

            interpolationFactor = -1; 
            span = null;
            return false; 
        }


        /// <summary>
        /// Walks the elements in order, summing their lengths, and returns the section of the first
        /// element whose range contains the position; null if the position lies past all elements.
        /// </summary>
        private static ICrossSection GetCrossSectionOnPrismaticMember(IMember1D mem, double relPositionOnMember)
        {

            var length = GeomOperation.GetLength(mem.Geometry);
            double positionOnMember = relPositionOnMember * length;
            double previousPosition = 0.0;

            foreach (var el in mem.Elements1D)
            {
                double l = GeomOperation.GetLength(el.LineSegment);


                // Local factor inside this element, e.g. position 3.0 with previous length 2.0 and
                // element length 4.0 gives 0.25.
                double factor = (positionOnMember - previousPosition) / l;

                const double epsilon = 1E-7;

                // The epsilon lets a position at the very end of an element, including the member
                // end, still match despite rounding in the summed lengths.
                if (positionOnMember >= previousPosition && positionOnMember < (previousPosition + l + epsilon))
                {
                    if (el.CrossSectionBegin.Id == el.CrossSectionEnd.Id)
                    {
                        return el.CrossSectionBegin;
                    }
                    else
                    {
                        return CrossSectionInterpolation.InterpolateCrossSection(el.CrossSectionBegin, el.CrossSectionEnd, false, System.Math.Abs(factor));
                    }
                }

                previousPosition = previousPosition + l;
            }

            return null; 
        }
    }

}
