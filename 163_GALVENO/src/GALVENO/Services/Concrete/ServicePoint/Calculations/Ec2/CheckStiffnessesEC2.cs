/*
 * Runs the Eurocode 2 serviceability stiffness check for one section and stores the outcome on the
 * calculation input. Calculate delegates to CalculateAccMethod, which creates an empty stiffness
 * result tagged with this class's GUID. It then picks a calculation method from the member type
 * and lets the matching base-class routine fill that result. Finally it finalises the result
 * through the setup.
 */
using GALVENO.Analysis;
using CI.BasicData;
using CI.ConcCalculations;
using CI.ConcCalculationsEC2NationalAnnex;
using CI.MaterialConcrete;
using GALVENO.ProjectData;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Crack;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.MemberData.Concrete.Ec2.ConcreteTimeDependent;
using GALVENO.Services.Setup.Concrete.Ec2;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    [Guid("6B3B7789-25E3-4F41-8E03-96A1C05C45EC")]
    public class CheckStiffnessesEC2 : SLSStiffnessBaseEC2, ICheck
    {
        #region constructor

        public CheckStiffnessesEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        #endregion

        #region  Method

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase result = CalculateAccMethod(calcInputParam);
            // The result is attached to the input only after it has been fully computed and
            // updated, so the input never holds a partial result.
            calcInputParam.SetResult(result);
            return result;
        }

        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            ResSLSStiffnessEC2 result = new ResSLSStiffnessEC2(typeof(CheckStiffnessesEC2).GUID);
            ResCalculatedListChecks resListChecks = ResultHelperEC2.GetAllSLSResultsInSection(calcInputParam);

            // The method depends on the member type. The default enum value is the fallback
            // argument passed to the selector.
            ConcreteCalculationMethod method = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, default(ConcreteCalculationMethod));
            switch (method)
            {
                case ConcreteCalculationMethod.Method1DStandard:
                    Calculate1DStandard(calcInputParam, result);
                    break;
                case ConcreteCalculationMethod.Method1DStage:
                    Calculate1DStage(calcInputParam, result);
                    break;
                case ConcreteCalculationMethod.Method2DQuadCss:
                    Calculate2D(calcInputParam, result);
                    break;
                // Any method other than standard 1D, staged 1D or 2D quad ends the check with an
                // exception, and no result is returned.
                default:
                    throw new System.ArgumentNullException();
            }

            // The value returned is whatever UpdateResults yields for the current setup, with
            // missing input combinations reported as errors.
            return result.UpdateResults(MySetup, NotInputCombination.Error);

        }

        #endregion
    }
}
