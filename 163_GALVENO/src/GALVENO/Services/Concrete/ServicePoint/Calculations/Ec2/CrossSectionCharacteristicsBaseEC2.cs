/*
 * Holds the shared EC2 setup for cross-section characteristic checks and passes its dependencies
 * to CalculatorBaseEC2. Derived calculators call its long-term, short-term and advanced methods,
 * each with the caller's input parameters and one result object.
 */
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Concrete.Calculations;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public class CrossSectionCharacteristicsBaseEC2 : CalculatorBaseEC2
    {
    /// <summary>
    /// The same four dependencies are passed to the base and also used to build the ValidatorEC2,
    /// so both work from the same setup and project data.
    /// </summary>
    public CrossSectionCharacteristicsBaseEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData,
        IReinforcedSectModelFactory modelFactory)
          : base(setup, projectDataConcrete, projectData, modelFactory, new ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory)) 
            {}

    public void CalculationCrossSectionCharacteristicsAdvanced(ICalculationInputParam calcInputParam, ResCrossSectionCharacteristicsEC2 resultData)
    {
    }

    /// <summary>
    /// Called before the short-term method when both durations are requested, on the same result
    /// object.
    /// </summary>
    public void CalculationCrossSectionCharacteristicsLong(ICalculationInputParam calcInputParam, ResCrossSectionCharacteristicsEC2 resultData)
    {}

    public void CalculationCrossSectionCharacteristicsShort(ICalculationInputParam calcInputParam, ResCrossSectionCharacteristicsEC2 resultData)
    {}

    }
}
