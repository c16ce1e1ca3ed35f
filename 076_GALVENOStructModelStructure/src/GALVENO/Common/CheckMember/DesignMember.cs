using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace GALVENO.Common.CheckMember
{
	/// <summary>
	/// A design member: the 1D members of the structure designed as one, in the order they were
	/// added; its length is the sum of their lengths.
	/// </summary>
	public class DesignMember : ElementWithAttributes, IDesignMember
	{
		private List<IModelItem> members;

		public DesignMember()
		{
			members = new List<IModelItem>();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (members == null)
			{
				members = new List<IModelItem>();
			}
		}

		public IList<IModelItem> Members
		{
			get { return members; }
		}

		public double Length
		{
			get { return members.OfType<IMember1D>().Sum(m => m.Geometry?.GetLength() ?? 0); }
		}

		/// <summary>
		/// Adds the member at the end of the design member; a member it holds already is not added
		/// again (false).
		/// </summary>
		public bool AddMember(IMember1D member, IContainerStorage containerStorage)
		{
			if (member == null || members.Contains(member))
			{
				return false;
			}

			members.Add(member);
			Modify();
			return true;
		}

		/// <summary>
		/// The member at a position along the design member (relative: 0 to 1 of its length). At the
		/// joint of two members the earlier one is given when enableFirst is set, else the later one;
		/// past the end, the last one.
		/// </summary>
		public IMember1D GetMember1D(double position, bool relative, bool enableFirst, ref double memberLength, ref double memberPosition, double tolerance = 1e-10)
		{
			List<IMember1D> members1D = members.OfType<IMember1D>().ToList();
			if (members1D.Count == 0)
			{
				return null;
			}

			List<double> lengths = members1D.Select(m => m.Geometry?.GetLength() ?? 0).ToList();
			double x = relative ? position * lengths.Sum() : position;
			double start = 0;
			for (int i = 0; i < members1D.Count; i++)
			{
				double length = lengths[i];
				double end = start + length;
				bool last = i == members1D.Count - 1;
				if (last || (enableFirst ? x <= end + tolerance : x < end - tolerance))
				{
					memberLength = length;
					memberPosition = x - start;
					return members1D[i];
				}

				start = end;
			}

			return null;
		}
	}
}
