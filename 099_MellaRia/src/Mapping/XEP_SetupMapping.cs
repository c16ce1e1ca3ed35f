/*
 * Builds the concrete check configuration for the target model from three data sets read through
 * XEP_EmdDir: general setup values, values keyed by a code string, and member-level method data.
 * Run first replaces the model's ProjectData, mapping the code string to a NationalAnnexCode. It
 * then fills a ConcreteSetupEc2 with a long run of numbered entries, each pairing an Id with one
 * to four flags or numbers. Two helpers append table entries built from list-valued fields,
 * choosing which list positions feed which table Ids by the same code string. The finished setup
 * is assigned to the model only after every entry is added, so an exception during construction
 * leaves ConcreteSetup as it was.
 */
using System;
using System.Collections.Generic;
using SyneLin.OpenCheckData;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Collections;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Structure;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
    /// <summary>
    /// Mapping step that writes project and concrete setup data into the model held by the mapping
    /// context. It has no fields, so each Run call reads its inputs afresh and builds a new setup
    /// object; nothing carries over from an earlier run.
    /// </summary>
    class XEP_SetupMapping : XEP_BaseIomMapping
    {
        /// <summary>
        /// Passes the literal "Setup.emd" to the base mapping constructor; no other state is set up
        /// here.
        /// </summary>
        public XEP_SetupMapping()
            : base("Setup.emd")
        { }

        /// <summary>
        /// Names the raw method codes 0 to 4. EmdMethodToIOM switches on plain int literals rather
        /// than on these members, so editing this enum does not change that mapping.
        /// </summary>
        enum SenCheckMethod
        {
            eCheckNu = 0,
            eCheckMu = 1,
            eCheckNuMu = 2,
            eCheckMuy = 3,
            eCheckMuz = 4,
        };

        /// <summary>
        /// Reads the three data sets, replaces ProjectData, builds setupEc2 entry by entry, appends
        /// the two tables and finally stores the result as ConcreteSetup. Every call creates a
        /// fresh ConcreteSetupEc2, so entries from a previous run never remain.
        /// </summary>
        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            // crOpenModel and mapCrtData.m_iom are the same reference. ProjectData is written
            // through one and ConcreteSetup through the other, and both end up on the same model.
            OpenModel crOpenModel = mapCrtData.m_iom;
            // All three data sets come from the object returned by XEP_EmdDir.GetData(), and none
            // of the results is checked for null before use. If one is null, the first member
            // access on it throws NullReferenceException.
            IXEP_EmdSetupData setupData = XEP_EmdDir.GetData().SetupFile.GetSetupData();
            IXEP_EmdSetupNAData nationAnunexData = XEP_EmdDir.GetData().SetupNAFile.GetSetupNAData();
            // Supplies the method code, the angles, the cracking flag and the deflection limits
            // used for Ids 9, 25, 51, 48, 105 and 106.
            IXEP_MemberDataFromSetupData emdSenCheckMethodData = XEP_EmdDir.GetData().MemberDataFromSetupFile.GetMemberDataFromSetupData();

            
            // ProjectData is replaced as a whole, discarding any earlier value. Date is the
            // default DateTime (DateTime.MinValue). The annex code comes from EmdNACodeToIOM, so
            // "DIN" gives NationalAnnexCode.DIN and an unknown string gives EN_1992. Both fatigue
            // flags are always false here.
            mapCrtData.m_iom.ProjectData = new SyneLin.OpenModel.ProjectData()
            {
                Name = "Not Defined",
                Date = new System.DateTime(),
                CodeDependentData = new SyneLin.OpenModel.ProjectDataEc()
                {
                    AnnexCode = this.EmdNACodeToIOM(nationAnunexData.NACode),
                    FatigueCheck = false,
                    FatigueAnnexNN = false
                    
                }
            };

            // The setup's own Annex is fixed to EN_1992 whatever NACode holds. Only ProjectData
            // carries the mapped code, while the code-dependent numbers below carry that code's
            // values.
            ConcreteSetupEc2 setupEc2 = new ConcreteSetupEc2() { Annex = NationalAnnexCode.EN_1992 };
            // Each entry type fixes how many values an Id carries: SetupValueDouble carries one
            // number and SetupValue2Double two. SetupValueBoolDouble carries a flag plus a number,
            // and so on up to SetupValueBool3Double, which carries a flag and three numbers.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 0, Value = setupData.LimCheck });
            setupEc2.SetupValues.Add(new SetupValue2Double() { Id = 75, Value1 = setupData.Coeffd, Value2 = setupData.Coeffz });
            // The raw method code passes through EmdMethodToIOM and is cast to int, so the stored
            // value is the target enum's number, not the raw code. A code outside 0 to 4 throws
            // here, after ProjectData was already replaced but before ConcreteSetup is assigned.
            setupEc2.SetupValues.Add(new SetupValueInt() { Id = 9, Value = (int)this.EmdMethodToIOM(emdSenCheckMethodData.Method) });
            setupEc2.SetupValues.Add(new SetupValueInt() { Id = 70, Value = setupData.DivisionOfStrain });
            setupEc2.SetupValues.Add(new SetupValueInt() { Id = 69, Value = setupData.NumberOfPointsInVerticalCut });
            // Ids 25 and 51 take their angles from the member-level data set rather than from
            // setupData or the NA data.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 25, Value = emdSenCheckMethodData.Theta });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 51, Value = emdSenCheckMethodData.AngleOfCompressionStrut });
            // Integer flags become bools by a nonzero test, so 0 gives false and 1, 2 or -1 all
            // give true. The same test is applied to the Check fields below, except the four
            // prestressing spacing entries.
            setupEc2.SetupValues.Add(new SetupValueBool() { Id = 48, Value = emdSenCheckMethodData.TypeStrengthForCrackingForces != 0 });
            // Ids 105 and 106 copy the two deflection limits unchanged. No range or sign check is
            // applied, so zero or negative inputs pass straight through.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 105, Value = emdSenCheckMethodData.MaxTotalDeflection1D });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 106, Value = emdSenCheckMethodData.MaxAdditionalDeflection1D });
            // Id 36 mixes sources: the flag and first number come from setupData, and the other
            // two numbers come from the NA data.
            setupEc2.SetupValues.Add(new SetupValueBool3Double() { Id = 36, Value1 = setupData.CheckMinBarDistance != 0, Value2 = setupData.MinBarDistance, Value3 = nationAnunexData.k_8_2_2_k_1, Value4 = nationAnunexData.k_8_2_2_k_2 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 37, Value1 = setupData.CheckMaxBarTorsion != 0, Value2 = setupData.MaxBarTorsion });
            // Some two-number entries take the NA fields in reversed suffix order (here _2 into
            // Value2 and _1 into Value3). Others, such as Ids 103 and 41, use _1 then _2, so keep
            // each pairing exactly as written when editing.
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 34, Value1 = setupData.Beam_CheckMinPercentage != 0, Value2 = nationAnunexData.A_s_min_2, Value3 = nationAnunexData.A_s_min_1 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 35, Value1 = setupData.Beam_CheckMaxPercentage != 0, Value2 = nationAnunexData.A_s_max });
            // Id 74 is always written with false, whatever the inputs hold.
            setupEc2.SetupValues.Add(new SetupValueBool() { Id = 74, Value = false });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 103, Value1 = setupData.CheckMinMandrelDiameter != 0, Value2 = nationAnunexData.ϕ_m_min_1, Value3 = nationAnunexData.ϕ_m_min_2 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 40, Value1 = setupData.CheckMaxLongSpacingShear != 0, Value2 = nationAnunexData.s_l_max });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 41, Value1 = setupData.CheckMaxTransvSpacingShear != 0, Value2 = nationAnunexData.s_t_max_1, Value3 = nationAnunexData.s_t_max_2 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 38, Value1 = setupData.Stirrups_CheckMinPercentage != 0, Value2 = nationAnunexData.ρ_w_min });
            setupEc2.SetupValues.Add(new SetupValueBool() { Id = 39, Value = setupData.Stirrups_CheckMaxPercentage != 0 });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 42, Value1 = setupData.Column_CheckMinPercentage != 0, Value2 = nationAnunexData.A_s_min_column_1, Value3 = nationAnunexData.A_s_min_column_2 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 43, Value1 = setupData.Column_CheckMaxPercentage != 0, Value2 = nationAnunexData.A_s_max_column });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 44, Value1 = setupData.CheckMinBarDiameter != 0, Value2 = nationAnunexData.ϕ_min });
            // Id 45 takes its number from setupData rather than from the NA data, unlike most of
            // its neighbours.
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 45, Value1 = setupData.CheckMinNumBars != 0, Value2 = setupData.MinNumBarsInCircularColumn });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 46, Value1 = setupData.CheckMaxLongSpacing != 0, Value2 = nationAnunexData.s_cl_max_2, Value3 = nationAnunexData.s_cl_max_1 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 47, Value1 = setupData.Transverse_CheckMinBarDiameter != 0, Value2 = setupData.MinBarDiameter });
            // Ids 86 and 87 carry only a flag. The initialiser written without parentheses builds
            // the same object as new SetupValueBool() { ... }.
            setupEc2.SetupValues.Add(new SetupValueBool { Id = 86, Value = setupData.CheckMinRatioPrincipalReinf != 0 });
            setupEc2.SetupValues.Add(new SetupValueBool { Id = 87, Value = setupData.CheckMaxRatioPrincipalReinf != 0 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 88, Value1 = setupData.CheckMintransverseRatioSecondaryReinf != 0, Value2 = setupData.MinTransverseRatioSecondaryReinf });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 89, Value1 = setupData.CheckMaxSpacingPrincipalLongitudinalReinf != 0, Value2 = nationAnunexData.s_max_slabs_2, Value3 = nationAnunexData.s_max_slabs_1 });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 90, Value1 = setupData.CheckMaxSpacingSecondaryLongitudinalReinf != 0, Value2 = nationAnunexData.sl_max_s_2, Value3 = nationAnunexData.sl_max_s_1 });

            // Ids 179 and 180 differ in source: 179 takes its limit from the NA data, while 180
            // takes its limit from setupData.
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 179, Value1 = setupData.CheckMinRatioShearReinf != 0, Value2 = nationAnunexData.ρ_w_smin });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 180, Value1 = setupData.CheckMaxSpacingShearLinks != 0, Value2 = setupData.MaxSpacingShearLinks });

            // Ids 79 to 85 follow the same flag-plus-limit pattern. Id 85 is the one in this group
            // whose number comes from setupData instead of the NA data.
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 79, Value1 = setupData.CheckMinRatioVerticalReinf != 0, Value2 = nationAnunexData.ρ_min_v });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 80, Value1 = setupData.CheckMaxRatioVerticalReinf != 0, Value2 = nationAnunexData.ρ_max_v });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 81, Value1 = setupData.CheckMaxSpacingVerticalReinf != 0, Value2 = nationAnunexData.sl_max_p_2, Value3 = nationAnunexData.sl_max_p_1 });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 82, Value1 = setupData.CheckMinRatioHorizontalReinf != 0, Value2 = nationAnunexData.ρ_min_h_2, Value3 = nationAnunexData.ρ_min_h_1 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 83, Value1 = setupData.CheckMaxSpacingHorizontalReinf != 0, Value2 = nationAnunexData.s_wl_max });
            setupEc2.SetupValues.Add(new SetupValueBool2Double() { Id = 84, Value1 = setupData.CheckMinRatioReinf != 0, Value2 = nationAnunexData.ρ_min_db_1, Value3 = nationAnunexData.ρ_min_db_2 });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 85, Value1 = setupData.CheckMaxSpacingReinf != 0, Value2 = setupData.MaxSpacingReinfDist });
            // The four prestressing spacing entries assign their Check fields straight to Value1
            // with no != 0 test, so those setupData fields must already have Value1's type for
            // this to compile. Id 94 (vertical, pretensioned) carries two numbers, while Ids 95,
            // 96 and 97 carry three.
            setupEc2.SetupValues.Add(new SetupValueBool3Double { Id = 95, Value1 = setupData.PreT_CheckMinClearHorizSpacing, Value2 = setupData.PreT_AddonAggregateSizeHoriz, Value3 = setupData.PreT_MultiplicationTendonDiamHoriz, Value4 = setupData.PreT_MinClearHorizSpacing });
            setupEc2.SetupValues.Add(new SetupValueBool2Double { Id = 94, Value1 = setupData.PreT_CheckMinClearVertSpacing, Value2 = setupData.PreT_AddonAggregateSizeVert, Value3 = setupData.PreT_MultiplicationTendonDiamVert });
            setupEc2.SetupValues.Add(new SetupValueBool3Double { Id = 97, Value1 = setupData.PostT_CheckMinClearHorizSpacing, Value2 = setupData.PostT_AddonAggregateSizeHoriz, Value3 = setupData.PostT_MultiplicationTendonDiamHoriz, Value4 = setupData.PostT_MinClearHorizSpacing });
            setupEc2.SetupValues.Add(new SetupValueBool3Double { Id = 96, Value1 = setupData.PostT_CheckMinClearVertSpacing, Value2 = setupData.PostT_AddonAggregateSizeVert, Value3 = setupData.PostT_MultiplicationTendonDiamVert, Value4 = setupData.PostT_MinClearVertSpacing });
            // Id 162 is always set to true.
            setupEc2.SetupValues.Add(new SetupValueBool() { Id = 162, Value = true });
            // From here to the table helpers, entries are single or paired numbers copied straight
            // from the NA data, with no flags taken from setupData.
            setupEc2.SetupValues.Add(new SetupValue2Double() { Id = 2, Value1 = nationAnunexData.γ_C_Per_1, Value2 = nationAnunexData.γ_C_Per_2 });
            setupEc2.SetupValues.Add(new SetupValue2Double() { Id = 3, Value1 = nationAnunexData.γ_SR_Per_1, Value2 = nationAnunexData.γ_SR_Per_2 });
            setupEc2.SetupValues.Add(new SetupValue2Double() { Id = 4, Value1 = nationAnunexData.γ_SP_Per_1, Value2 = nationAnunexData.γ_SP_Per_2 });
            // Ids 66 and 67 store the two partial factors as two separate single-number entries
            // rather than as one paired entry.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 66, Value = nationAnunexData.γ_P_fav });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 67, Value = nationAnunexData.γ_P_unfav });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 19, Value = nationAnunexData.α_cc });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 20, Value = nationAnunexData.α_ct });
            // Ids 5 and 6 come from two separate NA fields; neither is derived from the other
            // here.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 5, Value = nationAnunexData.X_ε_uk });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 57, Value = nationAnunexData.k });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 6, Value = nationAnunexData.ε_ud_X_ε_uk });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 55, Value = nationAnunexData.θ_0 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 140, Value = nationAnunexData.k_1 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 142, Value = nationAnunexData.k_3 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 144, Value = nationAnunexData.k_5 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 145, Value = nationAnunexData.k_6 });
            // Only the first element of the list is used, and an empty list gives 0. For example,
            // the list {1.2, 3.4} gives 1.2.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 98, Value = nationAnunexData.k_5_10_2_1_1_k_1_lst.Count > 0 ? nationAnunexData.k_5_10_2_1_1_k_1_lst[0] : 0 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 99, Value = nationAnunexData.k_5_10_2_1_1_k_2 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 100, Value = nationAnunexData.k_5_10_3_2_k_7 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 101, Value = nationAnunexData.k_5_10_3_2_k_8 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 65, Value = nationAnunexData.r_inf_postten });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 63, Value = nationAnunexData.r_inf_preten });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 64, Value = nationAnunexData.r_sup_postten });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 62, Value = nationAnunexData.r_sup_preten });
            // These scalars are copied without scaling or unit conversion, so their units must
            // already match what the setup expects.
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 29, Value = nationAnunexData.C_6_2_2_1_k_1 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 28, Value = nationAnunexData.C_Rd_c });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 26, Value = nationAnunexData.θ_min });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 27, Value = nationAnunexData.θ_max });
            // Ids 32 and 182 always get Value1 = false; only their number comes from the NA data.
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 32, Value1 = false, Value2 = nationAnunexData.α_cw });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 31, Value = nationAnunexData.ν_1 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 53, Value = nationAnunexData.θ_f_min_comp });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 52, Value = nationAnunexData.θ_f_min_tens });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 54, Value = nationAnunexData.θ_f_max_comp });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 49, Value = nationAnunexData.k_6_2_4_6 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 11, Value = nationAnunexData.EC_1992_1_1_k_1 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 12, Value = nationAnunexData.EC_1992_1_1_k_2 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 13, Value = nationAnunexData.k_7_2_5_k_3 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 14, Value = nationAnunexData.k_7_2_5_k_4 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 15, Value = nationAnunexData.k_7_2_5_k_5 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 16, Value = nationAnunexData.k_7_3_4_3_k_3 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 17, Value = nationAnunexData.k_7_3_4_3_k_4 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 21, Value = nationAnunexData.αccpl });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 22, Value = nationAnunexData.αctpl });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 33, Value = nationAnunexData.k_12_6_3_2 });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 23, Value = nationAnunexData.EC_1992_2_α_cc });
            setupEc2.SetupValues.Add(new SetupValueDouble() { Id = 24, Value = nationAnunexData.EC_1992_2_α_ct });
            setupEc2.SetupValues.Add(new SetupValueBoolDouble() { Id = 182, Value1 = false, Value2 = nationAnunexData.EC_1992_2_ϕ_min });
            // The two table entries are appended last, after every scalar entry. Both helpers add
            // straight into setupEc2.SetupValues, so they must run before the setup is handed to
            // the model.
            this.Mapp_NA_7_3_1_Wmax_Ec2_1_1(nationAnunexData, setupEc2.SetupValues);
            this.Mapp_NA_7_3_1_Wmax_Ec2_2(nationAnunexData, setupEc2.SetupValues);
            // The setup is assigned only after the list is complete, so any exception above leaves
            // the model's previous ConcreteSetup in place.
            crOpenModel.ConcreteSetup = setupEc2;
        }

        /// <summary>
        /// Builds table entry Id 10 from EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst
        /// and EC_1992_1_1_z_dec_lst, choosing list positions by NACode, and appends it to
        /// setupValues. Every list read is guarded by a Count check that yields 0 when the position
        /// is missing, so short or empty lists never throw. For example, a 9-element list gives a
        /// value for position 8 but 0 for positions 9 and above.
        /// </summary>
        private void Mapp_NA_7_3_1_Wmax_Ec2_1_1(IXEP_EmdSetupNAData emdSetupNAData, List<SetupValue> setupValues)
        {
            // The local name setup310 is also used in the second helper, but the Id decides which
            // table this is: 10 here.
            SetupValueTableW setup310 = new SetupValueTableW() { Id = 10 };

            // NACode is compared with exact, case-sensitive strings. Any value not listed,
            // including null, takes the default branch. Placing the default label first does not
            // affect matching.
            switch (emdSetupNAData.NACode)
            {
                default:
                    {
                        // The default branch reads positions 0, 1, 8, 9, 10, 16, 17 and 18. The
                        // named branches read position 16 into the variable that reads position 10
                        // here, so a variable's name does not pin its list position.
                        double db1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[0] : 0);
                        double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[1] : 0); ;
                        double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[8] : 0);
                        double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[9] : 0);
                        double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 10 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[10] : 0);
                        double A_sr1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[16] : 0);
                        double A_sr2 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 17 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[17] : 0);
                        double diameterTendonPrest = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 18 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[18] : 0);

                        // Entries go into TableValues in the order 0, 3, 1, 5, 2, 7, 4, 6 rather
                        // than by Id. Each entry carries its own Id, and this order is what a
                        // sequential reader of TableValues sees.
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                        // Value1 is true only when position 10 holds exactly -2; any other value,
                        // including 0 from a short list, gives false. Value2 is position 9, the
                        // same number Id 7 carries.
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value1 = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi == ((double)-2), Value2 = k2_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = A_sr1 });
                        // Id 7's flag tests position 18 for -2, while its number is again position
                        // 9.
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 7, Value1 = diameterTendonPrest == ((double)-2), Value2 = k2_ep_XC1_Building_Quasi });
                        // Ids 4 and 6 both take their number from the first z_dec element, or 0
                        // when that list is empty. Id 4's flag tests position 10 and Id 6's flag
                        // tests position 17.
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 4, Value1 = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi == ((double)-2), Value2 = (emdSetupNAData.EC_1992_1_1_z_dec_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1_z_dec_lst[0] : 0) });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 6, Value1 = A_sr2 == ((double)-2), Value2 = (emdSetupNAData.EC_1992_1_1_z_dec_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1_z_dec_lst[0] : 0) });
                        break;
                    }
                // In the ONORM branch only Value2 is set on the SetupValueBoolDouble entries, so
                // each Value1 keeps its type's default. Id 2 takes position 16 and Id 7 takes
                // position 17 as plain numbers, with no -2 test.
                case "ONORM":
                    {
                        double db1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[0] : 0);
                        double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[1] : 0);
                        double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[8] : 0);
                        double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[9] : 0);
                        double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[16] : 0);
                        double A_sr1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 17 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[17] : 0);

                        setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value2 = k2_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 7, Value2 = A_sr1 });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 4, Value2 = (emdSetupNAData.EC_1992_1_1_z_dec_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1_z_dec_lst[0] : 0) });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 6, Value2 = (emdSetupNAData.EC_1992_1_1_z_dec_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1_z_dec_lst[0] : 0) });
                        break;
                    }
                // DIN reads the same positions as ONORM. Its only difference is that Ids 4 and 6
                // use the second z_dec element, which gives 0 when that list has fewer than two
                // elements.
                case "DIN":
                    {
                        double db1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[0] : 0);
                        double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[1] : 0);
                        double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[8] : 0);
                        double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[9] : 0);
                        double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[16] : 0);
                        double A_sr1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 17 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[17] : 0);

                        setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value2 = k2_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 7, Value2 = A_sr1 });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 4, Value2 = (emdSetupNAData.EC_1992_1_1_z_dec_lst.Count > 1 ? emdSetupNAData.EC_1992_1_1_z_dec_lst[1] : 0) });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 6, Value2 = (emdSetupNAData.EC_1992_1_1_z_dec_lst.Count > 1 ? emdSetupNAData.EC_1992_1_1_z_dec_lst[1] : 0) });
                        break;
                    }

                // NEN fills Ids 0, 1, 2, 3, 5 and 7 as DIN does but adds no Ids 4 or 6. Table 10
                // therefore has six entries for NEN and eight for every other branch.
                case "NEN":
                    {
                        double db1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[0] : 0);
                        double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[1] : 0);
                        double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[8] : 0);
                        double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[9] : 0);
                        double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[16] : 0);
                        double A_sr1 = (emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst.Count > 17 ? emdSetupNAData.EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst[17] : 0);

                        setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value2 = k2_ep_XC1_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                        setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 7, Value2 = A_sr1 });

                        break;
                    }
            }

            // The table is appended once after the switch, so every NACode adds exactly one entry
            // with Id 10, even when all its values are 0.
            setupValues.Add(setup310);
        }
        /// <summary>
        /// Builds table entry Id 73 in the same way from
        /// EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst and the scalar EC_1992_2_z_dec, with
        /// its own per-code positions and entry set. The result lands after table 10 because Run
        /// calls this helper second.
        /// </summary>
        private void Mapp_NA_7_3_1_Wmax_Ec2_2(IXEP_EmdSetupNAData emdSetupNAData, List<SetupValue> setupValues)
        {
            SetupValueTableW setup310 = new SetupValueTableW() { Id = 73 };

            switch (emdSetupNAData.NACode)
            {
                // The default branch reads positions 0, 1, 8, 9, 16 and 17. Id 7 here gets only a
                // flag, true when position 17 is exactly -2, and its number stays at the type's
                // default. Ids 4 and 6 both carry EC_1992_2_z_dec.
                default:
                        {
                            double db1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[0] : 0);
                            double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[1] : 0);
                            double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[8] : 0);
                            double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[9] : 0);
                            double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[16] : 0);
                            double A_sr1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 17 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[17] : 0);

                            setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value2 = k2_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 7, Value1 = A_sr1 == ((double)-2) });
                            // EC_1992_2_z_dec is a single value rather than a list, so unlike
                            // table 10 no Count guard surrounds it.
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 4, Value2 = emdSetupNAData.EC_1992_2_z_dec});
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 6, Value2 = emdSetupNAData.EC_1992_2_z_dec });

                            break;
                        }
                // STN, CSN and DIN share one branch, each matched exactly and case-sensitively. It
                // writes no Id 7 and reads no position 17, which gives seven table entries.
                case "STN":
                case "CSN":
                case "DIN":
                {
                            double db1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[0] : 0);
                            double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[1] : 0);
                            double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[8] : 0);
                            double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[9] : 0);
                            double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[16] : 0);

                            // Ids 0, 1, 2, 3 and 5 use the same positions as in the default
                            // branch.
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5 , Value2 = k2_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 4, Value2 = emdSetupNAData.EC_1992_2_z_dec });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 6, Value2 = emdSetupNAData.EC_1992_2_z_dec });
                            break;
                        }
                // NEN writes Id 7 as a plain SetupValueBool rather than the SetupValueBoolDouble
                // used by the default and ONORM branches, so a reader of table 73 may find either
                // type under Id 7. Ids 4 and 6 are left out, giving six entries.
                case "NEN":
                {
                            double db1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[0] : 0);
                            double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 1 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[1] : 0);
                            double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[8] : 0);
                            double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 9 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[9] : 0);
                            double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[16] : 0);
                            double A_sr1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 17 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[17] : 0);

                            setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value2 = k2_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBool() { Id = 7, Value = A_sr1 == ((double)-2) });
                            break;
                        }
                // ONORM reads positions 0, 2, 8, 10, 16 and 20, so Ids 3, 5 and 7 draw on
                // different positions than in the other branches. Id 7 carries position 20 as a
                // number, with no flag test. A 20-element list gives 0 for Id 7, because position
                // 20 needs a Count of 21.
                case "ONORM":
                {
                            double db1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 0 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[0] : 0);
                            double A_p_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 2 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[2] : 0);
                            double k1_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 8 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[8] : 0);
                            double k2_ep_XC1_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 10 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[10] : 0);
                            double rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 16 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[16] : 0);
                            double A_sr1 = (emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst.Count > 20 ? emdSetupNAData.EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst[20] : 0);

                            setup310.TableValues.Add(new SetupValueDouble() { Id = 0, Value = db1 });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 3, Value = A_p_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 1, Value = k1_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 5, Value2 = k2_ep_XC1_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueDouble() { Id = 2, Value = rebT_s_Max_RefPerInsideEdPrestressed_Building_Quasi });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 7, Value2 = A_sr1 });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 4, Value2 = emdSetupNAData.EC_1992_2_z_dec });
                            setup310.TableValues.Add(new SetupValueBoolDouble() { Id = 6, Value2 = emdSetupNAData.EC_1992_2_z_dec });
                            break;
                        }
            }

            // As in the first helper, exactly one entry with Id 73 is appended, whichever branch
            // ran.
            setupValues.Add(setup310);
        }

        /// <summary>
        /// Maps the stored code string to NationalAnnexCode by exact, case-sensitive match.
        /// Anything else, including null or lower-case forms such as "din", falls back to EN_1992
        /// without an error.
        /// </summary>
        private NationalAnnexCode EmdNACodeToIOM(string code)
        {
            switch (code)
            {
                case "CSN":
                    return NationalAnnexCode.ČSN;
                case "STN":
                    return NationalAnnexCode.STN_EN_450012005;
                case "SIG":
                    return NationalAnnexCode.SS_EN_19921_22008_ID_196;
                case "DIN":
                    return NationalAnnexCode.DIN;
                case "NBN":
                    return NationalAnnexCode.NBN;
                case "ONORM":
                    return NationalAnnexCode.OENorm;
                case "PN":
                    return NationalAnnexCode.PN;
                case "NEN":
                    return NationalAnnexCode.NEN;
                case "NF":
                    return NationalAnnexCode.NF;

                // A new code needs a case here to get its own NationalAnnexCode. The table helpers
                // would still handle it through their default branches until they gain a case too.
                default:
                    return NationalAnnexCode.EN_1992;
            };
        }

        /// <summary>
        /// Maps a raw method code to IntDiagCheckMethod: 0 gives eCheckNu, 2 gives eCheckMu, and 1,
        /// 3 and 4 all give eCheckNuMu. Any other value, such as -1 or 5, throws a plain Exception,
        /// which Run does not catch, so it propagates out of the mapping step.
        /// </summary>
        private IntDiagCheckMethod EmdMethodToIOM(int method)
        {
            switch (method)
            {
                case 0: return IntDiagCheckMethod.eCheckNu;
                case 1:
                case 4:
                case 3: return IntDiagCheckMethod.eCheckNuMu;
                case 2: return IntDiagCheckMethod.eCheckMu;

                default:
                    throw new Exception("Invalid Method type!");
            }
        }
          
    }
}
