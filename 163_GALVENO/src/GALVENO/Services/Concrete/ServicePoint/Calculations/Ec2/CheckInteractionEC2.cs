using GALVENO.BasicTypes;
using GALVENO.Common;
using CI.ConcCalculations;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.DataModel;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.Calculations;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Concrete;
using GALVENO.Services.Concrete; 
using System;
using System.Runtime.InteropServices;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Calculation of N-Mz-My interaction 
    /// </summary>
    [Guid("484cee2f-761f-3c94-a8f5-d593d90227c8")]
    public class CheckInteractionEC2 : CheckInteractionBaseEC2, ICheck 
    {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup">setup</param>
        /// <param name="projectDataConcrete">project data - especially function Concrete2Section is used</param>
        /// <param name="projectData">Project data metamodel</param>
        /// <param name="modelFactory">factory for creation of samantic model</param>
        public CheckInteractionEC2(
            IConcSetupECEN setup,
            IProjectDataConcreteEc2 projectDataConcrete,
            ProjectData.IProjectData projectData,
            IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        /// <summary>
        /// Calculation of many points at once - valid combinations
        /// </summary>
        /// <param name="calcInputParam">object representing ULS loads</param>
        /// <returns>result summary</returns>
        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {    
            // results
            IResultCheckBase res = CalculateAccMethod(calcInputParam);
            
            // The result is stored on the input only after the whole calculation has succeeded; if
            // a method throws, nothing is set.
            calcInputParam.SetResult(res);
             
            return res;
        }

        /// <summary>
        /// Calculation of many points at once
        /// </summary>
        /// <param name="calcInputParam">object representing ULS loads</param>
        /// <returns>result summary</returns>
        public IResultCheckBase CalculateAccMethod( ICalculationInputParam calcInputParam)
        {
            // results
            ResULSInteractionEC2 res = new ResULSInteractionEC2(typeof(CheckInteractionEC2).GUID);

            // Chosing and running method
            ConcreteCalculationMethod method = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam,ConcreteCalculationMethod.CalculationMethodNotSpecified);
            // The method is chosen from the member type of the input, because no method is forced
            // here and the selection gets the unspecified value.
            switch (method)
            {
                case ConcreteCalculationMethod.AccurateMethod:
                    Calculate1D(calcInputParam, res);
                    break;
                // The rectangle-only accurate method uses the same beam calculation as the general
                // accurate method, so both give the same kind of result.
                case ConcreteCalculationMethod.AccurateMethodRectangleOnly:
                    Calculate1D(calcInputParam, res);
                    break;
                // Shell members take the two-dimensional calculation, which writes into the same
                // result object as the beam path.
                case ConcreteCalculationMethod.AdvancedMethodOfCrossSecDesignShell:
                    Calculate2D(calcInputParam, res);
                    break;
                default:
                    // Any method other than the three handled above, including one left
                    // unspecified by the selection, ends the check with an exception and no result
                    // is stored.
                    throw new ArgumentNullException();
            }

            return res;
        }
    }
}
