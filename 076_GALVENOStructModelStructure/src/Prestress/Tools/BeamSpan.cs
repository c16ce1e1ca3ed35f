/*
 * Describes one beam span between two positions along the beam, with a support type, a top value
 * and a bottom value at each end, and a direction sign. GetSpanType reduces the pair of end
 * supports to one of six cases, and SpanGeometryCreator uses that case to pick a profile shape.
 * Reverse swaps the two ends so that one shape routine can also draw the mirrored case.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure.Prestress.Tools
{
    /// <summary>
    /// GetSpanType is the only code shown that assigns these cases, and it derives them from the
    /// two end supports.
    /// </summary>
    public enum BeamSpanType
    {
        Type1,
        Type2,
        Type3,
        Type4,
        Type5,
        Type6
    }

    public class BeamSpan
    {
        public BeamSpan()
        {
            // Both projection lists start empty rather than null.
            BeginProjectionPoint = new List<double>();
            EndProjectionPoint = new List<double>();
        }
        public SupportTypeInDirrection BeginSupport { get; set; }
        public SupportTypeInDirrection EndSupport { get; set; }
        public double BeginDx { get; set; }
        public double EndDx { get; set; }
        public double BeginTop { get; set; }
        public double BeginBottom { get; set; }
        public double EndTop { get; set; }
        public double EndBottom { get; set; }
        public double Direction { get; set; }
        public IElement1D Element1D { get; set; }
        public IList<double> BeginProjectionPoint { get; set; }
        public IList<double> EndProjectionPoint { get; set; }

        /// <summary>
        /// Takes the absolute difference, so the result does not depend on which end has the larger
        /// position: BeginDx 10 and EndDx 4 give 6. Reverse therefore leaves the length unchanged.
        /// </summary>
        public double GetLength()
        {
            return Math.Abs(EndDx - BeginDx);
        }
        /// <summary>
        /// Swaps the support, position, top value and bottom value between the two ends. Direction,
        /// Element1D and both projection lists stay as they are, and calling it twice restores the
        /// span.
        /// </summary>
        public void Reverse()
        {
            var tmpBeginSupport = BeginSupport;
            BeginSupport = EndSupport;
            EndSupport = tmpBeginSupport;

            var tmpBeginDx = BeginDx;
            BeginDx = EndDx;
            EndDx = tmpBeginDx;

            var tmpBeginTop = BeginTop;
            BeginTop = EndTop;
            EndTop = tmpBeginTop;

            var tmpBeginBottom = BeginBottom;
            BeginBottom = EndBottom;
            EndBottom = tmpBeginBottom;
        }
        /// <summary>
        /// Free or Support at both ends gives Type1. Free to Rigid gives Type2, Rigid to Free gives
        /// Type3 and Rigid at both ends gives Type4. Support to Rigid gives Type5 and Rigid to
        /// Support gives Type6. Any support value without a case keeps the Type1 default.
        /// </summary>
        public BeamSpanType GetSpanType()
        {
            BeamSpanType spType = BeamSpanType.Type1;
            switch (BeginSupport)
            {
                case SupportTypeInDirrection.Free:
                    switch (EndSupport)
                    {
                        case SupportTypeInDirrection.Free:
                            spType = BeamSpanType.Type1;
                            break;
                        case SupportTypeInDirrection.Rigid:
                            spType = BeamSpanType.Type2;
                            break;
                        case SupportTypeInDirrection.Support:
                            spType = BeamSpanType.Type1;
                            break;
                        default:
                            break;

                    }
                    break;
                case SupportTypeInDirrection.Rigid:
                    switch (EndSupport)
                    {
                        case SupportTypeInDirrection.Free:
                            spType = BeamSpanType.Type3;
                            break;
                        case SupportTypeInDirrection.Rigid:
                            spType = BeamSpanType.Type4;
                            break;
                        case SupportTypeInDirrection.Support:
                            spType = BeamSpanType.Type6;
                            break;
                        default:
                            break;

                    }
                    break;
                case SupportTypeInDirrection.Support:
                    switch (EndSupport)
                    {
                        case SupportTypeInDirrection.Free:
                            spType = BeamSpanType.Type1;
                            break;
                        case SupportTypeInDirrection.Rigid:
                            spType = BeamSpanType.Type5;
                            break;
                        case SupportTypeInDirrection.Support:
                            spType = BeamSpanType.Type1;
                            break;
                        default:
                            break;

                    }
                    break;
                default:
                    break;
            }
            return spType;
        }
    }
}
