using System;
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
  /// <summary>
  /// Parent that is a single point, with zero length and the same start and end point.
  /// </summary>
  public class RebarParentElementPoint3D: RebarParentElementBase, IRebarParentElementPoint3D
	{
    /// <summary>
    /// Creates a new instance of the rebar parent element
    /// </summary>
    /// <param name="parent">The parent in the container hierarchy</param>
    public RebarParentElementPoint3D(ElementBase parent) : base(parent)
		{ }

		/// <summary>
		/// Creates a new instance of the rebar parent element
		/// </summary>
		/// <param name="parent">The parent in the container hierarchy.</param>
		/// <param name="_child">The object related to the rebar.</param>
		public RebarParentElementPoint3D(ElementBase parent, Point3D _child) : base(parent, _child)
		{	}
		
		public IPoint3D GetPoint3D() { return this.Child as Point3D; }

    public override double GetLength()
		{
      return 0.0;
		}

		public override IPoint3D GetStartPoint()
		{
      var p = this.GetPoint3D();
      // Unlike the other parents, a missing point throws instead of returning null.
      if (p == null) throw new System.NotSupportedException();
      // A copy is returned so callers cannot move the stored point.
      return new Point3D(p);
    }

		public override IPoint3D GetEndPoint()
		{
      return GetStartPoint();
		}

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
