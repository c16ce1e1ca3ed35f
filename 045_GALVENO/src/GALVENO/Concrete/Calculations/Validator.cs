using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete;

namespace GALVENO.Concrete.Calculations
{
	/// <summary>
	/// Input of one concrete check: the section, its loads and member data.
	/// </summary>
	public interface ICalculationInputParam
	{
	}

	/// <summary>
	/// Validator of the input of a concrete check: the cross-section, the stage inputs and the
	/// section model, and (as a combination validator) the missing load combinations.
	/// </summary>
	public abstract class Validator : CombinationValidator
	{
		/// <summary>
		/// Validates the standard cross-section and adds its non-conformities to the section.
		/// </summary>
		public abstract NonConformitySeverity ValidateStandardCrossSection(ICalculationInputParam calcInputParam,
			IHistoryComponentInitial initials, NonConformityInSection nonConformityInSection);

		/// <summary>
		/// Validates the inputs of the stages and adds the messages to the section.
		/// </summary>
		public abstract void ValidateStageInputsAndAddMessages(ICalculationInputParam calculationInputParam,
			NonConformityInSection nonConformityInSection);

		/// <summary>
		/// Tells whether the reinforced section model may be calculated.
		/// </summary>
		public abstract bool ValidateReinforcedSectModel(IConcSetup setup, ICalculationInputParam calcInputParam,
			IReinforcedSectModel reinforcedSectModel, INonConformityInSection nonConformityInSection);
	}
}
