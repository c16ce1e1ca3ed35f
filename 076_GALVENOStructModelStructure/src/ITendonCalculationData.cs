using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// What the losses calculation reads from a tendon: friction, anchorage set, stressing
	/// procedure and the stresses applied during stressing.
	/// </summary>
	public interface ITendonCalculationData : ITendon
	{
		double FrictionCoefficient { get; set; }
		double UnintendedAngularChangePerUnit { get; set; }
		TendonIndication Indication { get; set; }
		IStressingProcedureType StressingProcedure { get; set; }
		double DurationOfShortTermRelaxation { get; set; }
		double AnchorageSetBegin { get; set; }
		double AnchorageSetEnd { get; set; }
		double StressDuringCorrectingBegin { get; set; }
		double StressDuringCorrectingEnd { get; set; }
		double DurationOfKeepingStress { get; set; }
		double InitialStressBegin { get; set; }
		double InitialStressEnd { get; set; }
		double MaxAnchorageStress { get; }
	}
}
