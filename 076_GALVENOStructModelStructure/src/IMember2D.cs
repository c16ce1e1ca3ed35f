using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Represents physical member, while Structure is a model
	/// </summary>
	[Guid("ad20c179-71d7-49e7-8e32-85033a47234a")]
	public interface IMember2D : IModelItem
	{
		IList<IMember1D> Members1D { get; }
		IList<IElement2D> Elements2D { get; set; }
	}
}
