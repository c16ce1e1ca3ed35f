using System.Runtime.Serialization;

namespace SyneLin.GeometricItems
{
	/// <summary>
	/// Kind of a serializable polyline segment; the "WithValue" kinds carry a value and a
	/// visibility flag after their coordinates.
	/// </summary>
	[DataContract]
	public enum SegmentType
	{
		[EnumMember]
		StartPoint,

		[EnumMember]
		Line,

		/// <summary>Circular arc given by radius, large-arc and sweep flags and end point.</summary>
		[EnumMember]
		CircArc3Points,

		[EnumMember]
		StartPointWithValue,

		[EnumMember]
		LineWithValue,

		[EnumMember]
		CircArc3PointsWithValue,
	}
}
