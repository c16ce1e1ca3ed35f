/*
 * Plain settable holder for one segment's values: a division count, start and end, a factor, an
 * integer Destabilizing value, sagging, hogging and axial compression length/depth pairs, and the
 * segment type. It has no validation or change notification.
 */
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
    public class SegmentData : ElementBase, ISegmentData
    {
        public SegmentData() { }

        public int Division { get; set; }

        public double Start { get; set; }

        public double End { get; set; }

        public double Factor { get; set; }

        public int Destabilizing { get; set; }

        public double SaggingLength { get; set; }

        public double SaggingDepth { get; set; }

        public double HoggingLength { get; set; }

        public double HoggingDepth { get; set; }

        public double AxialCompressionLength { get; set; }

        public double AxialCompressionDepth { get; set; }

        public SegmentDataType TypeOfSegment { get; set; }

    }
}
