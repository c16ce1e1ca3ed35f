/*
 * Runs the Eurocode 2 diagram capacity check. Calculate creates an empty diagram-capacity result
 * tagged with this class's GUID and asks the calculation-method selector which method fits the
 * input's member type. It then passes the input and the result to the matching inherited routine,
 * which fills the result. The filled result is stored on the input parameter and returned.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicesCommon.CalculationMethod;
using GALVENO.Services.Concrete.ServicesCommon.Transfers;
using GALVENO.Services.Setup.Concrete.Ec2;
using PrideZa.Diagnostics;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Check diagram EN
    /// </summary>
    [Guid("B01C80ED-9C9A-477E-B77B-5254AF26A721")]
    [ComVisible(true)]
    public class CheckDiagramEC2 : CheckDiagramBaseEC2, ICheck
    {
        #region constructor

        /// <summary>
        ///  constructor check diagram EN
        /// </summary>
        /// <param name="setup">setup project</param>
        /// <param name="projectDataConcrete">data of concrete design project</param>        
        public CheckDiagramEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory) 
            : base(setup, projectDataConcrete, projectData, modelFactory)
        { }
        #endregion

        /// <summary>
        /// Calculate
        /// </summary>
        /// <param name="calcInputParam">Calculate input param</param>
        /// <returns>ResULSDiagramCapacityEC2</returns>
        public GALVENO.Results.Checks.IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            // The result carries the value of this class's Guid attribute, so it can be matched
            // back to this check.
            ResULSDiagramCapacityEC2 results = new ResULSDiagramCapacityEC2(typeof(CheckDiagramEC2).GUID);

            // Every branch receives the same results object, which the chosen inherited routine
            // fills in place.
            switch (CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam))
            {
                case Results.ConcreteCalculationMethod.Calculation1DStandard:
                    { this.Calculate1DStandard(calcInputParam, results); break; }
                case Results.ConcreteCalculationMethod.Calculation1DStage:
                    { this.Calculate1DStage(calcInputParam, results); break; }
                case Results.ConcreteCalculationMethod.Calculation2D:
                    { this.Calculate2D(calcInputParam, results); break; }
                // Any other method value throws here, before a result is stored on the input.
                default:
                    { throw new ArgumentNullException(); }
            }
            // The result is attached to the input parameter as well as returned to the caller.
            calcInputParam.SetResult(results);
            return results;
        }
    }
}
