/*
 * Runs the SIA crack-width serviceability check for one section point and returns its result.
 * Calculate calls CalculateAccMethod and then stores the returned result on the input parameter.
 * CalculateAccMethod refreshes the cross-section state, picks a calculation method from the member
 * type, and sends one ResSLSCrackWidthSIA through inherited routines that fill it. The filled
 * result is finalized against MySetup before it is returned.
 */
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.SIA;
using GALVENO.Services.Concrete.SIA.Member.Compressive;
using GALVENO.Services.Concrete.SIA.ObjectGenerator;
using GALVENO.Services.Concrete.SIA.Setup;
using GALVENO.Services.Concrete.SIA.UserInput;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Stress;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Stress.FiberMethod;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.TransferDataToCalc;
using GALVENO.Services.Setup.Concrete.SIA;
using System;
using System.Runtime.InteropServices;
using static GALVENO.Services.Concrete.ServicePoint.Results.Cracking.CrackingCalcGeneralInput;
using static GALVENO.Services.Concrete.ServicePoint.Results.Cracking.ResultCrackWidth;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.Serialize;
using GALVENO.Services.Concrete.Services;
using GALVENO.Services.Concrete.SIA.Result;
using GALVENO.Services.Concrete.SIA.Member;
using GALVENO.Services.Concrete.ServicePoint.Dimensioning;
using GALVENO.Services.Concrete.SIA.Member.Reinforcement;
using GALVENO.BasicTypes;
using System.Runtime.CompilerServices;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// The GUID in this attribute is read back through typeof(CheckCrackWidthSIA).GUID to tag every
    /// result this check creates.
    /// </summary>
    [Guid("4D5DA3AE-873A-48D4-A65F-38A7BCDABB62")]
    public class CheckCrackWidthSIA : SLSCrackWidthCalcBaseSIA, ICheck
    {
        public CheckCrackWidthSIA(IConcSetupSIA setup, IProjectDataConcreteSIA projectDataConcrete, ProjectData.IProjectData projectData, SectionModel.IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            // The result is computed first and only then attached to the input, so the input holds
            // exactly the object returned to the caller.
            IResultCheckBase results = CalculateAccMethod(calcInputParam);
            calcInputParam.SetResult(results);
            return results;
        }

        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            // The cross-section state is refreshed before any crack-width routine reads it.
            calcInputParam.UpdateStateOfCrossSection();

            ResSLSCrackWidthSIA result = new ResSLSCrackWidthSIA(typeof(CheckCrackWidthSIA).GUID);
            // The method depends on the member type of the input; the default enum value is passed
            // as the second argument.
            ConcreteCalculationMethod calculationMethod = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam,
                default(ConcreteCalculationMethod));
            switch (calculationMethod)
            {
                case ConcreteCalculationMethod.Method_1:
                    {
                        // Short-term and long-term basic combinations write into the same result
                        // object, short-term first.
                        CalculationCrackWidthOneCombinationBasicShort(calcInputParam, result);
                        CalculationCrackWidthOneCombinationBasicLong(calcInputParam, result);
                        break;
                    }
                case ConcreteCalculationMethod.Method_1p2:
                    {
                        Calculate1DStage(calcInputParam, result);
                        break;
                    }
                case ConcreteCalculationMethod.Method_2:
                    {
                        CalculationCrackWidthBasicPlate(calcInputParam, result);
                        break;
                    }

                // Any other method value ends the check with an exception, so nothing is stored on
                // the input by Calculate.
                default: throw new ArgumentNullException();
            }
            
            // The caller gets the value returned by UpdateResults, not the local result object
            // itself.
            return result.UpdateResults(MySetup);
        }
    }

}
