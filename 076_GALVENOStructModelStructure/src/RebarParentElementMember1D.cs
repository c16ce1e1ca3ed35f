using System;
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using ArgumentException = System.ArgumentException;

namespace GALVENO.StructModel.Structure
{
  /// <summary>
  /// Parent of a single member; the length and end points come from the member's polyline.
  /// </summary>
  public class RebarParentElementMember1D: RebarParentElementBase, IRebarParentElementMember1D
	{
    /// <summary>
    /// Creates a new instance of the rebar parent element
    /// </summary>
    /// <param name="parent">The parent in the container hierarchy</param>
    public RebarParentElementMember1D(ElementBase parent) : base(parent)
		{
		}

		/// <summary>
		/// Creates a new instance of the rebar parent element
		/// </summary>
		/// <param name="parent">The parent in the container hierarchy.</param>
		/// <param name="_child">The object related to the rebar.</param>
		public RebarParentElementMember1D(ElementBase parent, IMember1D _child) : base(parent, _child)
		{
		}
		
		public IMember1D GetMember1D() { return this.Child as IMember1D; }

		public IPolyLine3D GetPolyLine3D()
		{
			var member1D = this.Child as IMember1D;
			// A child that is not a member gives no geometry, so length is 0 and points are null.
			if (member1D == null) return null;

			return member1D.Geometry;
		}

		public override double GetLength()
		{
			var polyline = this.GetPolyLine3D();
			if (polyline == null) return 0.0;
			else return polyline.GetLength();
		}

		public override IPoint3D GetStartPoint()
		{
			var polyline = this.GetPolyLine3D();
			if (polyline == null) return null;
			if (polyline.Count <= 0) return null;

			var p0 = polyline[0];
			if (p0 != null) return new Point3D(p0.StartPoint);

			return null;
		}

		public override IPoint3D GetEndPoint()
		{
			var polyline = this.GetPolyLine3D();
			if (polyline == null) return null;
			if (polyline.Count <= 0) return null;

			var p0 = polyline[polyline.Count-1];
			if (p0 != null) return new Point3D(p0.EndPoint);

			return null;
		}

		/// <summary>
		/// Always one member, so every member index maps to the whole length.
		/// </summary>
		public override int GetMember1DCount()
		{
			return 1;
		}
		
		public override double GetLengthMember1D(int member1DIndex)
		{
			return this.GetLength();
		}
	}
}
