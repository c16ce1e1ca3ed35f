using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// This class contains the definitions of rigid or spring supports on a beam (member).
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
