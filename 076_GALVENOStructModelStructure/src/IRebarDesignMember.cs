using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Holds the single-bar groups and stirrup sets of one member; both lists start empty and are
	/// exposed directly.
	/// </summary>
	[Guid("3b98dd9b-8b21-4dce-8ff7-0965e14e5a47")]
	public interface IRebarDesignMember : IModelItem
	{
		List<IRebarStirrups> Stirrups { get; }
	}
}
