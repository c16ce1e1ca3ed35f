using GALVENO.Analysis;

namespace GALVENO.Results.Checks
{
	/// <summary>
	/// Result of a check at one position of a member.
	/// </summary>
	public interface IResultCheckBasePosition : IResultCheckBase
	{
		double PositionOnTheMember { get; set; }

		int IndexOfPositionOnMember { get; set; }

		int IndexOfUsedLoadCombination { get; set; }

		IInternalForce InternalForcesUsedForCheck { get; set; }
	}
}
