/*
 * Produces a cross-section characteristics result for an EC2 calculation. The result is tagged
 * with this calculator's identity, and the calculation method chosen from the input decides which
 * duration methods of the base class run. Both duration methods write into the same result object,
 * which is then returned.
 */
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  public class StandardCrossSectionCharacteristicsEC2 : CrossSectionCharacteristicsBaseEC2, ICheck
  {
    public StandardCrossSectionCharacteristicsEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete,
     IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
    { }
    public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
    {
        ResCrossSectionCharacteristicsEC2 resultData = new ResCrossSectionCharacteristicsEC2();
        // The GUID of this class's type marks which calculator produced the result.
        resultData.CalculatorId = typeof(StandardCrossSectionCharacteristicsEC2).GUID;

        // default(ConcreteCalculationMethod) is the enum's zero value, passed as the second
        // argument to MethodSelection.
        switch (CalculationMethod.MethodSelection(calcInputParam, default(ConcreteCalculationMethod)))
        {
            case ConcreteCalculationMethod.AllDuration:
                // Long-term runs first and short-term second, both on one shared result object.
                CalculationCrossSectionCharacteristicsLong(calcInputParam, resultData);
                CalculationCrossSectionCharacteristicsShort(calcInputParam, resultData);
                return resultData;
            case ConcreteCalculationMethod.Short:
                // The short-term-only method computes only the short-term values.
                CalculationCrossSectionCharacteristicsShort(calcInputParam, resultData);
                return resultData;
            // Any other selected method throws instead of returning a result.
            default:
                throw new ArgumentNullException();
         }
     }
  }
}
