/*
 * Runs the SIA shear stress check for one calculation input. The member type chooses the
 * calculation method, and the inherited one-dimensional calculation fills a shear stress result
 * for hand methods. The result is stored on the input parameter and also returned to the caller.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Setup.Concrete.SIA;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
  /// <summary>
  ///  Calculation of shear stress SIA
  /// </summary>
  [Guid("79F08048-3B6D-4BB6-873A-1E40EBA63652")]
  public class CheckShearStressSIA : CheckShearStressBaseSIA, ICheck
  {
    public CheckShearStressSIA(
      IConcSetupSIA setup,
      IProjectDataConcreteSIA projectDataConcrete,
      IProjectData projectData,
      IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
    {

    }

    /// <summary>
    ///   Main method for calculate all shear stress check
    /// </summary>
    public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
    {
      // The calculation is split from storing, so CalculateAccMethod can give a result without
      // touching the input parameter.
      var resOut = CalculateAccMethod(calcInputParam);

      calcInputParam.SetResult(resOut);
      return resOut;
    }

    /// <summary>
    /// Calculate according to attributed CalculationMethod 
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
    {
      // The result is tagged with the Guid attribute of this class, so it can be traced back to
      // this check.
      ResShearStress res = new ResShearStress(typeof(CheckShearStressSIA).GUID);
      // calculation method depends on the member type
      ConcreteCalculationMethod calcMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam);
      switch (calcMethod)
      {
        // The 1D and 2D hand methods share the same path, and Calculate1D writes into res.
        case ConcreteCalculationMethod.ByHand1D:
        case ConcreteCalculationMethod.ByHand2D:
          Calculate1D(calcInputParam, res);
          break;
        // For the 3D hand method, res is returned as it was constructed, with nothing calculated.
        case ConcreteCalculationMethod.ByHand3D:
          break;
        // Any other method value ends the check with an exception, and no result is returned.
        default:
          throw new ArgumentNullException();
      }
         
      return res;
    }
  }
}
