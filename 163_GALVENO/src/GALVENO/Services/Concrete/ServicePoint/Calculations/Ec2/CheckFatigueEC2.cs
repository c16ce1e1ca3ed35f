/*
 * Runs the Eurocode 2 fatigue check for a reinforced concrete member. CheckFatigueEC2 creates an
 * empty ResFatigueEC2 result and reads the concrete calculation method for the member. It then
 * hands the result to a fatigue calculator chosen by the national annex code in the setup, which
 * fills it in for 1D standard, 1D stagewise or 2D analysis. The German calculator differs from the
 * base one only in how it combines the ni1 coefficient of two shear results.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Discretization;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.ULSEC2.Fatigue;
using System;
using System.Linq;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Fatigue calculator used for the German annex; everything except the ni1 coefficient comes
    /// from the base calculator.
    /// </summary>
    public class CheckFatigueBaseEC2_German : CheckFatigueBaseEC2
    {
        public CheckFatigueBaseEC2_German(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }
        protected override double Ni1Coeffcieient(ResULSShearOneCombiEC2 resultFirstShear, ResULSShearOneCombiEC2 resultSecondShear)
        {
            // Keeps the larger ni1 of the two shear combinations, so ni1 values of 0.6 and 0.8
            // give 0.8.
            return Math.Max(resultFirstShear.ni1, resultSecondShear.ni1);
        }
    }

    /// <summary>
    /// Calculation of ultimate limit state - Fatigue
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("849CF9E2-A23C-4479-85AF-74A0937F6973")]
    public class CheckFatigueEC2 : CalculatorBaseEC2, ICheck
    {
        #region Constructor

        /// <summary>
        /// Constructor of class.
        /// </summary>
        /// <param name="setup">Common calculation setup</param>
        /// <param name="projectDataConcrete">Concrete project data</param>
        /// <param name="projectData">General Project Data</param>
        /// <param name="modelFactory">Cross sectin model factory</param>
        public CheckFatigueEC2(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, 
            ProjectData.IProjectData projectData, IReinforcedSectModelFactory modelFactory):
            base(setup, projectDataConcrete, projectData, modelFactory, 
                new ValidatorEc2Fatigue(setup, projectDataConcrete, projectData, modelFactory))
        {

        }


        #endregion
        #region Methods
        /// <summary>
        /// Builds a new calculator on every call from the current setup and project data, so each
        /// dispatch in CalculateAccMethod uses a fresh instance.
        /// </summary>
        private CheckFatigueBaseEC2 getCalculationClass()
        {
            CheckFatigueBaseEC2 retval = null;
            // Only the listed annex codes get an annex-specific calculation; every other
            // annex, including unknown ones, falls back to the base fatigue check.
            switch (MySetup.AnnexCode)
            {
                case NationalAnnexCode.en1992_3_e:
                case NationalAnnexCode.en1992_3_3e:
                    retval = new CheckFatigueBaseEC2_AnnexNEN(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);                    
                    break;
                case NationalAnnexCode.Germany:
                    retval = new CheckFatigueBaseEC2_German(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    break;
                default:
                    retval = new CheckFatigueBaseEC2(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Calculate ultimate limit state - Fatigue
        /// </summary>
        /// <param name="calcInputParam">Calcualtion input parameters</param>
        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase retval = CalculateAccMethod(calcInputParam);
            // Stores the result on the input parameters before returning it, so the caller and the
            // input parameters refer to the same result object.
            calcInputParam.SetResult(retval);
            return retval;
        }
        /// <summary>
        /// Calculate ultimate limit state - Fatigue
        /// </summary>
        /// <param name="calcInputParam">Calcualtion input parameters</param>
        public IResultCheckBase CalculateAccMethod(GALVENO.Services.Concrete.ICalculationInputParam calcInputParam)
        {
            // The GUID comes from the GuidAttribute on CheckFatigueEC2 and is passed to the result
            // to identify this check.
            Guid myGUID = typeof(CheckFatigueEC2).GUID;
            // Stays false unless the project enables the fatigue annex flag and the concrete code
            // type is EN1992_1_1_2004; only then does the result get true.
            bool isUsedTxt = false;
            if ((MyProjectData.CodeDependentData as ProjectData.IProjectDataEc).FatigueAnnexNN)
            {
                isUsedTxt = (MyProjectDataConcreteBase as GALVENO.Services.Concrete.Ec2.IProjectDataConcreteEc2).CodeType == GALVENO.Services.Setup.Concrete.Ec2.EC2CodeType.EN1992_1_1_2004;
            }

            ResFatigueEC2 results = new ResFatigueEC2(myGUID, MySetup.AnnexCode, isUsedTxt);
            // The result takes its limit check value from the concrete setup, so the setup must
            // implement IConcSetup.
            results.LimitCheckValue = (MySetup as GALVENO.Services.Setup.Concrete.IConcSetup).LimitCheckValue;
            // The member type decides which of the three supported calculation methods runs.
            ConcreteCalculationMethod method = CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam, default(ConcreteCalculationMethod));
            switch (method)
            {
                case ConcreteCalculationMethod.Standard1D:
                    // Each branch calls one calculator method that fills the same results object
                    // in place.
                    getCalculationClass().Calculate1DStandard(calcInputParam, results);
                    break;
                case ConcreteCalculationMethod.Stagewise1D:
                    getCalculationClass().Calculate1DStage(calcInputParam, results);
                    break;
                case ConcreteCalculationMethod.Standard2D:
                    getCalculationClass().Calculate2D(calcInputParam, results);
                    break;
                // Any method other than the three handled ones throws, and no result is returned.
                default:
                    throw new ArgumentNullException();
            }
            // The value returned is whatever UpdateResults produces from the filled results, using
            // the setup and a default NotInputCombination.
            return results.UpdateResults(MySetup, default(NotInputCombination));
        }

        #endregion
    }
}
