/*
 * Validator for the linear stress check that raises no findings. ValidateStandardCrossSection
 * reports NonConformitySeverity.None. The stage-input and combination-message hooks add no
 * messages, and ValidateReinforcedSectModel accepts any model.
 */
using GALVENO.Concrete.Calculations;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete;
using GALVENO.ProjectData;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{

    /// <summary>
    /// Class checks linear stress condition 
    /// </summary>
    public class LinearStressValidator : GALVENO.Concrete.Calculations.Validator
    {
        /// <summary>
        /// Takes the same dependencies as CheckLinearStress but keeps none of them, so instances
        /// hold no state.
        /// </summary>
        public LinearStressValidator( ICalculationSetup setup, IProjectDataConcrete projectDataConcrete, IProjectData projectData,
            IReinforcedSectModelFactory modelFactory)
        { }

        /// <summary>
        /// Returns None for every input and leaves the non-conformity list untouched.
        /// </summary>
        public override NonConformitySeverity ValidateStandardCrossSection(ICalculationInputParam calcInputParam, 
            IHistoryComponentInitial initials,
            GALVENO.Services.NonConformity.NonConformityInSection nonConformityInSection)
        {
            return NonConformitySeverity.None;
        }

        public override void ValidateStageInputsAndAddMessages( ICalculationInputParam calculationInputParam, NonConformityInSection nonConformityInSection)
        {
        }

        protected override void AddMessage(ResOneCombiBase data, NotInputCombination testNullCombination,
            ICalculationSetup setup)
        {
        }

        /// <summary>
        /// Returns true without reading the setup, input, model or non-conformity list.
        /// </summary>
        public override bool ValidateReinforcedSectModel(IConcSetup setup, ICalculationInputParam calcInputParam, IReinforcedSectModel reinforcedSectModel,
            INonConformityInSection nonConformityInSection)
        {
            return true;
        }
    }
}
