/*
 * Runs the Eurocode 2 crack-width serviceability check for one section and returns its result. A
 * calculator is picked by the setup's national annex, and a calculation method is picked from the
 * member type. That calculator then fills a ResSLSCrackWidthEC2 with a 1D, staged 1D or 2D
 * calculation. The calculator first receives every SLS result already stored for the section. A
 * small result type at the end pairs one combination's forces and data with a crack-width
 * calculation type.
 */
using System;
using System.Runtime.InteropServices;

using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Results.Checks;

using Ci = GALVENO;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// typeof(CheckCrackWidthEC2).GUID reads this attribute, and CalculateAccMethod stamps that
    /// value on every result it creates, so changing it changes how results of this check are
    /// identified.
    /// </summary>
    [Guid("BDE31E93-614F-4BBA-935E-24B42CF02864")]
    public class CheckCrackWidthEC2 : CalculatorBaseEC2, ICheck
    {
        /// <summary>
        /// A ValidatorEC2 built from the same setup, project data and model factory is handed to
        /// the base class along with them.
        /// </summary>
        public CheckCrackWidthEC2(Services.Setup.Concrete.Ec2.IConcSetupECEN setup,
            Services.Concrete.Ec2.IProjectDataConcreteEc2 projectDataConcrete, Ci.ProjectData.IProjectData projectData,
            IReinforcedSectModelFactory modelFactory)
            : base(setup, projectDataConcrete, projectData, modelFactory, new Ci.Concrete.Calculations.ValidatorEC2(setup, projectDataConcrete, projectData, modelFactory))
        { }

        /// <summary>
        /// Returns a new calculator on each call, with ResultsInSection already set from the given
        /// list, so callers can run it straight away.
        /// </summary>
        private SLSCrackWidthCalcBaseEC2 GetSLSCrackWidthCalcBaseEC2(ResCalculatedListChecks resCombiListInSection)
        {
            SLSCrackWidthCalcBaseEC2 crackWidthCalculation = null;

            // Each listed annex gets its own calculator subclass. Any other annex code, including
            // one added to the enum later, falls back to the base SLSCrackWidthCalcBaseEC2.
            switch (MySetup.AnnexCode)
            {
                case Services.Setup.NationalAnnexCode.AnnexSK:
                    crackWidthCalculation = new SLSCrackWidthCalcBaseEC2_AnnexSK(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    crackWidthCalculation.ResultsInSection = resCombiListInSection;
                    break;
                case Services.Setup.NationalAnnexCode.AnnexCZ:
                    crackWidthCalculation = new SLSCrackWidthCalcBaseEC2_AnnexCZ(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    crackWidthCalculation.ResultsInSection = resCombiListInSection;
                    break;
                case Services.Setup.NationalAnnexCode.AnnexNEN:
                    crackWidthCalculation = new SLSCrackWidthCalcBaseEC2_AnnexNEN(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    crackWidthCalculation.ResultsInSection = resCombiListInSection;
                    break;
                case Services.Setup.NationalAnnexCode.AnnexDIN:
                    crackWidthCalculation = new SLSCrackWidthCalcBaseEC2_AnnexDIN(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    crackWidthCalculation.ResultsInSection = resCombiListInSection;
                    break;
                case Services.Setup.NationalAnnexCode.AnnexOenorm:
                    crackWidthCalculation = new SLSCrackWidthCalcBaseEC2_AnnexOenorm(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    crackWidthCalculation.ResultsInSection = resCombiListInSection;
                    break;
                default:
                    crackWidthCalculation = new SLSCrackWidthCalcBaseEC2(MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory);
                    crackWidthCalculation.ResultsInSection = resCombiListInSection;
                    break;
            }

            return crackWidthCalculation;
        }
        /// <summary>
        /// Differs from CalculateAccMethod only in that it also stores the result on the input
        /// through SetResult before returning it.
        /// </summary>
        public IResultCheckBase Calculate(ICalculationInputParam calcInputParam)
        {
            IResultCheckBase result = CalculateAccMethod(calcInputParam);
            calcInputParam.SetResult(result);
            return result;
        }
        public IResultCheckBase CalculateAccMethod(ICalculationInputParam calcInputParam)
        {
            ResSLSCrackWidthEC2 result = new ResSLSCrackWidthEC2(typeof(CheckCrackWidthEC2).GUID, MySetup.AnnexCode);

            // The limit is copied from the setup before any calculation, so the calculators see it
            // on the result.
            result.LimitCheckValue = MySetup.LimitCheckValue;

            // Gathers the SLS results already held for the whole section, so the annex calculator
            // can use results from other combinations.
            ResCalculatedListChecks resCombiListInSection = ResultHelperEC2.GetAllSLSResultsInSection(calcInputParam);

            // Automatic is requested, and the member type in the input decides whether the 1D,
            // staged 1D or 2D branch runs.
            ConcreteCalculationMethod calculationMethod =
                CalculationMethod.MethodSelectionDependsOnMemberType(calcInputParam,
                    ConcreteCalculationMethod.Automatic);

            switch (calculationMethod)
            {
                case ConcreteCalculationMethod.Method1D:
                    GetSLSCrackWidthCalcBaseEC2(resCombiListInSection).Calculate1DStandard(calcInputParam, result);
                    break;
                case ConcreteCalculationMethod.Method1DStaged:
                    GetSLSCrackWidthCalcBaseEC2(resCombiListInSection).Calculate1DStage(calcInputParam, result);
                    break;
                case ConcreteCalculationMethod.Method2D:
                    // When the setup's 2D no-tension option is ON, zero stress outside the neutral
                    // axis is ignored; otherwise the state is calculated automatically. The same
                    // value is passed for both state arguments.
                    StateOfCrackCrossSection wihoutReduction = MySetup.NoResistanceOfConcreteInTension2D ==
                                                               Services.Setup.TypeOfNoResistanceOfConcreteInTension1D.ON
                        ? StateOfCrackCrossSection.IgnoreZeroStressOutOfNA
                        : StateOfCrackCrossSection.AutomaticCalculation;

                    // All turns on both flags, while QuasiPermanent alone gives hasQuasi true and
                    // hasCharac false.
                    bool hasQuasi = MySetup.TypeSLSCalculation == Services.Setup.TypeOfSLSCalculation.QuasiPermanent ||
                                    MySetup.TypeSLSCalculation == Services.Setup.TypeOfSLSCalculation.All;

                    bool hasCharac = MySetup.TypeSLSCalculation == Services.Setup.TypeOfSLSCalculation.Characteristic ||
                                     MySetup.TypeSLSCalculation == Services.Setup.TypeOfSLSCalculation.All;
                    // The cross-section state is built on the input here, before Calculate2D runs
                    // on that input.
                    calcInputParam.CreateStateOfCrossSection(wihoutReduction, wihoutReduction, hasQuasi, hasCharac,
                        MySetup.TypeSLSCalculation);

                    GetSLSCrackWidthCalcBaseEC2(resCombiListInSection).Calculate2D(calcInputParam,
                        result);
                    break;
                default:
                    throw new ArgumentNullException();
            }
            // UpdateResults applies the setup to the filled result and returns the value given
            // back to the caller.
            return result.UpdateResults(MySetup);

        }
    }

    /// <summary>
    /// Holds one combination's result together with the crack-width calculation type that applies
    /// to it.
    /// </summary>
    public class CrackWidthOneCombinationTestEc2 : ResOneCombiBase
    {
        public CrackWidthOneCombinationTestEc2(Ci.Common.InternalForce forces, ResOneCombiBase data, CrackWidthCalculationTypeEc2 crackWidthCalculationType)
            : base(forces, data)
        {
            CrackWidthCalculationTypeData = crackWidthCalculationType;
        }

        /// <summary>
        /// Set only in the constructor, so the type cannot change afterwards.
        /// </summary>
        public CrackWidthCalculationTypeEc2 CrackWidthCalculationTypeData { get; private set; }
    }
}
