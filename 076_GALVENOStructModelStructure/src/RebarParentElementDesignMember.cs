/*
 * Treats the Members of the related design member as an ordered path of 1D members. Lengths, start
 * and end points, and the path distance at which a member starts all come from each member's
 * polyline geometry. GetMember1DAtPosition takes DMGetLength as the total path length and walks
 * the members, adding up their geometry lengths to map a relative position on the whole path onto
 * one member.
 */
using System;
using System.Collections.Generic;
using GALVENO.BasicTypes;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
  public class RebarParentElementDesignMember : RebarParentElementBase, IRebarParentElementDesignMember
  {
    /// <summary>
    /// Creates a new instance of the rebar parent element
    /// </summary>
    /// <param name="parent">The parent in the container hierarchy</param>
    public RebarParentElementDesignMember(ElementBase parent) : base(parent)
		{
		}

		/// <summary>
		/// Creates a new instance of the rebar parent element
		/// </summary>
		/// <param name="parent">The parent in the container hierarchy.</param>
		/// <param name="_child">The object related to the rebar.</param>
		public RebarParentElementDesignMember(ElementBase parent, IDesignMember _child) : base(parent, _child)
		{
		}

		/// <summary>
		/// Returns null when Child is not a design member. GetMember1DCount is the only member here
		/// that checks for that null result.
		/// </summary>
		public IDesignMember GetDesignMember() { return this.Child as IDesignMember; }

	  public IMember1D GetMember1D(int index)
	  {
      // Valid indices run from 0 to Count - 1. With three members, index 3 or -1 throws.
      if (index < 0 || index >= this.Count)
      {
        throw new IndexOutOfRangeException();
      }
      
	    // A member that is not an IMember1D comes back as null, which the callers below treat as
	    // zero length or no point.
	    return this.GetDesignMember().Members[index] as IMember1D;
		}

    public int Count => this.GetDesignMember().Members.Count;

    public IList<IMember1D> GetMember1DCollection()
		{
			return this.GetDesignMember().DMGetMembers1D();
		}

	  public override double GetLength()
	  {
		  return this.GetDesignMember().DMGetLength();		  
	  }

	  /// <summary>
	  /// Yields 0 for a null member or missing geometry, but an out-of-range index still throws
	  /// through GetMember1D.
	  /// </summary>
	  public double GetMember1DLength(int index)
	  {
      var relativeMember = this.GetMember1D(index);

      if (relativeMember == null)
      {
        return 0;
      }
	    var geometry = relativeMember.Geometry;
	    if (geometry != null)
	    {
        return geometry.GetLength();
	    }
	    return 0;
	  }

		public override IPoint3D GetStartPoint()
		{
			// Null when there are no members, or when the first member, its polyline or that
			// polyline's first segment is missing. Otherwise the result is a copy of the start
			// point of the first segment.
			if (this.Count <= 0) return null;

      var firstMember1D = this.GetMember1D(0);
			if (firstMember1D == null) return null;

			var polyline = firstMember1D.Geometry;
			if (polyline == null) return null;
			if (polyline.Count <= 0) return null;

			var p0 = polyline[0];
			if (p0 != null) return new Point3D(p0.StartPoint);

			return null;
		}

		public override IPoint3D GetEndPoint()
		{
			int member1DCount = this.Count;
			if (member1DCount <= 0) return null;

      var lastMember1D = this.GetMember1D(member1DCount-1);
			if (lastMember1D == null) return null;

			var polyline = lastMember1D.Geometry;
			if (polyline == null) return null;
			if (polyline.Count <= 0) return null;

			// The end point of the last segment of the last member, returned as a copy.
			var p0 = polyline[polyline.Count-1];
			if (p0 != null) return new Point3D(p0.EndPoint);

			return null;
		}

		public override int GetMember1DCount()
		{
      // Returns 0 when Child is not a design member or Members is null.
      return this.GetDesignMember()?.Members?.Count ?? 0;
		}

		public override double GetLengthMember1D(int member1DIndex)
		{
			return this.GetMember1DLength(member1DIndex);
		}	  

	  /// <summary>
	  /// Sum of the geometry lengths of all members before index, that is, the path distance at
	  /// which that member starts. With lengths 2, 3 and 5, index 2 gives 5 and index 0 gives 0. An
	  /// out-of-range index also gives 0, and null members or geometries add nothing.
	  /// </summary>
	  public double GetStartingLengthAlongPath(int index)
	  {
		  double length = 0.0;

		  var member1DCount = this.Count;
		  if (index < 0 || index >= member1DCount)
		  {
			  return 0.0;
		  }

		  var member1Ds = this.GetMember1DCollection();
		  if (member1Ds == null)
		  {
			  return 0.0;
		  }

			for (int i = 0; i < index; i++)
		  {
			  var member = member1Ds[i];
			  if (member != null)
			  {
				  var geometry = member.Geometry;
				  if (geometry != null)
				  {
					  length += geometry.GetLength();
				  }
			  }
		  }

		  return length;
	  }

	  public void GetMember1DAtPosition(double relativePositionAlongPath, out IMember1D current, out double relativePositionOnCurrent, out int inxOfCurrent, out IMember1D next,
		    out double relativePositionOnNext, out int inxOfNext)
	  {
		  IRebarParentElementDesignMember rebarParent = this;

		  // The outputs start as null, -1 and 0 and stay that way when the total length is about
		  // zero or no member is found. A position more than the tolerance past 1 finds no member.
		  current = null;
		  relativePositionOnCurrent = 0.0;
		  inxOfCurrent = -1;
		  next = null;
		  relativePositionOnNext = 0.0;
		  inxOfNext = -1;

		  var totalMemberLength = rebarParent.GetLength();
		  if (GALVENO.Extension.IsZero(totalMemberLength, 0.000000001))
		  {
			  return;
		  }

		  // A position just past 1, overshooting by at most 0.0001 in length units, is clamped to
		  // the end of the last member.
		  if (GALVENO.Extension.IsGreater(relativePositionAlongPath, 1.0, 0.000_000_000_01) && GALVENO.Extension.IsZero((relativePositionAlongPath - 1.0) * totalMemberLength, 0.0001))
		  {
			  relativePositionOnCurrent = 1.0;
			  inxOfCurrent = rebarParent.Count - 1;
			  current = rebarParent.GetMember1D(inxOfCurrent);
			  return;
		  }

		  var actualElementEndLength = 0.0;

				for (int i = 0; i < rebarParent.Count; i++)
		  {
				  var actualMember = rebarParent.GetMember1D(i);
				  var lengthMember = rebarParent.GetMember1DLength(i);

			  actualElementEndLength += lengthMember;
			  // With lengths 2, 3 and 5 (total 10) and position 0.35, member 0 ends at 0.2 and is
			  // skipped. Member 1 ends at 0.5 and matches, giving (3.5 - 2) / 3 = 0.5 on member 1.
			  var relativePosition = actualElementEndLength / totalMemberLength;
			  if (GALVENO.Extension.IsLesserOrEqual(relativePositionAlongPath, relativePosition, 0.000_000_000_01))
			  {
				  relativePositionOnCurrent = (relativePositionAlongPath * totalMemberLength - (actualElementEndLength - lengthMember)) / lengthMember;
				  inxOfCurrent = i;
				  current = actualMember;

				  if (inxOfCurrent < rebarParent.Count - 1)
				  {
					  actualMember = rebarParent.GetMember1D(i + 1);
					  actualElementEndLength += rebarParent.GetMember1DLength(i + 1);
					  //value is in joint
					  if (GALVENO.Extension.IsZero(relativePositionAlongPath - relativePosition, 0.000000001))
					  {
						  relativePositionOnNext = 0.0;
						  inxOfNext = i + 1;
						  next = actualMember;
					  }
				  }

				  return;
			  }
		  }
	  }
  }
}
