/*
 * Declares the COM-visible contract for concrete design settings under Eurocode 2 with a national
 * annex, extending IConcSetup. Settings come in three shapes. Some are plain properties, many
 * typed as Setup2Values, Setup3Values or Setup4Values, some of which lead with a bool beside
 * numeric limits. Some are clause-numbered methods that compute a coefficient from the caller's
 * inputs. Others are Get/Set method pairs whose getters also report an out nadValue flag.
 * AnnexCode has no setter, so the annex is changed through SetNationalAnnexCode. Whole setups move
 * through ReadXElement or the stream-based SerializeToXml and DeserializeFromXml, and
 * GetConcreteSetupBLR returns a second IConcSetupECEN for BLR use.
 */
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SyneLin.Services.Concrete.ServiceOne.Details;
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Linq;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.Ec2;
using GALVENO.Services.Concrete;
using GALVENO.Analysis;
using GALVENO.Services.NonConformity;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Setup.Concrete.Ec2
{
    /// <summary>
    /// CSN EN1992
    /// </summary>
    [ComVisible(true)]
    public enum TensileStrengthType
    {
        /// <summary>
        /// Selects fctm, the mean axial tensile strength of concrete, as the tensile strength to
        /// use.
        /// </summary>
        Fctm,
        /// <summary>
        /// Selects the greater of fctm and fctm,fl, the mean flexural tensile strength, so the
        /// result is never below plain fctm.
        /// </summary>
        MaxFctmOrFctmfl
    }

    /// <summary>
    /// Chooses how joint shear stress is obtained; a setup carries its choice in the
    /// JointShearStressType property.
    /// </summary>
    public enum JointShearStressType
    {
        Code,
        DeltaForces
    }

    /// <summary>
    /// Exposed to COM so callers outside .NET can reach the setup; an implementer must also satisfy
    /// every member IConcSetup declares.
    /// </summary>
    [ComVisible(true)]
    public interface IConcSetupECEN : IConcSetup
    {
        /// <summary>
        /// Read-only here; SetNationalAnnexCode is the member that takes a new annex code for the
        /// setup.
        /// </summary>
        NationalAnnexCode AnnexCode { get; }

        #region ULS

        #region Resistance factors
        // National annex -> chapter 2 -> partial coeficients
        Setup2Values<double,double> NA_GammaC { get; set; }
        /// <summary>
        /// Pair of doubles like NA_GammaC; GetNA_GammaS and SetNA_GammaS trade the same shape of
        /// pair as value1 and value2.
        /// </summary>
        Setup2Values<double,double> NA_GammaS { get; set; }
        /// <summary>
        /// Stored as a pair of doubles, yet GetNA_GammaSP returns and SetNA_GammaSP takes one
        /// double, so code needing both halves must use this property.
        /// </summary>
        Setup2Values<double,double> NA_GammaSP { get; set; }
        // National annex -> chapter 2 -> partial coeficients -> BLR
        Setup2Values<double, double> NA_GammaC_BLR { get; set; }
        /// <summary>
        /// BLR counterpart of NA_GammaS, held apart from the ordinary pair so the two sets of
        /// factors can differ.
        /// </summary>
        Setup2Values<double, double> NA_GammaS_BLR { get; set; }
        /// <summary>
        /// BLR counterpart of NA_GammaSP; GetNA_GammaSP_BLR and SetNA_GammaSP_BLR handle one
        /// double, as the non-BLR accessors do.
        /// </summary>
        Setup2Values<double, double> NA_GammaSP_BLR { get; set; }

        /// <summary>
        /// The 92_1_1 suffix marks the EN 1992-1-1 value and 92_2 the EN 1992-2 value; alphacc
        /// scales the design compressive strength for long-term effects.
        /// </summary>
        double NA_Alphacc_92_1_1 { get; set; }
        /// <summary>
        /// Tensile counterpart for EN 1992-1-1; GetNA_AlphaCT and SetNA_AlphaCT take a codeEN1992_2
        /// flag to pick which code they handle.
        /// </summary>
        double NA_Alphact_92_1_1 { get; set; }
        /// <summary>
        /// Held as a fixed number, while NA_3_1_6_1_alphacc_92_2 takes fck, so the annex value can
        /// vary with concrete strength.
        /// </summary>
        double NA_Alphacc_92_2 { get; set; }
        /// <summary>
        /// Tensile factor for EN 1992-2, the companion of NA_Alphacc_92_2.
        /// </summary>
        double NA_Alphact_92_2 { get; set; }
        #endregion

        #region Strength and deformation characteristics for concrete
        /// <summary>
        /// Gets k_p
        /// </summary>
        /// <returns>Return k_p</returns>
        double NA_3_3_4_5_k_p();

        /// <summary>
        /// Gets Epsu_d
        /// </summary>
        /// <returns>The ultimate design strain of reinforcing steel</returns>
        double NA_3_2_7_2_Epsud(double epsuk);
        #endregion

        #region Prestressing steel

        /// <summary>
        /// Gets Epsu_d_p
        /// </summary>
        /// <param name="epsuk">Characetristic strain of the tendon</param>
        double NA_3_3_6_7_Epsud_p(double epsuk, PlaneDeformation initial);

        #endregion
        #endregion

        #region SLS - Stresses
        // National annex -> chapter 2 -> other parameters
        bool UseGammalt { get; set; }
        // National annex -> chapter 3 -> other parameters
        bool NonlinearCreep { get; set; }
        #endregion

        /// <summary>
        /// Switch paired with GammaMsUserValue that decides whether GammaMs comes from the code or
        /// from the user value.
        /// </summary>
        bool GammaMsByCode { get; set; }
        /// <summary>
        /// User-entered GammaMs, read according to GammaMsByCode.
        /// </summary>
        double GammaMsUserValue { get; set; }

        /// <summary>
        /// If true user has set safety factor for shear failure otherwise uses value from code.
        /// </summary>
        bool GammaMsShearFailureByCode { get; set; }
        /// <summary>
        /// User set safety factor for shear failure.
        /// </summary>
        double GammaMsShearFailureUserValue { get; set; }

        double AlphaM { get; set; }

        /// <summary>
        /// K6 for fuk up to and including 500 MPa; a fuk of exactly 500 MPa takes this value, not
        /// K6FukGreaterThan500Mpa.
        /// </summary>
        double K6FukLessOrEqualTo500MPa { get; set; }

        /// <summary>
        /// K6 for fuk strictly above 500 MPa, the other half of the split at 500 MPa.
        /// </summary>
        double K6FukGreaterThan500Mpa { get; set; }

        double GammaM2 { get; set; }

        double ReductionFactorForCutThreads {get; set;}

        double AlphaV1 { get; set; }

        double AlphaV2 { get; set; }

        /// <summary>
        /// If true user has set alpha_b otherwise uses coeficients from (6.72N)
        /// </summary>
        bool AlphaBByCode { get; set; }

        /// <summary>
        /// User set coeficient to interpolate(6.72N).
        /// </summary>
        double AlphaBUserValue { get; set; }

        /// <summary>
        /// The ratio of the mean rupture strain of reinforcing steel and the ultimate design strain of the reinforcement 
        /// </summary>
        double NA_CoeffEpsudByEpsukReinforcement { get; set; }

        /// <summary>
        /// The ratio of the mean rupture strain of prestressing tendon and the ultimate design strain of the tendon 
        /// </summary>
        double NA_CoeffEpsudByEpsukPrestressing { get; set; }

        /// <summary>
        /// General strut angle; the per-case Theta_t and Theta_c with their own minimums sit
        /// further down.
        /// </summary>
        double Theta { get; set; }

        double ThetaMax { get; set; }


        // NA_SEC_6_SHEAR_FORCES : 6.2.3 part
        // 6.2.2(1)P Diagonal compression check
        double NA_6_2_2_1_CoeffCrdc(double gammaC, CombinationType type);

        // 6.2.2(1)P Diagonal compression check
        double NA_6_2_2_1_CoeffK1();

        // 6.2.2(1)P Diagonal compression check
        double NA_6_2_2_1_CoeffVmin(double k, double fck, double gammaC, double d);

        /// <summary>
        /// jointType defaults to Monolithic, so a caller that omits it gets the monolithic result.
        /// </summary>
        double NA_6_2_2_6_CoeffNi(double fck, double alphacc, CalculationType calculationType,
            CssJointType jointType = CssJointType.Monolithic);

        // 6.2.3(2)
        double NA_6_2_3_2_ThetaMin(double ved = 0, double fck = 0, double fcd = 0, double sigmacp = 0,
            double bw = 0, double z = 0);

        //6.2.3(3)
        double NA_6_2_3_3_CoeffNi1(double fck, double alphacc, bool en2_2, double alpha);

        //6.2.3(3)
        double NA_6_2_3_3_AlphaCw(double sigmacp, double fcd, double fck, double alphacc, bool prestressesStructure);

        /// <summary>
        /// (6.2)
        /// </summary>
        double CoeffK1 { get; set; }

        /// <summary>
        /// (6.3N)
        /// </summary>
        string CoeffVmin { get; set; }

        /// <summary>
        /// (6.3N)
        /// </summary>
        double CoeffNi1 { get; set; }

        /// <summary>
        /// Flag and value pair matching the check and alpha outputs of GetNA_AlphaCw and the inputs
        /// of SetNA_AlphaCw.
        /// </summary>
        Setup2Values<bool, double> AlphaCw { get; set; }

        /// <summary>
        /// Stored kp value; NA_12_6_3_2_CoeffKp instead computes one from s, acc, bw and i supplied
        /// by the caller.
        /// </summary>
        double CoeffKp { get; set; }

        bool CheckCrackedCss { get; set; }

        double BentUpBarsReduction { get; set; }

        /// <summary>
        /// Flag with one spacing value; NA_9_2_2_7_MaxBentUpReinfDist separately computes a
        /// nullable spacing from h, d and alpha.
        /// </summary>
        Setup2Values<bool, double> MaxBentUpReinfDist { get; set; }
        /// <summary>
        /// Flag paired with a StrutAngleMethod enum rather than a number.
        /// </summary>
        Setup2Values<bool, StrutAngleMethod> StrutAngleOptimalization { get; set; }

        double CoeffKl { get; set; }

        /// <summary>
        /// Strut angles split by the t and c suffixes, each with its own minimum below; Theta_max_f
        /// has no t or c partner.
        /// </summary>
        double Theta_t{ get; set; }

        double Theta_c { get; set; }

        double Theta_min_t { get; set; }

        double Theta_min_c { get; set; }

        double Theta_max_f { get; set; }

        /// <summary>
        /// (NA to 9.5.2(3))
        /// </summary>
        Setup2Values<bool, double> MaxLongReinfPercColumn { get; set; }
        /// <summary>
        /// Flag plus one value, like MaxLongReinfPercColumn; NA_9_5_2_4_MinNoBarCircColumn returns
        /// a related nullable value.
        /// </summary>
        Setup2Values<bool, double> MinNoBarCircColumn { get; set; }
        Setup2Values<bool, double> MinShearReinfDiamColumn { get; set; }

        /// <summary>
        /// Three-value setup: a flag with two numeric limits for the beam minimum.
        /// </summary>
        Setup3Values<bool, double, double> MinLongReinfPercBeam { get; set; }
        Setup2Values<bool, double> MaxLongReinfDist { get; set; }
        /// <summary>
        /// Plain switch with no stored limit, unlike the beam entries around it.
        /// </summary>
        bool MaxShearReinfPercBeam { get; set; }

        Setup2Values<bool, double> MaxVertReinfPercWall { get; set; }
        /// <summary>
        /// Vertical wall spacing carries a flag with two numbers, while MaxHorReinfDistWall carries
        /// a flag with one.
        /// </summary>
        Setup3Values<bool, double, double> MaxVertReinfDistWall { get; set; }
        Setup2Values<bool, double> MaxHorReinfDistWall { get; set; }
        Setup2Values<bool, double> MaxReinfDistDeepBeam { get; set; }

        /// <summary>
        /// These three slab entries are plain switches and store no limit of their own.
        /// </summary>
        bool MinMainReinfPercSlab { get; set; }
        bool MaxSpacingOfTorsionStirrups{ get; set; }
        bool MaxMainReinfPercSlab { get; set; }
        Setup2Values<bool, double> MinTransReinfPercSlab { get; set; }
        Setup3Values<bool, double, double> MaxTransReinfDistSlab { get; set; }

        /// <summary>
        /// Tendon and duct spacing entries carry a flag with two or three numbers; horizontal
        /// tendon spacing and both duct entries hold three.
        /// </summary>
        Setup3Values<bool, double, double> MinTendonVertDist { get; set; }
        Setup4Values<bool, double, double, double> MinTendonHorDist { get; set; }
        Setup4Values<bool, double, double, double> MinDuctVertDist { get; set; }
        Setup4Values<bool, double, double, double> MinDuctHorDist { get; set; }
        Setup3Values<bool, double, double> MinAnchLenShear { get; set; }

        #region NA_SER

        /// <summary>
        /// K1 is the only 7.2(2) coefficient that needs the exposure classes; K2 takes no input.
        /// </summary>
        double NA_7_2_2_K1(IExposureClassesDataEc2 exposureClasses);
        double NA_7_2_2_K2();
        /// <summary>
        /// The 7.2(5) coefficients are getter/setter method pairs rather than properties; K1, K2,
        /// K3 and K5 have setters here, K4 has none.
        /// </summary>
        double NA_7_2_5_K3();
        double NA_7_2_5_K4();
        double NA_7_2_5_K5();
        bool StressLimit_TypeFctm { get; set; }
        double NA_7_2_5_K1();
        void SetNA_7_2_5_K1(double value);
        double NA_7_2_5_K2();
        void SetNA_7_2_5_K2(double value);
        void SetNA_7_2_5_K3(double value);
        void SetNA_7_2_5_K5(double value);

        /// <summary>
        /// The 7.3.4 coefficients differ in inputs: K1 and K2 take none, K3 takes the cover c, and
        /// K4 takes k1, k2, roeff, fi, sigmas and fcteff.
        /// </summary>
        double NA_7_3_4_K1();
        double NA_7_3_4_K2();
        double NA_7_3_4_K3(double c);
        double NA_7_3_4_K4(double k1, double k2, double roeff, double fi, double sigmas, double fcteff);
        Setup2Values<double, double> NA_LoadDuration { get; set; }
        /// <summary>
        /// Distance for the 7.3.1 decompression check, kept apart from the three DecompressionLimit
        /// method results.
        /// </summary>
        double NA_7_3_1_DecompressionDistance { get; set; }
        double DecompressionLimit();
        double DecompressionLimit_2();
        double DecompressionLimit_3();
        /// <summary>
        /// EN 1992-3 pairs; the second crack-width pair is for exposure classes XA2, XA3, XF2, XF3
        /// and XF4, as its name lists.
        /// </summary>
        Setup2Values<double, double> NA_EN1992_3_7_3_1_112_x_min { get; set; }
        Setup2Values<double, double> NA_EN1992_3_CrackWidth { get; set; }
        Setup2Values<double, double> NA_EN1992_3_CrackWidth_XA2_XA3_XF2_XF3_XF4 { get; set; }
        bool CalculateSrMaxAccUserSettings { get; set; }
        bool CracksPassThrough { get; set; }
        //NA_SEC_7_7_1_3_Table 7_101
        SetupTable_W_max Table_Wmax_Ec2(IExposureClassesDataEc2 exposureClassesDataEc2,
            EC2CodeType code, TableEc2_7_1N_AND_7_101N memberType,
            double fck = 0, double fctk005 = 0,
            double depthOfCSS = 0, TypeOfBridgeEc2 typeOfBridgeEc2 = TypeOfBridgeEc2.NotSpecified,
            PrestressProtectionLevelEc2 prestressProtectionLevel = PrestressProtectionLevelEc2.PL1,
            TypeOfConstructionStage typeOfConstructionStage = TypeOfConstructionStage.EndStage,
            DeterminationStructure determinationStructure = DeterminationStructure.StaticallyIndeterminated ,
            INonConformityInSection nonConformityInSection = null);

        /// <summary>
        /// Overload without fck, fctk005, depth, bridge type, construction stage and determination
        /// inputs, with the protection level required.
        /// </summary>
        SetupTable_W_max Table_Wmax_Ec2(IExposureClassesDataEc2 exposureClassesDataEc2,
            EC2CodeType code, TableEc2_7_1N_AND_7_101N memberType,
            PrestressProtectionLevelEc2 prestressProtectionLevel, INonConformityInSection nonConformityInSection = null);

        /// <summary>
        /// Shortest overload: exposure classes, code and member type, plus the optional
        /// nonConformityInSection.
        /// </summary>
        SetupTable_W_max Table_Wmax_Ec2(IExposureClassesDataEc2 exposureClassesDataEc2,
            EC2CodeType code, TableEc2_7_1N_AND_7_101N memberType, INonConformityInSection nonConformityInSection = null);

        /// <summary>
        /// Limits kept one per combination: quasi-permanent, characteristic and infrequent.
        /// </summary>
        double NA_LimitQuasiPermanent { get; set; }
        double NA_LimitCharacteristic { get; set; }
        double NA_LimitInfrequent { get; set; }
        double LimitDeflectionNormal { get; set; }
        double LimitDeflectionAdvanced { get; set; }
        /// <summary>
        /// Flag with a value, held beside the separate normal and advanced deflection limits.
        /// </summary>
        Setup2Values<bool, double> LimitDeflectionValue { get; set; }
        bool LinearStiffnessForDeflection { get; set; }

        #endregion

        #region 5.2 Consideration of the influence of deflections

        /// <summary>
        /// Basic inclination theta0 from 5.2(5), the starting value for geometric imperfections.
        /// </summary>
        double NA_5_2_5_Theta0();

        #endregion

        /// <summary>
        /// Gamma_cE from 5.8.6(3), the factor dividing Ecm to give the design modulus.
        /// </summary>
        double NA_5_8_6_3_GammaCe();

        /// <summary>
        /// Specifies whether the bow imperfection is applied in the same direction as the load induced eccentricity or if the direction of the bow imperfection is determined by the sign of the load induced eccentricity
        /// </summary>
        ImperfectionDirection ImperfectionDirection { get; set; }

        /// <summary>
        /// NA_5_8_9_5_5 
        /// Specifies the curve shape for the 2nd order deflection if the actual curvature of the critical cross section is less than the curvature based on design strengths
        /// </summary>
        InterpolationCurve InterpolationCurve { get; set; }

        /// <summary>
        /// NA_5_9
        /// </summary>
        MinimumEccentricity MinimumEccentricity { get; set; }

        // 5.5 in EN1992-1-1+NA
        double NA_5_5_K1(double fyd);
        /// <summary>
        /// Each 5.5 coefficient method takes only the inputs its formula needs: fyd, epscu, both,
        /// or fck.
        /// </summary>
        double NA_5_5_K2(double epscu);
        double NA_5_5_K3(double fyd, double epscu);
        double NA_5_5_K4(double epscu);
        double NA_5_5_K5(double fck);
        double NA_5_5_K6(double fck);
        /// <summary>
        /// SetNA_5_5_Coeffs takes all six as numbers, but GetNA_5_5_Coeffs returns k1 to k4 each
        /// with a string form (k1s to k4s) and k5, k6 only as numbers.
        /// </summary>
        void SetNA_5_5_Coeffs(double k1, double k2, double k3, double k4, double k5, double k6);
        void GetNA_5_5_Coeffs(out double k1, out string k1s, out double k2, out string k2s, out double k3, out string k3s,
            out double k4, out string k4s, out double k5, out double k6);

        #region 5.10.9

        /// <summary>
        /// Factors r_sup and r_inf from 5.10.9, given separately for pre-tensioning and
        /// post-tensioning.
        /// </summary>
        double NA_5_10_9_r_sup_pre();
        double NA_5_10_9_r_inf_pre();
        double NA_5_10_9_r_sup_post();
        double NA_5_10_9_r_inf_post();
        /// <summary>
        /// Read-only flag telling callers whether a combination must be split into a sup case and
        /// an inf case.
        /// </summary>
        bool IsNecessaryToSplitTheCombinationToSupAndInf { get; }
        double NA_2_4_2_2_Gamma_p_fav { get; set; }
        double NA_2_4_2_2_Gamma_p_unfav { get; set; }
        #endregion

        #region 5.10.2.1 Susceptibility to fatigue failure
        double NA_5_10_2_1_1_K1();
        double NA_5_10_2_1_1_K2();
        #endregion

        #region 5.10.3

        double NA_5_10_3_2_K7();
        double NA_5_10_3_2_K8();

        #endregion

        #region Detailing
        SaTMethodType SaTMethodType { get; set; }

        DetailingBracketMethodType DetailingBracketMethodType { get; set; }

        AnchorageDetailType AnchorageDetailType { get; set; }

        double BLRPRecisionCheckValue { get; set; }
        #endregion

        // values used to define NCIs

        #region NCIs

        INonConformity EC2_7_3_4_Decompression_TensionTendons { get; }

        /// <summary>
        /// Get-only non-conformity definitions the setup hands out.
        /// </summary>
        INonConformity InfinityValueInCrackWidth { get; }

        INonConformity NotSatisfactoryDecompressionLimit { get; }

        INonConformity NotSatisfactoryCrackWidth { get; }

        #region NCIs SEC 2
        /// <summary>
        /// Partial factors chosen by CombinationType, so each combination type can get its own
        /// value.
        /// </summary>
        double NA_2_4_2_4_1_gammac(CombinationType type);
        double NA_2_4_2_4_1_gammaS(CombinationType type);
        double NA_2_4_2_4_1_gammaSP(CombinationType type);
        #endregion NCIs_SEC_3

        #region NCIs SEC 3
        bool NA_3_1_2_6_NCI_HighStrengthConcrete();
        double NA_3_1_4_5_NCI_InnerPerimeter();
        #endregion NCIs sec 3

        #region NCIs SEC_6
        bool NA_6_2_3_1_NCI_LimitLeverArm();
        double NA_6_2_5_1_NCI_IncreaseJointResistance();
        /// <summary>
        /// The joint coefficients c and mu from 6.2.5(2) are picked by CssJointType;
        /// NA_6_2_5_5_FatigueC derives a fatigue value from a given c.
        /// </summary>
        double NA_6_2_5_2_C(CssJointType type);
        double NA_6_2_5_5_FatigueC(double c);
        double NA_6_2_5_2_Mi(CssJointType type);
        double NA_6_3_2_4_Equation629(double ved, double vrdmax, double ted, double trdmax, bool opening);
        bool NA_6_3_2_5_NCI_Equation631();
        #endregion NCIs sec 6

        #region NCIs SEC 12
        /// <summary>
        /// The EN 1992-1-1 alphacc needs no input and the EN 1992-2 one takes fck; the
        /// plain-concrete alphaccpl and alphactpl come from 12.3.1(1).
        /// </summary>
        double NA_3_1_6_1_alphacc_92_1_1();
        double NA_3_1_6_1_alphacc_92_2(double fck);
        double NA_12_3_1_1_alphaccpl_92_1_1();
        double NA_12_3_1_1_alphactpl_92_1_1();
        #endregion

        #region NCIs SEC 12
        double NA_12_6_3_2_CoeffKp(double s, double acc, double bw, double i);
        #endregion

        #region reinf clauses NCIs

        #region SEC 8 - Detailing of reinf bars, prestressing tendons
        /// <summary>
        /// Nullable result, so callers must handle null; the limit takes the largest bar, the
        /// largest stone size and the number of layers.
        /// </summary>
        double? NA_8_2_2_MinLongReinfDist(double maxBarDiameter, double maxStoneDiameter, int numReinfLayers);
        #endregion SEC 8

        #region SEC 9 - Detailing rules - reinf memebers
        #region 9.2 Beams
        /// <summary>
        /// 9.2.1.1(1) NCI
        /// </summary>
        /// <param name="fctm"></param>
        /// <param name="fyk"></param>
        /// <param name="en2_2"></param>
        /// <returns></returns>
        double? NA_9_2_1_1_1_MinLongReinfPercBeam(double fctm, double fyk, bool en2_2, bool prestressing);
        /// <summary>
        /// Nullable like the other detailing methods, and takes only the en2_2 flag.
        /// </summary>
        double? NA_9_2_1_1_3_MaxLongReinfPercBeam(bool en2_2);
        #endregion 9.2 Beams

        #region 9.5 Columns
        double? NA_9_5_2_1_MinLongReinfDiamColumn(double minCSssDimension);
        double? NA_9_5_2_2_MinLongReinfPercColumn(double N, double fyd, double Ac, bool en2_2);
        double? NA_9_5_2_3_MaxLongReinfPercColumn();
        double? NA_9_5_2_4_MinNoBarCircColumn();
        double? NA_9_5_3_1_MinShearReinfDiamColumn(double diameter, bool en2_2);
        /// <summary>
        /// Stirrup spacing here depends on the CombinationType as well as the minimum bar diameter.
        /// </summary>
        double? NA_9_5_3_3_MaxShearReinfDistColumn(double minDiameter, CombinationType type);
        #endregion 9.5 Columns

        #region 9.3 Slabs
        /// <summary>
        /// 9.3.1.1(3) NCI
        /// </summary>
        /// <param name="h"></param>
        /// <param name="en2_2"></param>
        /// <returns></returns>
        double? NA_9_3_1_1_3_MaxMainReinfDistSlab(double h, bool en2_2);
        /// <summary>
        /// 9.3.1.1(3) NCI
        /// </summary>
        /// <param name="h"></param>
        /// <param name="en2_2"></param>
        /// <returns></returns>
        double? NA_9_3_1_1_3_MaxTransReinfDistSlab(double h, bool en2_2);

        //Geometrický stupeň vyztuženia protinormálovou výstužou: CSN EN 1992-1-1+NA:2011, NCI 9.3.2(2)

        /// <summary>
        /// NCI 9.3.2(2) Geometrický stupeň vyztuženia protinormálovou výstužou
        /// </summary>
        double? NA_9_3_2_2_MinShearReinfPercSlab(double fck, double fctm, double fyk, double fyd, double fywk,
            double h, double b, double ved, double vrdc);

        //Maximálna vzdialenosť protinormálovej výstuže: CSN EN 1992-1-1+NA:2011, NCI 9.3.2(2)
        double? NA_9_3_2_4_MaxShearReinfDistSlab(double h, double d, double alpha, double ved, double vrdmax);

        //Maximálna vzdialenosť pozdĺžnej výstuže pre pozdĺžny smykový prenos: CSN EN 1992-1-1+NA:2011, NCI 9.3.2(6)
        double? NA_9_3_2_5_MaxShearReinfTransDistSlab(double h, double d);
        #endregion 9.3 Slabs
        #region 9.2 Beams
        //Geometrický stupeň vyztuženia protinormálovou výstužou: CSN EN 1992-1-1+NA:2011, NCI 9.2.2(5)
        /// <summary>
        /// NCI 9.2.2(5)
        /// </summary>
        double? NA_9_2_2_5_MinShearReinfPercBeam(double fck, double fctm, double fyk, double fyd, double fywk);

        //Maximálna vzdialenosť strmienkov: CSN EN 1992-1-1+NA:2011, NCI 9.2.2(6)
        double? NA_9_2_2_6_MaxShearReinfDistBeam(double d, double alpha, double ved = 0, double vrdc = 0, double vrdmax = 0, double fck = 0, double h = 0);

        //Maximálna vzdialenosť ohnutej prutovej výstuže: CSN EN 1992-1-1+NA:2011, NCI 9.2.2(7)
        double? NA_9_2_2_7_MaxBentUpReinfDist(double h, double d, double alpha);

        // Maximálna vzdialenosť protinormálovej výstuže pre pozdĺžny smykový prenos: CSN EN 1992-1-1+NA:2011, NCI 9.2.2(8)
        double? NA_9_2_2_8_MaxShearReinfTransDist(double d, double ved = 0, double vrdmax = 0, double fck = 0, double h = 0);
        #endregion

        #region 9.6 Walls
        //Zvislá výstuž: CSN EN 1992-1-1+NA:2011, NCI 9.6.2(2)
        double? NA_9_6_2_1_MinVertReinfPercWall(double area, double ned, double fyd);

        //Maximálna vzdialenosť zvislej výstuže: CSN EN 1992-1-1+NA:2011, NCI 9.6.2(4)
        double? NA_9_6_2_3_MaxVertReinfDistWall(double depth);

        //Vodorovná vnútorná výstuž: CSN EN 1992-1-1+NA:2011, NCI 9.6.3(2)
        double? NA_9_6_3_1_MinHorReinfPercWall(double longReinfPerc);

        //Maximálna vzdialenosť vodorovnej výstuže: CSN EN 1992-1-1+NA:2011, NCI 9.6.3(3)
        double? NA_9_6_3_2_MaxHorReinfDistWall(bool en2_2);
        #endregion

        #region 9.7 Deep beams
        // 9.7(1) Minimum reinforcement percentage in deep beams
        double? NA_9_7_1_MinReinfPercDeepBeam(double area, bool en2_2);
        #endregion
        #endregion SEC 9

        #region Other NCI
        /// <summary>
        /// NA 8.3.2
        /// </summary>
        /// <param name="stirrupDiameter"></param>
        /// <returns></returns>
        double? NA_8_3_2_MinDiameterOfMandrel(double stirrupDiameter);
        #endregion Other NCI
        #endregion NCIs reinf clauses

        #endregion NCIs

        

        //6.5.2.3 Resistance of members without transverse reinforcement
        double NA_6_5_2_3_Ni(double fck, double alphacc);
        /// <summary>
        /// Each of these 6.5 and Annex J coefficients can be overwritten through its paired setter
        /// method.
        /// </summary>
        void SetNA_6_5_2_3_Ni(double value);
       
        //6.5.4.4 Resistance to shear and bending in beams with transverse reinforcement
        double NA_6_5_4_4_K1();
        void SetNA_6_5_4_4_K1(double value);
        double NA_6_5_4_4_K2();
        void SetNA_6_5_4_4_K2(double value);
        double NA_6_5_4_4_K3();
        void SetNA_6_5_4_4_K3(double value);
        double NA_J_3_2_K1();
        void SetNA_J_3_2_K1(double value);
        double NA_J_3_3_K2();
        void SetNA_J_3_3_K2(double value);
        /// <summary>
        /// Returns two results through out parameters k and lambda from Table 7.4N, chosen by
        /// structural system and reinforcement ratio.
        /// </summary>
        void NaTable74N(TypeStructuralSystem typeStructuralSystem, double ratioReinforcement, out double k, out double lambda);
        /// <summary>
        /// Method form taking the code flag and fck, beside the fixed NA_Alphacc_92_* properties.
        /// </summary>
        double  NA_Alphacc(bool codeEN1992_2, double fck);
        double  NA_Alphact(bool codeEN1992_2);

        /// <summary>
        /// key selects the Setup2Values pair that receives value1 and value2.
        /// </summary>
        void SetSetup2Values(double value1, double value2, int key);
        void SetNationalAnnexCode(NationalAnnexCode code);

        /// <summary>
        /// customName defaults to null when not given.
        /// </summary>
        void ReadXElement(XElement source, string customName = null);

        /// <summary>
        /// Getters here report nadValue through an out bool alongside the values; the setters take
        /// only the values.
        /// </summary>
        void GetNA_GammaC(out bool nadValue, out double value1, out double value2);
        void SetNA_GammaC(double value1, double value2);
        void GetNA_GammaS(out bool nadValue, out double value1, out double value2);
        void SetNA_GammaS(double value1, double value2);
        double GetNA_GammaSP(out bool nadValue);
        void SetNA_GammaSP(double newValue);

        void GetNA_GammaC_BLR(out bool nadValue, out double value1, out double value2);
        void SetNA_GammaC_BLR(double value1, double value2);
        double GetNA_GammaSP_BLR(out bool nadValue);
        void SetNA_GammaSP_BLR(double newValue);

        #region Mechanical properties

        double GetNA_AlphaCT(bool codeEN1992_2);

        void SetNA_AlphaCT(double newValue, bool codeEN1992_2);

        double GetNA_AlphaCC_92_1_1();

        void SetNA_AlphaCC_92_1_1(double newValue);

        #endregion Mechanical properties

        #region Shear design

        double GetNA_CoeffCrdc(out bool nadValue);

        void SetNA_CoeffCrdc(double newValue);


        double GetNA_CoeffK1(out bool nadValue);

        void SetNA_CoeffK1(double newValue);


        double GetNA_ThetaMin(out bool nadValue);

        void SetNA_ThetaMin(double newValue);



        void GetNA_AlphaCw(out bool nadValue, out bool check, out double alpha);

        void SetNA_AlphaCw(bool check, double newValue);

        #endregion Shear design

        #region Serviceability

        #region 7.3.1

        /// <summary>
        /// These accessors address one cell by exposure class, prestressed flag and columnIndex.
        /// They return flags saying whether the wmax and decompression limits are active, plus both
        /// values.
        /// </summary>
        void GetNA_7_3_1_Wmax_Ec2_1_1(ExposureClassEc2 expClass, bool prestressed, int columnIndex, out bool nadValue, out bool active_wmax, out bool active_decompression, out double wmax, out double decompression);

        void SetNA_7_3_1_Wmax_Ec2_1_1(ExposureClassEc2 expClass, bool prestressed, int columnIndex,
            bool active_wmax, bool active_decompression, double wmax, double decompression);


        void GetNA_7_3_1_DeltaSigma_Ec2_1_1(out bool nadValue, out double deltaSigma1, out double deltaSigma2, out double deltaSigma3);

        void SetNA_7_3_1_DeltaSigma_Ec2_1_1(double deltaSigma1, double deltaSigma2, double deltaSigma3);


        void GetNA_7_3_1_Wmax_Ec2_2(ExposureClassEc2 expClass, bool prestressed, int columnIndex, out bool nadValue, out bool active_wmax, out bool active_decompression, out double wmax, out double decompression);

        void SetNA_7_3_1_Wmax_Ec2_2(ExposureClassEc2 expClass, bool prestressed, int columnIndex,
            bool active_wmax, bool active_decompression, double wmax, double decompression);


        void GetNA_7_3_1_DeltaSigma_Ec2_2(out bool nadValue, out double deltaSigma1, out double deltaSigma2, out double deltaSigma3);

        void SetNA_7_3_1_DeltaSigma_Ec2_2(double deltaSigma1, double deltaSigma2, double deltaSigma3);


        /// <summary>
        /// EN 1992-2 variant addressed by pretension flag and protection level instead of a column
        /// index.
        /// </summary>
        void GetNA_7_3_1_WmaxValue_Ec2_2(bool pretens, PrestressProtectionLevelEc2 level, ExposureClassEc2 expClass,
            out bool nadValue, out bool active_wmax, out bool active_decompression, out double wmax, out double decompression);

        void SetNA_7_3_1_WmaxValue_Ec2_2(bool pretens, PrestressProtectionLevelEc2 level, ExposureClassEc2 expClass,
            bool active_wmax, bool active_decompression, double wmax, double decompression);

        #endregion

        #region 9.2

        /// <summary>
        /// One flag and four numbers, the same count as the Setup4Values shape.
        /// </summary>
        void GetNA_MinLongReinfDist(out bool nadValue, out bool check, out double value1, out double value2, out double value3, out double value4);

        void SetNA_MinLongReinfDist(bool check, double value1, double value2, double value3, double value4);

        #endregion

        #region 9.5


        void GetNA_8_3_2_MinDiameterOfMandrel(out bool nadValue, out bool check, out double value1, out double value2);
        void SetNA_8_3_2_MinDiameterOfMandrel(bool check, double value1, double value2);




        void GetNA_MinLongReinfDiamColumn(out bool nadValue, out bool check, out double value1, out double value2);

        void SetNA_MinLongReinfDiamColumn(bool check, double value1, double value2);


        void GetNA_MinLongReinfPercColumn(out bool nadValue, out bool check, out double value1, out double value2);

        void SetNA_MinLongReinfPercColumn(bool check, double value1, double value2);


        void GetNA_MaxShearReinfDistColumn(out bool nadValue, out bool check, out double value1, out double value2);

        void SetNA_MaxShearReinfDistColumn(bool check, double value1, double value2);

        #endregion

        #region 9.6

        #endregion

        #region 9.9

        /// <summary>
        /// The beam maximum carries a flag and a single value only.
        /// </summary>
        void GetNA_MaxLongReinfPercBeam(out bool nadValue, out bool check, out double value1);

        void SetNA_MaxLongReinfPercBeam(bool check, double value1);

        #endregion

        #region 9.2

        void GetNA_MinShearReinfPercBeam(out bool nadValue, out bool check, out double value1);

        void SetNA_MinShearReinfPercBeam(bool check, double value1);

        /// <summary>
        /// pairIndex selects which value pair is read or written; the setter takes check before
        /// pairIndex, while the getter puts pairIndex first.
        /// </summary>
        void GetNA_MaxShearReinfDistBeam(int pairIndex, out bool nadValue, out bool check, out double value1, out double value2);

        void SetNA_MaxShearReinfDistBeam(bool check, int pairIndex, double value1, double value2);

        void GetNA_MaxShearReinfTransDist(int pairIndex, out bool nadValue, out bool check, out double value1, out double value2);

        void SetNA_MaxShearReinfTransDist(bool check, int pairIndex, double value1, double value2);


        /// <summary>
        /// Uses the same pairIndex addressing, for the eccentricity option.
        /// </summary>
        MinimumEccentricity GetNA_MinimumEccentricity(int pairIndex, out bool nadValue);

        void SetNA_MinimumEccentricity(int pairIndex, MinimumEccentricity value);


        bool GetNA_CheckMaxHeightCompressionZone(out bool nadValue);

        void SetNA_CheckMaxHeightCompressionZone(bool value);


        CodeEditionOfShearCheckNEN GetNA_CodeEditionOfShearCheck(out bool nadValue);

        void SetNA_CodeEditionOfSheaCheck(CodeEditionOfShearCheckNEN value);


        double GetNA_DLower(out bool nadValue);

        void SetNA_DLower(double value);

        #endregion

        #endregion

        //Fatigue methods
        SetupTableFat63N NA_TableFatigue63N { get; }
        SetupTableFat64N NA_TableFatigue64N { get; }
        double NA_6_8_7_1_K1();
        double NA_6_8_7_1_K1_101();
        double NA_2_4_2_3_1_gammaFfat();
        double NA_6_8_7_1NCyclesFatigue();
        /// <summary>
        /// Tells which methods user has set in setup(methods of the section 6.8.7(1))
        /// </summary>
        FatigueMethodConcreteUnderCompression_1992_1_1 FatigueMethod { get; }
        //load coefficient 4.5.3.2. (4.5n1) (4.5n2)
        double? GetNobsAccTable45n1991_2(TrafficCategoriesEc2 trafficCategories);

        /// <summary>
        /// fatigue verification of the reinforcing steel under variable loads: prestressed beams
        /// </summary>
        /// <param name="nCycles">Count of cycles</param>
        /// <returns></returns>
        double DeltaSigmaRskNonPrestressedReinforcement(double nCycles, FatigueTypeOfReinforcement fatigueTypeOfReinforcement,
            double? diameterOfMandrel, double diameter, double yieldStrength, ReinfClass reinfClass, bool stirrup);
        double DeltaSigmaRskPrestressingReinforcement(double nCycles, FatigueTypeOfPrestressingSteel fatigueCurveOfPrestressingSteel,
            double yieldStrength, FatigueCategory fatigueCategory, PrestressSteelType prestressSteelType, bool tensileZone);

        double NA_NN_112_Gamma_sd();

        double CoefficientOfTensionConcrete();

        SetupTableJointParametersEc2 TableJointParameters { get; set; }

        JointShearStressType JointShearStressType { get; set; }

        int SubintervalsPerDecade { get; set; }

        /// <summary>
        /// If true, the exclusion zone of bonded tendons will be ignored for crack width calculation.
        /// </summary>
        bool NoTendonExclusion { get; set; }


        /// <summary>
        /// Specifies the National Annex used for the crack width calculation. 
        /// It was added to override the value from setup which can be Student e.g.
        /// </summary>
        [Obsolete]
        NationalAnnexCode CracWidthNationalAnnex { get; set; }

        /// <summary>
        /// Stream-based counterpart to ReadXElement for the whole setup.
        /// </summary>
        void DeserializeFromXml(System.IO.Stream stream);
        void SerializeToXml(System.IO.Stream stream);


        /// <summary>
        /// Returns a separate IConcSetupECEN meant for BLR use.
        /// </summary>
        IConcSetupECEN GetConcreteSetupBLR();


        #region BLP / BLR

        /// <summary>
        /// BLP - BLR - Moment resistance method
        /// </summary>
        bool FireResistanceCheck { get; set; }
        double F_NA_5_3_2_2 { get; set; }
        WallWeb F_NA_5_6_1_1 { get; set; }

        Setup2Values<double, double> F_NA_6_4_2_1 { get; set; }

        /// <summary>
        /// Marked Obsolete, so the compiler warns on any use.
        /// </summary>
        [Obsolete]
        bool FatigueCheck { get; set; }
        [Obsolete]
        bool FatigueAnnexNN { get; }

        #endregion


    }
}
