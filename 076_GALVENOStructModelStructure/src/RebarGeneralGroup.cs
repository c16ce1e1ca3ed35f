/*
 * Concrete rebar group that adds no state to RebarBaseGroup; Clone returns the base copy cast to
 * this type.
 */
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	public class RebarGeneralGroup : RebarBaseGroup, IRebarGeneralGroup
	{
    public RebarGeneralGroup(IReinforcedDesignMember parent) : base(parent)
    {
    }

    public override object Clone()
		{
			return base.Clone() as RebarGeneralGroup;
		}
	}
}
