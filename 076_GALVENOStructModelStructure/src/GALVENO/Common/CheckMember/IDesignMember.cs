using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.Common.CheckMember
{
	/// <summary>
	/// A design member: the chain of members (1D members of the structure) designed as one, with
	/// its total length.
	/// </summary>
	[Guid("e4f25cc4-3c61-4f70-aff9-8d7b1cf69167")]
	public interface IDesignMember : IModelItem, IMemberAttributes
	{
		IList<IModelItem> Members { get; }
		double Length { get; }

		/// <summary>
		/// The member at a position along the design member; memberLength and memberPosition
		/// receive the length of that member and the position on it.
		/// </summary>
		IMember1D GetMember1D(double position, bool relative, bool enableFirst, ref double memberLength, ref double memberPosition, double tolerance = 1e-10);

		/// <summary>
		/// Adds a member to the design member; false when it holds it already.
		/// </summary>
		bool AddMember(IMember1D member, IContainerStorage containerStorage);
	}
}
