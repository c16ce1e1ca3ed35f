/*
 * Runs the serviceability stiffness check for one calculation input. The calculation method is
 * chosen from the member type, and the matching base-class routine for 1D standard, 1D
 * stress-strain or 2D members is given a new stiffness result object. That object is then
 * finalized against the setup, and Calculate also stores the finished result on the input. The
 * second class only passes a load combination and its detailed results to its base.
 */
using System;
using GALVENO.Common;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Setup.Concrete.SIA;


namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// This class has methods for service points 
    /// </summary>
    [System.Runtime.InteropServices.Guid("C3876BDE-CF73-4635-818A-7CCEFD8F51AA")]
    public class CheckStiffnessesSIA : SLSStiffnessBaseSIA, ICheck
    {

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="projectDataConcrete"></param>
        /// <param name="projectData"></param>
        /// <param name="modelFactory"></param>
        public CheckStiffnessesSIA(IConcSetupSIA setup, GALVENO.Services.Concrete.SIA.IProjectDataConcreteSIA projectDataConcrete, GALVENO.ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The check calculation method.
        /// </summary>
        /// <param name="calcInputParam"> Input parameters of the calculation.</param>
        /// <returns>Results of the calculation.</returns>
        public GALVENO.Results.Checks.IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            GALVENO.Results.Checks.IResultCheckBase res = CalculateAccMethod(calcInputParam);

            // Stores the result on the input before returning, so code that reads results from the
            // input sees the same object the caller gets.
            calcInputParam.SetResult(res);

            return res;
        }

        public GALVENO.Results.Checks.IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            // The result is tagged with the GUID from this class's Guid attribute, which
            // identifies the check that produced it.
            ResSLSStiffnessSIA checkSLSStiffness =
                new ResSLSStiffnessSIA(typeof(CheckStiffnessesSIA).GUID);

            ResCalculatedListChecks sectionResults = ResultHelperSIA.GetAllSLSResultsInSection(calcInputParam);

            // The method comes from the member type carried by the input, so one check serves
            // beams and 2D members.
            ConcreteCalculationMethod atMethod =
                CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam);
            
            // Each branch gives the same result object to a base-class routine, and only one
            // branch runs per call.
            switch (atMethod)
            {
                case ConcreteCalculationMethod.bm1DStandard:
                    Calculate1DStandard(calcInputParam, checkSLSStiffness);
                    break;
                case ConcreteCalculationMethod.bm1DStressStrain:
                    Calculate1DStage(calcInputParam, checkSLSStiffness);
                    break;
                case ConcreteCalculationMethod.bm2D:
                    Calculate2D(calcInputParam, checkSLSStiffness);
                    break;
                default:
                    // Any method value other than these three ends the check with an exception and
                    // produces no result.
                    throw new ArgumentNullException();
            }
            // Returns whatever UpdateResults gives back for the setup and the StiffnessALS
            // combination, not the local object itself.
            return checkSLSStiffness.UpdateResults(MyConcSetupBase, NotInputCombination.StiffnessALS);
        }

        #endregion
    }

    /// <summary>
    /// Class for getting detailed results for a given load combination
    /// </summary>
    public class StiffnessOneCombinationTest : ResOneCombiBase
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="forces">Load combination</param>
        /// <param name="data">Detailed results</param>
        public StiffnessOneCombinationTest(InternalForce forces, ResOneCombiBase data)
            :
            base(forces, data)
        {
        }
        #endregion
    }
}
