using System;
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
  /// <summary>
  /// Parent that is a polyline; the start is its first segment start and the end its last segment
  /// end.
  /// </summary>
  public class RebarParentElementPolyline3D: RebarParentElementBase, IRebarParentElementPolyline3D
	{
    /// <summary>
    /// Creates a new instance of the rebar parent element
    /// </summary>
    /// <param name="parent">The parent in the container hierarchy</param>
    public RebarParentElementPolyline3D(ElementBase parent) : base(parent)
		{
		}

		/// <summary>
		/// Creates a new instance of the rebar parent element
		/// </summary>
		/// <param name="parent">The parent in the container hierarchy.</param>
		/// <param name="_child">The object related to the rebar.</param>
		public RebarParentElementPolyline3D(ElementBase parent, IPolyLine3D _child) : base(parent, _child as IModelItem)
		{
		}
		
		public IPolyLine3D GetPolyLine3D() { return this.Child as IPolyLine3D; }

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

			// The last segment gives the end point, so a polyline with a single segment uses it
			// for both ends.
			var p0 = polyline[polyline.Count-1];
			if (p0 != null) return new Point3D(p0.EndPoint);

			return null;
		}
		
		public override int GetMember1DCount()
		{
			// The whole polyline counts as one member, so any index gets the full length.
			return 1;
		}
		
		public override double GetLengthMember1D(int member1DIndex)
		{
			return this.GetLength();
		}
	}
}
