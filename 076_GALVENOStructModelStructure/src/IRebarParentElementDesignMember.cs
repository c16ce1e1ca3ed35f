using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Parent made of a chain of members taken from a design member; positions along it are relative
	/// to the summed length.
	/// </summary>
	[Guid("d57fc8bd-56a4-411a-8959-31f87c55902a")]
	public interface IRebarParentElementDesignMember : IRebarParentElementBase
	{
		IDesignMember GetDesignMember();
		IMember1D GetMember1D(int index);
		int Count { get; }
		IList<IMember1D> GetMember1DCollection();
		double GetMember1DLength(int index);
	}
}
