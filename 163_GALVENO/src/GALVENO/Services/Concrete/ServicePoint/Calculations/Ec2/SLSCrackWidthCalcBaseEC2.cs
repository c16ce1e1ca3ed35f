/*
 * Two national-annex variants of the EC2 crack-width calculation base.
 * SLSCrackWidthCalcBaseEC2_AnnexOenorm overrides three steps. It builds staged-calculation
 * combinations row by row from the crack-width limit table for the member's exposure classes. It
 * builds a single rare-combination entry for the standard calculation. It looks up the wmax limit
 * itself for two individual-calculation code types, defers EN 1992-1-1 to the base and returns
 * null for any other code. SLSCrackWidthCalcBaseEC2_AnnexSK only forwards its constructor
 * dependencies, so it behaves exactly like the base class.
 */
using System.Collections.Generic;
using CI.ConcCalculations;
using CI.ConcCalculationsEC2NationalAnnex;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Analysis;
using GALVENO.Services.MemberData;
using CI.UniversalSetup;
using GALVENO.Results.Checks;
using CI.MaterialConcrete;
using GALVENO.ProjectData;
using CI.BasicData;
using CI.MaterialSteel;
using CI.Geometry;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete.Crack;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Common;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.Crack.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2.ConcreteTimeDependent;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    public class SLSCrackWidthCalcBaseEC2_AnnexOenorm : SLSCrackWidthCalcBaseEC2
    {
        #region constructor

        public SLSCrackWidthCalcBaseEC2_AnnexOenorm(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        #endregion



        /// <summary>
        /// Each row of the exposure-class limit table becomes one combination. An empty table
        /// therefore yields an empty list.
        /// </summary>
        protected override List<StateCrossSectionData> CreateListOfCombinationForStageCalculation(ICalculationInputParam calcInputParam, CalculationType calculationType)
        {
            EC2CodeType code = MyProjectDataConcrete.CodeType;
            // The table column depends on the reinforced section, as decided by PrestressedMember.
            TableEc2_7_1N_AND_7_101N table = PrestressedMember(calcInputParam.ReinfSection);

            List<CrackWidthTableValue> combinationListTable = MySetup.Table_Wmax_Ec2((calcInputParam.MemberData as IConcreteMemberDataEc2).ExposureClassesData, code, table).CalculationListStage(MySetup);
            // quasiPerman stays null for ordinary sections and becomes 1 for composite sections.
            // The same value is passed to every combination built below.
            int? quasiPerman = null;
            if (calcInputParam.ReinfSection.IsCompositeCss())
            {
                quasiPerman = 1;
            }
            List<StateCrossSectionData> combinations = new List<StateCrossSectionData>();
            foreach (CrackWidthTableValue item in combinationListTable)
            {
                // This case is different as in case of stage calculations, because single stage should have same settings as Table_Wmax_Ec2.
                ResSLSCrackWidthOneCombiEC2 result = new ResSLSCrackWidthOneCombiEC2(CalculationType.CrackWidth, item.CombinationType, item.CrackWidthDecission, code, calcInputParam.CheckTime, calcInputParam.CheckAngle, quasiPerman, item.Value, calcInputParam.SectionExtreme != null ? calcInputParam.SectionExtreme.Description : string.Empty);
                // Each result is wrapped with the chosen table and the current cross-section
                // state. It is added through the shared EC2 list helper, using the material
                // national-annex internal-force parameter.
                TablesEC2_1_1.AddCombinationToList(combinations, new CrackWidthCalculationTypeEc2(result, table, calcInputParam.StateOfCrossSection.StateOfCrossSection, null), calcInputParam,
                    MySetup, ParamInternalForce.MaterialNationalAnnex);
            }
            
            return combinations;
        }


        /// <summary>
        /// The standard calculation always adds exactly one combination: rare loading checked by
        /// the Wk1 calculation method.
        /// </summary>
        protected override void CreateListOfCombinationForStandardCalculation_1992_1_1_and_1992_2(ICalculationInputParam calcInputParam, CalculationType calculationType,
            List<StateCrossSectionData> combinations)
        {
            INonConformityInSection nonConformity = new NonConformityInSection();
            // The limit is read from Table 7.1N. MySetup.CracksPassThrough is passed as the
            // calculationWk1 argument.
            double? wmax = LimCrackValue(calcInputParam, MySetup, CombinationType.Rare, MyProjectDataConcrete.CodeType, TableEc2_7_1N_AND_7_101N.Table_7_1N, MySetup.CracksPassThrough, nonConformity);
            CalculationType calculationType1 = calculationType;
            CombinationType combination = CombinationType.Rare;
            TypeSLSCrackWidthCheck calculationMethodDecision = TypeSLSCrackWidthCheck.CalculationWk1;
            EC2CodeType codeType = MyProjectDataConcrete.CodeType;
            double checkTime = calcInputParam.CheckTime;
            double? checkAngle = calcInputParam.CheckAngle;
            int? quasiPerman = null;
            // The limit becomes the result's coefficient value. It can be null when LimCrackValue
            // returns no limit for the code type.
            double? coefVal = wmax;
            string description = calcInputParam.SectionExtreme != null ? calcInputParam.SectionExtreme.Description : string.Empty;
            ResSLSCrackWidthOneCombiEC2 result = new ResSLSCrackWidthOneCombiEC2(calculationType1, combination, calculationMethodDecision, codeType, checkTime, checkAngle, quasiPerman, coefVal, description);
            // Internal forces are taken for the rare combination with LoadType.AddDaylLoads.
            InternalForce forceInSection = CalculationEC2.CheckedInternalForcesSLS(MySetup, MyProjectDataConcrete, MyProjectData, calcInputParam, ModelFactoryBase, CombinationType.Rare, loadType: LoadType.AddDaylLoads);
            // The cross-section state is selected by calculationType. The description is empty
            // when the section has no extreme.
            AddDataForStandardCalculation(combinations, forceInSection, result, calcInputParam.StateOfCrossSection.GetStateOfCrossSection(calculationType), calcInputParam.SectionExtreme != null ? calcInputParam.SectionExtreme.Description : string.Empty);
        }


        protected override double? LimCrackValue(ICalculationInputParam calcInputParam, IConcSetupECEN setup, CombinationType combinationType, EC2CodeType codeType, TableEc2_7_1N_AND_7_101N columnTable, bool calculationWk1, INonConformityInSection nonConformityInSection)
        {
            // For example, NAFEN1992_1_1IndividualCalculation reads the limit from the table,
            // EN1992_1_1 goes to the base implementation, and any other code returns null.
            switch (codeType)
            {
                case EC2CodeType.NAFIndividualCalculation_2008_Wk:
                case EC2CodeType.NAFEN1992_1_1IndividualCalculation:
                    IConcreteMemberDataEc2 memberData = calcInputParam.MemberData as IConcreteMemberDataEc2;
                    TableEc2_7_1N_AND_7_101N table = PrestressedMember(calcInputParam.ReinfSection);
                    // The lookup uses the columnTable passed in, the default prestress protection
                    // level and a null final argument. It then reads the limit for the combination
                    // type with 1 as the second argument.
                    return MySetup.Table_Wmax_Ec2(memberData.ExposureClassesData, codeType, columnTable, default(PrestressProtectionLevelEc2), null).LimCrack(combinationType, 1);
                case EC2CodeType.EN1992_1_1:
                    break;
                default:
                    return null;
            }
            // This is reached only for EN1992_1_1, because the individual-calculation cases return
            // directly and every other code type returns null.
            return base.LimCrackValue(calcInputParam, setup, combinationType, codeType, columnTable, calculationWk1, nonConformityInSection);
        }
    }

    /// <summary>
    /// Adds no overrides, so every step of the crack-width calculation comes from
    /// SLSCrackWidthCalcBaseEC2.
    /// </summary>
    public class SLSCrackWidthCalcBaseEC2_AnnexSK : SLSCrackWidthCalcBaseEC2
    {
        #region constructor

        public SLSCrackWidthCalcBaseEC2_AnnexSK(IConcSetupECEN setup, IProjectDataConcreteEc2 projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory) : base(setup, projectDataConcrete, projectData, modelFactory)
        {
        }

        #endregion

    }

}
