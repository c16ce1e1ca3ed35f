/*
 * Runs the Eurocode 2 strut inclination check for one calculation point and hands back its result.
 * Calculate delegates to CalculateAccMethod and then stores the result on the input.
 * CalculateAccMethod picks a calculation method from the member type and passes a fresh result
 * object to the inherited Calculate1D, which fills it.
 */
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.Exceptions;
using GALVENO.Services.Concrete.Global.Averagin.ServiceTypes;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Common.ShearDesign;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.CommonTypes;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServiceTypes.Ec2;
using GALVENO.Services.Concrete.SetupTypes;
using GALVENO.Services.Concrete.SetupTypes.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Utilities;
using GALVENO.Services.Concrete.SectionModel;
using PrideZa.Diagnostics;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Calculation of the inclination of strut.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6E4226CB-3C61-49B4-86F3-1672BB947FC3")]
    public class CheckStrutAngleEC2 : CheckStrutAngleBaseEC2, ICheck
    {
        /// <summary>
        /// All dependencies go straight to the base class, which holds them for Calculate1D.
        /// </summary>
        public CheckStrutAngleEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete,
            IProjectData projectData, IReinforcedSectModelFactory modelFactory) :
           base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        public GALVENO.Results.Checks.IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            var result = CalculateAccMethod(calcInputParam);
            // The result is attached to the input before being returned, so later steps reading
            // the input see it.
            calcInputParam.SetResult(result);

            return result;
        }

        public GALVENO.Results.Checks.IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            // The result carries this class's Guid attribute value, tying it to this check type.
            var result = new ResStrutAngleEC2(typeof(CheckStrutAngleEC2).GUID);
            var buf = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam);
            
            switch (buf)
            {
                // Both 1D and 2D members go through the same Calculate1D path.
                case ConcreteCalculationMethod.Method1D:
                case ConcreteCalculationMethod.Method2D:
                    {
                        Calculate1D(calcInputParam, result);
                        break;
                    }
                // Any other method throws instead of returning a result.
                default:
                    throw new ArgumentNullException();
            }            
            return result;            
        }
    }
}
