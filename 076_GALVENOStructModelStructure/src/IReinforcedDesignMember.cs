using System.Runtime.InteropServices;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Reinforcement of a design member: reinforced sections per element or per span, and longitudinal
	/// and stirrup groups keyed by id.
	/// </summary>
	[Guid("ac570a8c-c942-452e-8c1d-6c33b501e5c1")]
	public interface IReinforcedDesignMember : IModelItem
	{
		IDesignMember DesignMember { get; set; }
		IDesignMemberReinforcedSectionBase AddReinforcedSection(IElement1D element, IModelItem reinforcedSection, int? spanIndex);
	}
}
