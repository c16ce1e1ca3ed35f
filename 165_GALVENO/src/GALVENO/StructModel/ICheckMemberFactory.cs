using GALVENO.Services.Common;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Creates the items of check members.
	/// </summary>
	public interface ICheckMemberFactory
	{
		IReinforcementType1D CreateReinforcementType1D();
	}
}
