/*
 * Decides which concrete section checks a one-dimensional member needs and queues one unstarted
 * task per check. The single override reads the setup's check flags, the member type, the project
 * code settings and the section kind. For each check that applies and has no stored result in the
 * section, it fetches the calculator from the calculator manager and wraps a call to
 * SingleCheckCalcTask. Tasks are only appended to the caller's list, so running and awaiting them
 * is left to the owner of that list; all of them share the same extreme, loads and result
 * providers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using GALVENO.Results.SteelCode.Ec3;
using GALVENO.Results.Ec2;

using GALVENO.Services;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Results.Checks;
using GALVENO.Results;
using GALVENO.ResultsWebProviders;
using GALVENO.ServiceTypes;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.MemberData.Steel;
using GALVENO.StructModel.Structure;
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Diagnostics;
using GALVENO.Services.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Inherits the whole calculation flow from CalculationControllerEc2 and changes only how
    /// per-section check tasks for 1D members are chosen.
    /// </summary>
    public class CalculationControllerBridgeLoadRatingEc2 : CalculationControllerEc2
    {

        /// <summary>
        /// Holds no state of its own; everything a check needs arrives through the parameters of
        /// AddCheckTasks1D.
        /// </summary>
        public CalculationControllerBridgeLoadRatingEc2()
        {
        }

        /// <summary>
        /// Appends to tasks and returns nothing. Each task is built with new Task, so it is created
        /// unstarted and does nothing until the caller starts it. Every check follows the same
        /// pattern: an enabling condition, then a lookup in sectRes by the GUID of the calculator
        /// type. A check whose result already exists in this section is skipped, so calling the
        /// method again for the same section does not queue it twice.
        /// </summary>
        protected override void AddCheckTasks1D(ICalculatorProvider calculatorManager, IResultInSectionCaseProvider resProvider, ISectionExtremeBase extreme, IProjectDataConcreteEc2 projectDataConcrete, IResultCheckBase resultCheckBase, List<Task> tasks, IResultInSectionProvider sectRes, object loadsInSection, IConcreteMemberDataEc2 memberData, ICalculationSetupEc2 calcSetup)
        {
            #region ColumnCheck
            // The column check is gated only by member type, not by any flag in calcSetup, so
            // every column gets it when its result is missing.
            if (memberData.MemberType == MemberType.Element1D_COLUMN)
			{
                if (sectRes.GetResultByCalculatorId(typeof(ColumnsEc2Overall).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(ColumnsEc2Overall));
                    // The lambda captures only this block's calculator variable, so each queued
                    // task runs the calculator fetched for its own check even though the blocks
                    // reuse the same name.
                    Task t9 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t9);
                }
            }

            #endregion ColumnCheck
            #region CheckULSResponse
            // The ULS response, diagram, shear, torsion and interaction checks below each depend
            // on their own setup flag alone, with no code or member-type condition.
            if (calcSetup.ULSresponse)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckResponseEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckResponseEC2));
                    Task t = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t);
                }
            }
            #endregion CheckULSResponse
            #region CheckULSDiagram
            if (calcSetup.ULSdiagram)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckDiagramEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckDiagramEC2));
                    Task t2 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t2);
                }
            }
            #endregion CheckULSDiagram
            #region CheckULSShear
            if (calcSetup.ULSShear)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckShearEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckShearEC2));
                    Task t3 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t3);
                }
            }
            #endregion CheckULSShear
            #region CheckULSTorsion
            if (calcSetup.ULSTorsion)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckTorsionEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckTorsionEC2));
                    Task t4 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t4);
                }
            }
            #endregion CheckULSTorsion
            #region CheckULSInteraction
            if (calcSetup.ULSInteraction)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckInteractionEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckInteractionEC2));
                    Task t5 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t5);
                }
            }
            #endregion CheckULSInteraction
            #region CheckFatigueResponse
            // Fatigue needs two switches: the flag in this calculation setup and the FatigueCheck
            // setting of the project's code-dependent data; turning off either one leaves fatigue
            // out.
            if (calcSetup.Fatigue)
            {
                if ((calculatorManager.ProjectData.CodeDependentData as IProjectDataEc).FatigueCheck)
                {
                    if (sectRes.GetResultByCalculatorId(typeof(CheckFatigueEC2).GUID) == null)
                    {
                        var calculator = calculatorManager.GetCalulator(typeof(CheckFatigueEC2));
                        Task t8 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                        tasks.Add(t8);
                    }
                }
            }
            #endregion CheckFatigueResponse

            #region CheckSLSCrake
            // Crack width and stress limitation depend only on their setup flags and the
            // missing-result test.
            if (calcSetup.SLScrack)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckCrackWidthEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckCrackWidthEC2));
                    Task t10 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t10);
                }
            }
            #endregion CheckSLSCrake
            #region CheckSLSStressLimitation
            if (calcSetup.SLSstressLimitation)
            {
                if (sectRes.GetResultByCalculatorId(typeof(CheckStressLimitationEC2).GUID) == null)
                {
                    var calculator = calculatorManager.GetCalulator(typeof(CheckStressLimitationEC2));
                    Task t11 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                    tasks.Add(t11);
                }
            }
            #endregion CheckSLSStressLimitation
            #region CheckSLSDeflections
            // Deflection is queued only when all of these hold: the setup flag is on, the project
            // is not set to EN 1992-2, no deflection result exists yet, the section is not staged,
            // and the member is a beam or a bridge girder. For example, a column or a staged
            // girder section gets no deflection task even with the flag on.
            if (calcSetup.SLSdeflections)
            {
                if (!projectDataConcrete.CodeEN1992_2)
                {
                    if (sectRes.GetResultByCalculatorId(typeof(SlsDeflectionCalcEC2).GUID) == null)
                    {
                        // This tests extreme.Section for IStagedSection, as the brittle-failure
                        // check below does.
                        if (extreme.Section is IStagedSection == false)
                        {
                            if (memberData.MemberType == MemberType.Element1D_BEAM || memberData.MemberType == MemberType.Element1D_BRIDGEGIRDER)
                            {

                            var calculator = calculatorManager.GetCalulator(typeof(SlsDeflectionCalcEC2));
                            Task t12 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                            tasks.Add(t12);
                            }
                        }
                    }
                }
            }
            #endregion CheckSLSDeflections
            #region CheckSLSBrittleFailure
            if (calcSetup.SLSBrittleFailure)
            {
                // This branch needs the opposite code and section conditions from the deflection
                // branch, EN 1992-2 and a staged section, so at most one of the two checks can be
                // queued for any one section.
                if (projectDataConcrete.CodeEN1992_2 && extreme.Section is IStagedSection)
                {
                    // Brittle failure is queued only when the section's reinforcement contains a
                    // tendon; a staged section without tendons gets no task.
                    if ((extreme as ISingleCheckSection).ReinfSection.ExistTendon())
                    {
                        if (sectRes.GetResultByCalculatorId(typeof(SLSBrittleFailureEc2_2).GUID) == null)
                        {
                            var calculator = calculatorManager.GetCalulator(typeof(SLSBrittleFailureEc2_2));
                            Task t13 = new Task(() => { SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, resultCheckBase); });
                            tasks.Add(t13);
                        }
                    }
                }
            }

            #endregion CheckSLSBrittleFailure
        }
    }
}
