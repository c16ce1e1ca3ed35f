using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A concrete wall made of 2D members.
	/// </summary>
	[Guid("e0a1678f-d17f-4292-be69-e4b9ae19734e")]
	public interface IConcreteWall : IModelItem
	{
		IList<IMember2D> Members { get; }
	}
}
