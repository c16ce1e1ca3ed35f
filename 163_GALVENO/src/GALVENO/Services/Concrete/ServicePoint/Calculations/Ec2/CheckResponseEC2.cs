/*
 * Runs the EC2 response check for one calculation input by creating a default response result
 * tagged with this class's GUID and the setup's annex code. It picks a calculation method for the
 * input and hands the result to an annex-specific calculator to fill. The filled result is then
 * updated against the setup. Calculate also stores that result on the input before returning it.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  using GALVENO.Results.Checks;
  using GALVENO.Services.Concrete;
  using GALVENO.Services.Concrete.Ec2;
  using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
  using GALVENO.Services.Concrete.SectionModel;
  using GALVENO.Services.Setup.Concrete.Ec2;
  using System;
  using System.Runtime.InteropServices;
  using IProjectData = GALVENO.ProjectData.IProjectData;

  /// <summary>
  /// EC2 response.
  /// </summary>
  [Guid("5DEB34E1-A6F5-411F-81AA-FED28FC1E884")]
  public class CheckResponseEC2 : CalculatorBaseEC2, ICheck
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CheckResponseEC2" /> class.
    /// </summary>
    /// <param name="setup">The setup.</param>
    /// <param name="projectDataConcrete">The project data concrete.</param>
    /// <param name="projectData">The project data.</param>
    /// <param name="modelFactory">The model factory.</param>
    public CheckResponseEC2(
      IConcSetupECEN setup,
      IProjectDataConcreteEc2 projectDataConcrete,
      IProjectData projectData,
      IReinforcedSectModelFactory modelFactory)
      : base(setup, projectDataConcrete, projectData, modelFactory, new GALVENO.Concrete.Calculations.ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
    {
    }

    #region ICheck Members

    /// <summary>
    /// Builds a new calculator on every read: the NEN-annex variant when the setup's annex code is
    /// NEN, the general EC2 one otherwise. Each switch branch reads it once, so each calculation
    /// gets its own instance.
    /// </summary>
    private CheckResponseBaseEC2 chResponse
    {
      get
      {
        if (this.MySetup.AnnexCode == GALVENO.Services.Setup.NationalAnnexCode.NEN)
        {
          return new CheckResponseBaseEC2_AnnexNEN(this.MySetup, this.MyProjectDataConcrete, this.MyProjectData, ModelFactory);
        }
        else
        {
          return new CheckResponseBaseEC2(this.MySetup, this.MyProjectDataConcrete, this.MyProjectData, ModelFactory);
        }
      }
    }

    /// <summary>
    /// Calculates response.
    /// </summary>
    /// <param name="calcInputParam">The calculation input parameter.</param>
    public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
    {
      IResultCheckBase RESshearResponse = CalculateAccMethod(calcInputParam);
      // The result is stored on the input parameter as well as returned, so code holding only the
      // input can reach it.
      calcInputParam.SetResult(RESshearResponse);

      return RESshearResponse;
    }

    /// <summary>
    /// Calculates response.
    /// </summary>
    public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
    {
      // default results
      ResULSResponseEC2 RESshearResponse = new ResULSResponseEC2(typeof(CheckResponseEC2).GUID, this.MySetup.AnnexCode);
      // The method comes from CalculationMethod, given the input and Specified; every branch fills
      // the same default result object in place.
      switch (CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, GALVENO.Services.Concrete.ServicePoint.Results.ConcreteCalculationMethod.Specified))
      {
        case GALVENO.Services.Concrete.ServicePoint.Results.ConcreteCalculationMethod.Calc1DStandard: // Standard calculation
          this.chResponse.Calculate1DStandard(calcInputParam, RESshearResponse);
          break;
        case GALVENO.Services.Concrete.ServicePoint.Results.ConcreteCalculationMethod.Calc1DStage: // Stressstrain calculation
          this.chResponse.Calculate1DStage(calcInputParam, RESshearResponse);
          break;
        case GALVENO.Services.Concrete.ServicePoint.Results.ConcreteCalculationMethod.Calc2D: // 2D rectangular calculation
          this.chResponse.Calculate2D(calcInputParam, RESshearResponse);
          break;
        // Any method other than the three handled ones ends the check with an exception, so no
        // result is produced or stored.
        default:
          throw new ArgumentNullException();
      }
      // Callers receive what UpdateResults returns for the current setup, not the raw filled
      // object.
      return RESshearResponse.UpdateResults(this.MySetup);
    }

    #endregion ICheck Members
  }
}
