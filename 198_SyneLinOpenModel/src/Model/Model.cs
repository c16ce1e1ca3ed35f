using System.Collections.Generic;

namespace SyneLin.OpenModel.Model
{
	/// <summary>
	/// Kind of a 1D member.
	/// </summary>
	public enum Member1DType
	{
		Beam,
		Column,
		Truss,
		Default,
	}

	/// <summary>
	/// Where a member's reference line lies on its cross-section.
	/// </summary>
	public enum Alignment
	{
		None,
		Center,
		Top,
		Bottom,
		Left,
		Right,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
	}

	/// <summary>
	/// 1D element: one segment of a member with its cross-sections and eccentricities.
	/// </summary>
	public class Element1D : OpenElementId
	{
		public string Name { get; set; }

		public ReferenceElement Segment { get; set; }

		public ReferenceElement CrossSectionBegin { get; set; }

		public ReferenceElement CrossSectionEnd { get; set; }

		/// <summary>
		/// Rotation of the cross-section about the element's axis, in radians.
		/// </summary>
		public double RotationRx { get; set; }

		public double EccentricityBeginX { get; set; }

		public double EccentricityBeginY { get; set; }

		public double EccentricityBeginZ { get; set; }

		public double EccentricityEndX { get; set; }

		public double EccentricityEndY { get; set; }

		public double EccentricityEndZ { get; set; }
	}

	/// <summary>
	/// 1D member made of 1D elements.
	/// </summary>
	public class Member1D : OpenElementId
	{
		public string Name { get; set; }

		public Member1DType Member1DType { get; set; }

		public List<ReferenceElement> Elements1D { get; set; } = new List<ReferenceElement>();
	}
}
