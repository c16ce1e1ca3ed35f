/*
 * Runs the SIA concrete ultimate limit state check for one calculation point. The method is chosen
 * from the member type, one of three calculation routines fills a shared result object, and
 * Calculate also stores that result on the input parameters before returning it. The result
 * carries this class's GUID to link it to this check type.
 */
using System;
using GALVENO.Common;
using GALVENO.Common.RS;
using GALVENO.ConcreteResults;
using GALVENO.ConcreteResultsSIA;
using GALVENO.ConcreteSetup;
using GALVENO.ConcreteSetup.SIA;
using GALVENO.DataModel;
using GALVENO.LicenseTypes;
using GALVENO.ProjectData;
using GALVENO.ProjectDataConcrete;
using GALVENO.ProjectDataConcrete.SIA;
using GALVENO.Results.Checks;
using GALVENO.Results.Concrete;
using GALVENO.ServiceTypes;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Setup.Concrete.SIA;
using PrideZa.Diagnostics;
using IDistributedResultMessageCollection = GALVENO.Results.Concrete.IDistributedResultMessageCollection;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>Class wrapping result for Concrete SIA ULS check.</summary>
    [System.Runtime.InteropServices.Guid("36AAF4FB-EEFC-4500-99D6-91109EE915EF")]
    public class ULSCheckResponseSIA : ULSCheckResponseBaseSIA, ICheck
    {
        /// <summary>
        /// All dependencies pass straight to the base class, and this class keeps no state of its
        /// own.
        /// </summary>
        public ULSCheckResponseSIA(IConcSetupSIA setup, IProjectDataConcreteSIA projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
          : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase checkResult = this.CalculateAccMethod(calcInputParam);
            // The result is stored only after the calculation returns, so an exception during
            // method selection or calculation leaves nothing set on the input.
            calcInputParam.SetResult(checkResult);
            return checkResult;
        }

        /// <summary>Performs a calculation of ULS using the method selected for the member type.</summary>
        /// <param name="calcInputParam">calculation input parameters</param>
        /// <returns>IResultCheckBase interface as a result of calculation</returns>
        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            // The GUID comes from the Guid attribute on this class.
            ResULSCheckResponseSIA results = new ResULSCheckResponseSIA(typeof(ULSCheckResponseSIA).GUID);

            // Automatic is passed as the default method, and the member type decides which
            // concrete method is returned.
            switch (CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, ConcreteCalculationMethod.Automatic))
            {
                case ConcreteCalculationMethod.Standard:
                    Calculate1DStandard(calcInputParam, results);
                    break;
                case ConcreteCalculationMethod.Stage:
                    Calculate1DStage(calcInputParam, results);
                    break;
                case ConcreteCalculationMethod.Accurate2D:
                    Calculate2D(calcInputParam, results);
                    break;
                // Any other returned method ends the check with an exception, so no partial result
                // is returned or stored.
                default:
                    throw new ArgumentNullException();
            }

            return results;
        }
    }
}
