using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Member with fixed cross section from begining to end. One entire beam is divided into part,
	/// where each part is one SystemLength. System length has a fixed cross-section profile from the
	/// start to the end.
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
