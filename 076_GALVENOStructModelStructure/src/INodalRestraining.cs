using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of NodalRestraining that its callers use through the interface.
	/// </summary>
	public interface INodalRestraining
	{
		bool YY { get; }
		bool ZZ { get; }
		bool YZ { get; }
		bool Ltb { get; }
		bool LtbUpperSide { get; set; }
		bool LtbBottomSide { get; set; }
		bool Mcr { get; }
	}
}
