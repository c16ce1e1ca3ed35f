using System.Runtime.InteropServices;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of ReinforcedDesignMember that its callers use through the interface.
	/// </summary>
	[Guid("ac570a8c-c942-452e-8c1d-6c33b501e5c1")]
	public interface IReinforcedDesignMember : IModelItem
	{
		IDesignMember DesignMember { get; set; }
		IDesignMemberReinforcedSectionBase AddReinforcedSection(IElement1D element, IModelItem reinforcedSection, int? spanIndex);
	}
}
