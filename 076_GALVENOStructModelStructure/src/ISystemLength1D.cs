using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of SystemLength1D that its callers use through the interface.
	/// </summary>
	[Guid("76720986-7ed3-46b3-818e-5e5e74f004c5")]
	public interface ISystemLength1D : IModelItem
	{
		TypeOfInputBuckling TypeOfInputBucklingZZUpperSide { get; }
		TypeOfInputBuckling TypeOfInputBucklingYZ { get; }
		IList<MemberInSystemLength> Members { get; }
		IList<IMember1D> Members1D { get; }
		IList<ISystemLengthPart> Parts { get; }
		IList<INodeOnSystemLength> Nodes { get; }
	}
}
