using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarBaseGroup that its callers use through the interface.
	/// </summary>
	public interface IRebarBaseGroup
	{
		bool IsActive { get; set; }
		IList<IRebarSingle> Rebars { get; }
		int Id { get; set; }
		int DesignMemberId { get; }
		string Name { get; set; }
		bool Imported { get; set; }
	}
}
