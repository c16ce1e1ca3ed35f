/*
 * Runs the linear stress check through the helpers inherited from LinearStressBase. Calculate
 * delegates to CheckLinearStressInput and stores the result on the input parameter.
 * CalculateAccMethod picks a routine by the input's calculation method: the standard polynomial or
 * the extended parabola-rectangle one. That routine fills a new ResLinearStress, which is returned
 * after an update from the result template.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using System;
    using System.Runtime.InteropServices;

    using GALVENO.Concrete.Calculations;
    using GALVENO.ProjectData;
    using GALVENO.Results.Checks;
    using GALVENO.Services.Concrete;
    using GALVENO.Services.Concrete.ServicePoint.Results;
    using GALVENO.Services.Concrete.SectionModel;
    using GALVENO.Services.NonConformity;
    using GALVENO.Services.NonConformity.Concrete.Ec2;
    using GALVENO.Services.Setup;
    using GALVENO.Tolerances;

    /// <summary>
    /// This fixed GUID identifies the check, and CalculateAccMethod tags its result with it.
    /// </summary>
    [Guid("83FB4870-8EDE-486B-80CD-31069735E5B0")]
    public class CheckLinearStress : LinearStressBase, ICheck
    {
        public CheckLinearStress(ICalculationSetup setup, IProjectDataConcrete projectDataConcrete, IProjectData projectData,
             IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        { }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            var tempRes = CheckLinearStressInput(calcInputParam);
            // Only Calculate writes its result back to the input parameter; CalculateAccMethod
            // just returns it.
            calcInputParam.SetResult(tempRes);
            return tempRes;
        }

        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            var res = new ResLinearStress(typeof(CheckLinearStress).GUID);
            var method = calcInputParam.GetCalculationMethod(ConcreteCalculationMethod.Null);
            switch (method)
            {
                case ConcreteCalculationMethod.PolynomialsStandard:
                    CalculateStandardMethod(calcInputParam, res);
                    break;
                case ConcreteCalculationMethod.ParabolaRectangleExtended:
                    CalculateExtendedMethod(calcInputParam, res);
                    break;
                default:
                    // Any other method, including ConcreteCalculationMethod.Null, throws
                    // ArgumentNullException before any result is returned.
                    throw new ArgumentNullException();
            }

            // Merges the filled result with the inherited template, flagging no missing input
            // combination.
            return res.UpdateResults(GetResultTemplate(), NotInputCombination.Null);
        }
    }
}
