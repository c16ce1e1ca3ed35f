/*
 * Validates a reinforced concrete cross-section and turns the findings into a check result.
 * Calculate delegates to CalculateAccMethod and then stores the result on the input parameter, so
 * its caller gets the result both returned and attached. CalculateAccMethod collects
 * non-conformities in a ValidatorMessages tagged with this class's GUID. It then converts them
 * into the returned result through UpdateResults, using the setup.
 */
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Setup.Concrete.Ec2;
using System;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  /// <summary>
  /// This GUID is read back through typeof(SectionValidatorEC2).GUID when ValidatorMessages is
  /// created, so changing it changes the identifier attached to every result.
  /// </summary>
  [Guid("57AB71B1-7065-4ADA-8693-75B5FE815BD8")]
  public class SectionValidatorEC2 : CalculatorBaseEC2, ICheck
  {
    public SectionValidatorEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, Concrete.SectionModel.IReinforcedSectModelFactory modelFactory) :
      base(setup, projectDataConcrete, projectData, modelFactory, new GALVENO.Concrete.Calculations.ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
    {
    }

    public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
    {
      var conc = CalculateAccMethod(calcInputParam);
      // Attaching the result here gives Calculate a side effect on calcInputParam that calling
      // CalculateAccMethod directly does not have.
      calcInputParam.SetResult(conc);
      return conc;
    }

    public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
    {
      ValidatorMessages validatorMessages = new ValidatorMessages(typeof(SectionValidatorEC2).GUID);

      validatorMessages.LimitCheckValue = this.MySetup.LimitCheckValue;
      // Each of the three supported methods runs the same cross-section validation, which writes
      // findings into the section non-conformity object; any other method throws before results
      // are built.
      switch (CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.AccordingToSelectedMember))
      {
        case ConcreteCalculationMethod.DesignReportWithoutFormula:
            MyValidator.ValidateStandardCrossSection(calcInputParam, null, validatorMessages.NonConformityInSection as GALVENO.Services.NonConformity.NonConformityInSection);
          break;
        case ConcreteCalculationMethod.Detailed:
          var res = this.MyValidator.ValidateStandardCrossSection(calcInputParam, null, validatorMessages.NonConformityInSection as GALVENO.Services.NonConformity.NonConformityInSection);
          break;
        case ConcreteCalculationMethod.LimitState:
          var val = this.MyValidator.ValidateStandardCrossSection(calcInputParam, null, validatorMessages.NonConformityInSection as GALVENO.Services.NonConformity.NonConformityInSection);

          break;
        default:
          throw new ArgumentNullException();
      }

      return validatorMessages.UpdateResults(this.MySetup, NotInputCombination.Undefined);
    }
  }
}
