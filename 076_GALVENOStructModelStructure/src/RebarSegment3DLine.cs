using GALVENO.Geometry3D;
namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Segment represents a line in 3D space defined by end point
	/// </summary>
	public class RebarSegment3DLine : RebarSegment3DBase, IRebarSegment3DLine
	{
		public RebarSegment3DLine()
            :base()
		{
        }

        public RebarSegment3DLine(RebarSegment3DLine source)
            : base(source)
        {
        }

        public RebarSegment3DLine(IRebarPoint3D _endPoint)
			:base(_endPoint)
		{
		}

    }
}
