using GALVENO.Common.CheckMember;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// A design member (a chain of 1D members designed as one) read by absolute positions along
	/// it: its length, the point at a position and the 1D element at a position.
	/// </summary>
	public class DesignMemberWrapper
	{
		public DesignMemberWrapper(IDesignMember designMember)
		{
			DesignMember = designMember;
		}

		public IDesignMember DesignMember { get; }

		public double Length => DesignMember.Length;

		/// <summary>
		/// The point of the members' geometry at the absolute position along the design member;
		/// null when no member lies there.
		/// </summary>
		public IPoint3D GetPointOnPosition(double position)
		{
			double memberLength = 0;
			double memberPosition = 0;
			IMember1D member = DesignMember.GetMember1D(position, false, true, ref memberLength, ref memberPosition);
			if (member?.Geometry == null)
			{
				return null;
			}

			double relative = memberLength > 0 ? memberPosition / memberLength : 0;
			return GeomOperation.GetPointOnPolyLine(member.Geometry, System.Math.Max(0, System.Math.Min(1, relative)));
		}

		/// <summary>
		/// The 1D element at the position along the design member (absolute, or relative to its
		/// length), its member, and the relative position on the element (0 at its begin, 1 at its
		/// end). The member is found as IDesignMember.GetMember1D finds it (enableFirst: a position
		/// on the joint of two members belongs to the first); within the member the elements follow
		/// one another along its geometry. Null when no element lies there.
		/// </summary>
		public IElement1D GetElementOnDesignMember(double position, bool relative, bool enableFirst, out double elementPosition, out IMember1D member, double tolerance)
		{
			elementPosition = 0;
			double memberLength = 0;
			double memberPosition = 0;
			member = DesignMember.GetMember1D(position, relative, enableFirst, ref memberLength, ref memberPosition, tolerance);
			if (member == null || member.Elements1D.Count == 0)
			{
				return null;
			}

			double start = 0;
			for (int i = 0; i < member.Elements1D.Count; i++)
			{
				IElement1D element = member.Elements1D[i];
				double length = element.LineSegment?.GetLength() ?? 0;
				double end = start + length;
				bool last = i == member.Elements1D.Count - 1;
				if (last || (enableFirst ? memberPosition <= end + tolerance : memberPosition < end - tolerance))
				{
					elementPosition = length > 0 ? System.Math.Max(0, System.Math.Min(1, (memberPosition - start) / length)) : 0;
					return element;
				}

				start = end;
			}

			return null;
		}
	}
}
