/*
 * Builds the concrete project data and one concrete member data object for the current check
 * member from the setup EMD data and the check settings, and adds them to the IOM. Run needs
 * mapCrtData.m_checkMember to be set beforehand, as XEP_CheckMember1DMapping.Run does, and throws
 * otherwise. Corrosion attack, creep data and design working life are read from the setup file,
 * while the member type and the calculation setup come from helpers that call XEP_EmdDir.GetData
 * again. Small converter methods turn integer codes from the files into IOM enums and throw on
 * unknown codes, which aborts Run before the member data is added.
 */
using CI.Mathematics;
using MellaRia.Infrastructure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Model;
using System;
using System.Linq;
using System.Text;
using XEP_EsaModelData.EmdData.Inputs;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
    class XEP_ConcreteMemberDataFromSetupMapping : XEP_BaseIomMapping
    {
        public XEP_ConcreteMemberDataFromSetupMapping() : base("MemberDataFromSetup.emd")
        {
        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {           
            // Element below is built from the check member, so a missing one is rejected here
            // before anything is written to the model.
            if (mapCrtData.m_checkMember == null)
            {
                throw new Exception("Check member not set!");
            }

            // All three setup values are read before any object is built.
            IXEP_CorrosionAttack corrosionAttack = XEP_EmdDir.GetData().MemberDataFromSetupFile.GetCorrosionAttack();
            IXEP_CreepSetupData creepData = XEP_EmdDir.GetData().MemberDataFromSetupFile.GetCreepSetupData();
            int designWorkingLife = XEP_EmdDir.GetData().MemberDataFromSetupFile.GetDesignWorkingLife();

            // ProjectDataConcrete is replaced on every Run, and it is assigned before the
            // converters below have a chance to throw. DesignWorkingLife is the day count divided
            // by 365 using integer division and then made positive. For example, 18262 days gives
            // 50 years and -18250 also gives 50.
            mapCrtData.m_iom.ProjectDataConcrete = new ProjectDataConcreteEc2
            {
                DesignWorkingLife = Math.Abs((int)(designWorkingLife / 365)),
                CodeEN1992_2 = false,
                CodeEN1992_3 = false
            };

            // The beam and column blocks are fixed values, not values from the file. For example,
            // the column has L0Y = L0Z = L = 3, and each c and c0 coefficient is π² ≈ 9.87.
            // NoCorrosionCheck is true only when all five corrosion codes are 0. Each other check
            // flag is true exactly when its own code is nonzero. For example, Carbonation 3 with
            // every other code 0 gives CarbonationCheck true with XC3, and NoCorrosionCheck false.
            ConcreteMemberDataEc2 iomConcreteMemberData = new ConcreteMemberDataEc2
            {
                Element = new ReferenceElement(mapCrtData.m_checkMember),
                MemberType = MemberTypeFromEmd(),
                RelativeHumidity = creepData.RH,
                CreepCoeffInfinityValue = EMDTypePhiToCreepCoeffInfinityValue(creepData.TypePhi),
                CreepCoeffInfinity = creepData.Phi,
                MemberImportance = MemberImportance.No,
                DeflectionRequirement = DeflectionRequirementEc2.Satisfied,
                CalculationSetup = EmdCalculationSetup(mapCrtData),
                
                BeamData = new BeamDataEc2
                {
                    TypeOfCalculation = TypeOfCalculationDeflection.dBeam,
                    Ln = 1,
                    BeamSpanLength = 1,
                    TypeOfSupportLeft = TypeOfSupportConditions.Simple,
                    TypeOfSupportRight = TypeOfSupportConditions.Simple,
                    WidthOfSupportLeft = 0.4,
                    WidthOfSupportRight = 0.4,
                    DeflectionSheme = TypeDeflectionSheme.DistributedLoad,
                    CheckLimitDeflection = true,
                    IsUserLimitDeflection = false,
                    UserLimitDeflection = double.NaN,
                    CheckLimitDeflRheoEffects = false,
                    UserLimitDeflRheoEffects = double.NaN,
                    IsAbsValueLimitDeflection = false,
                    IsYDirectionData = false,
                    RequiredCamber = 0
                },
                ColumnData = new ColumnDataEc2
                {
                    ImperfectionsInput = InputValue.User,
                    SecondOrderEffectInput = InputValue.User,
                    CalculateY = true,
                    CalculateZ = true,
                    EffectiveLength = InputValue.User,
                    L0Y = 3,
                    L0Z = 3,
                    L = 3,
                    FemLenghtFromFlexibleSupport = false,
                    FemL0Y = double.NaN,
                    FemL0Z = double.NaN,
                    SupportTopY = SupportType.Fixed,
                    SupportTopZ = SupportType.Fixed,
                    SupportBottomY = SupportType.Fixed,
                    SupportBottomZ = SupportType.Fixed,
                    ImperfectionDirection = ImperfectionDirection.Automatically,
                    BracedY = false,
                    BracedZ = false,
                    GeometricImperfectionsULS = true,
                    GeometricImperfectionsSLS = false,
                    EffectConsidered = EffectConsideredType.Both,
                    TotalL = 20,
                    NumberOfVerticalMembersY = 1,
                    NumberOfVerticalMembersZ = 1,
                    Calculation2ndOrderEffect = true,
                    SecondOrderEffectMethod = SecondOrderEffectMethodEc2.NominalStiffness,
                    ValueTypeOfc0Y = ValueTypec0.User,
                    UserValuec0Y = Math.Pow(Math.PI, 2),
                    ValueTypeOfc0Z = ValueTypec0.User,
                    UserValuec0Z = Math.Pow(Math.PI, 2),
                    ValueTypeOfcY = ValueTypec.User,
                    UserValuecY = Math.Pow(Math.PI, 2),
                    ValueTypeOfcZ = ValueTypec.User,
                    UserValuecZ = Math.Pow(Math.PI, 2)
                },
                ExposureClassesData = new ExposureClassesDataEc2
                {
                    NoCorrosionCheck = corrosionAttack.Carbonation == 0
                        && corrosionAttack.Chlorides == 0
                        && corrosionAttack.ChloridesFromSea == 0
                        && corrosionAttack.FreezeThaw == 0
                        && corrosionAttack.Chemical == 0,
                    CarbonationCheck = corrosionAttack.Carbonation != 0,
                    ChloridesCheck = corrosionAttack.Chlorides != 0,
                    ChloridesFromSeaCheck = corrosionAttack.ChloridesFromSea != 0,
                    FreezeAttackCheck = corrosionAttack.FreezeThaw != 0,
                    ChemicalAttackCheck = corrosionAttack.Chemical != 0,

                    Carbonation = EMDCarbonationToExposure(corrosionAttack.Carbonation),
                    Chlorides = EMDChloridesToExposure(corrosionAttack.Chlorides),
                    ChloridesFromSea = EMDChloridesFromSeaToExposure(corrosionAttack.ChloridesFromSea),
                    FreezeAttack = EMDFreezeThawToExposure(corrosionAttack.FreezeThaw),
                    ChemicalAttack = EMDFChemicalToExposure(corrosionAttack.Chemical)
                },
                TimeAxis = new TimeAxis()
            };

            // Three time points are added in ascending time order, and each day count passes
            // through Conversions.DaysToSystem. t0 sits at time 0 and is the only point marked as
            // a stage.
            iomConcreteMemberData.TimeAxis.Times.Add(
                    new TimePoint
                    {
                        Name = "t0",
                        Time = 0.0,
                        Stage = true,
                        Age = 0,
                        Prestressing = false,
                        LastConstructionStage = false,
                        Fix2DRotation = false
                    });

            // tg at 28 days is the only point flagged for prestressing and as the last
            // construction stage.
            iomConcreteMemberData.TimeAxis.Times.Add(
                new TimePoint
                {
                    Name = "tg",
                    Time = Conversions.DaysToSystem(28),
                    Stage = false,
                    Age = 0,
                    Prestressing = true,
                    LastConstructionStage = true,
                    Fix2DRotation = false
                });


            // tinf lies only 0.1 day after tg, so the axis ends just past the 28-day point.
            iomConcreteMemberData.TimeAxis.Times.Add(
                new TimePoint
                {
                    Name = "tinf",
                    Time = Conversions.DaysToSystem(28.1),
                    Stage = false,
                    Age = 0,
                    Prestressing = false,
                    LastConstructionStage = false,
                    Fix2DRotation = false
                });

            // The member data is added only after every converter above has succeeded, so a bad
            // code in the file leaves no member data in the model.
            mapCrtData.m_iom.AddObject(iomConcreteMemberData);
        }

        /// <summary>
        /// Public and static, and it rereads the member type code from the setup file on each call.
        /// Codes 1 and 4 give Column and 128 gives Tunnel. Every other code, including 0 and
        /// unknown values, falls back to Beam rather than throwing.
        /// </summary>
        public static ConcreteMemberType MemberTypeFromEmd()
        {
            int memberType = XEP_EmdDir.GetData().MemberDataFromSetupFile.GetMemberType();
            switch (memberType)
            {
                case 1:
                case 4:
                    return ConcreteMemberType.Column;
                case 128:
                    return ConcreteMemberType.Tunnel;
                default:
                    return ConcreteMemberType.Beam;
            }
        }

        /// <summary>
        /// Starts from the check settings file, where each nonzero setting turns its checks on.
        /// CapacityNM drives both ULS response and diagram, and ShearAndTorsionVT drives both shear
        /// and torsion. Interaction stays off only when InteractionNMVT and ShearAndTorsionVT are
        /// both 0. Stress limitation stays off only when both stress limitation settings are 0.
        /// Stiffnesses, deflections, M-N-kappa, section characteristics, fatigue and brittle
        /// failure are always off.
        /// </summary>
        private CalculationSetup EmdCalculationSetup(XEP_MappingCurrentData mapCrtData)
        {
            IXEP_EmdCheckSettingsData settings = XEP_EmdDir.GetData().CheckSettingsFile.GetCheckSettingsData();

            var ret = new CalculationSetup
            {
                UlsResponse = settings.CapacityNM == 0 ? false : true,
                UlsDiagram = settings.CapacityNM == 0 ? false : true,
                UlsShear = settings.ShearAndTorsionVT == 0 ? false : true,
                UlsTorsion = settings.ShearAndTorsionVT == 0 ? false : true,
                UlsInteraction = settings.InteractionNMVT == 0 && settings.ShearAndTorsionVT == 0 ? false : true,
                SlsCrack = settings.CrackWidth == 0 ? false : true,
                SlsStressLimitation = settings.StressLimitationConReinf == 0 && settings.StressLimitationPrestress == 0 ? false : true,
                SlsStiffnesses = false,
                SlsDeflections = false,
                Detailing = settings.DetailingProvision == 0 ? false : true,
                MNKappaDiagram = false,
                CrossSectionCharacteristics = false,
                Fatigue = false,
                SlsBrittleFailure = false,
            };

            // For the overall check, the file-based flags are overridden according to the load
            // combination type. Any string other than the three handled leaves the file-based
            // settings unchanged.
            if (mapCrtData.m_check == XEP_CheckResultsId.OveralCheck)
            {
                var combiTypeConventer = new XEP_SectionCheckCommonLibrary.Conventors.XEP_CombiTypeConventor();
                // The converter gets only the combination type; its other three arguments are
                // passed as null.
                string sCombiType = (String)combiTypeConventer.Convert(mapCrtData.m_loadCombiData.CombiType, null, null, null);

                // LC turns on all eight ULS, SLS and detailing flags.
                if (sCombiType == "LC")
                {
                    ret.UlsResponse = true;
                    ret.UlsDiagram = true;
                    ret.UlsShear = true;
                    ret.UlsTorsion = true;
                    ret.UlsInteraction = true;
                    ret.SlsCrack = true;
                    ret.SlsStressLimitation = true;
                    ret.Detailing = true;
                }
                else if (sCombiType == "ULS")
                {
                    // ULS keeps the ULS checks and detailing on but turns off the crack and stress
                    // limitation checks.
                    ret.UlsResponse = true;
                    ret.UlsDiagram = true;
                    ret.UlsShear = true;
                    ret.UlsTorsion = true;
                    ret.UlsInteraction = true;
                    ret.SlsCrack = false;
                    ret.SlsStressLimitation = false;
                    ret.Detailing = true;
                }
                else if (sCombiType == "SLS")
                {
                    // SLS turns on only crack width and stress limitation; every ULS check and
                    // detailing are off.
                    ret.UlsResponse = false;
                    ret.UlsDiagram = false;
                    ret.UlsShear = false;
                    ret.UlsTorsion = false;
                    ret.UlsInteraction = false;
                    ret.SlsCrack = true;
                    ret.SlsStressLimitation = true;
                    ret.Detailing = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Carbonation codes 0 to 4 map to None and XC1 to XC4. Any other code throws, which aborts
        /// Run.
        /// </summary>
        private ExposureClassEc2 EMDCarbonationToExposure(int carbonation)
        {
            switch (carbonation)
            {
                case 0:
                    return ExposureClassEc2.None;
                case 1:
                    return ExposureClassEc2.XC1;
                case 2:
                    return ExposureClassEc2.XC2;
                case 3:
                    return ExposureClassEc2.XC3;
                case 4:
                    return ExposureClassEc2.XC4;
            }
            throw new Exception("Invalid carbonation value in emd file!");
        }

        /// <summary>
        /// Chloride codes 0 to 3 map to None and XD1 to XD3; other codes throw.
        /// </summary>
        private ExposureClassEc2 EMDChloridesToExposure(int chlorides)
        {
            switch (chlorides)
            {
                case 0:
                    return ExposureClassEc2.None;
                case 1:
                    return ExposureClassEc2.XD1;
                case 2:
                    return ExposureClassEc2.XD2;
                case 3:
                    return ExposureClassEc2.XD3; 
            }
            throw new Exception("Invalid chlorides value in emd file!");
        }

        /// <summary>
        /// Sea chloride codes 0 to 3 map to None and XS1 to XS3; other codes throw.
        /// </summary>
        private ExposureClassEc2 EMDChloridesFromSeaToExposure(int chloridesFromSea)
        {
            switch (chloridesFromSea)
            {
                case 0:
                    return ExposureClassEc2.None;
                case 1:
                    return ExposureClassEc2.XS1;
                case 2:
                    return ExposureClassEc2.XS2;
                case 3:
                    return ExposureClassEc2.XS3;
            }
            throw new Exception("Invalid chlorides from sea value in emd file!");
        }

        /// <summary>
        /// Freeze/thaw codes 0 to 4 map to None and XF1 to XF4; other codes throw.
        /// </summary>
        private ExposureClassEc2 EMDFreezeThawToExposure(int freezeThaw)
        {
            switch (freezeThaw)
            {
                case 0:
                    return ExposureClassEc2.None;
                case 1:
                    return ExposureClassEc2.XF1;
                case 2:
                    return ExposureClassEc2.XF2;
                case 3:
                    return ExposureClassEc2.XF3;
                case 4:
                    return ExposureClassEc2.XF4;
            }
            throw new Exception("Invalid freeze/thaw value in emd file!");
        }

        /// <summary>
        /// Codes 0 to 4 are accepted: 0 gives None, 1 to 3 give XA1 to XA3, and 4 also gives XA3.
        /// Other codes throw.
        /// </summary>
        private ExposureClassEc2 EMDFChemicalToExposure(int chemical)
        {
            switch (chemical)
            {
                case 0:
                    return ExposureClassEc2.None;
                case 1:
                    return ExposureClassEc2.XA1;
                case 2:
                    return ExposureClassEc2.XA2;
                case 3:
                    return ExposureClassEc2.XA3;
                case 4:
                    return ExposureClassEc2.XA3;
            }
            throw new Exception("Invalid chemical value in emd file!");
        }

        /// <summary>
        /// TypePhi 0 gives InputValue.User, 1 gives Program and 2 gives No; this tells how
        /// CreepCoeffInfinity (Phi) is taken. Other codes throw.
        /// </summary>
        private InputValue EMDTypePhiToCreepCoeffInfinityValue(int typePhi)
        {
            switch(typePhi)
            {
                case 0:
                    return InputValue.User;
                case 1:
                    return InputValue.Program;
                case 2:
                    return InputValue.No;
            }
            throw new Exception("Invalid TypePhi value in emd file!");
        }
    }
}
