/*
 * Holds the settings for meshing and checking a model: division counts, element sizes, iteration
 * and strain limits, bolt and weld coefficients, design code selectors and safety factors. Each is
 * a get/set property over a private field or an auto-property. The constructor gives most of them
 * a default, so a new instance can be used without further setup. No setter checks its value, so
 * whatever a caller assigns is stored as given. Several properties read fields under different
 * names, and WeldKcoeffConstant ignores its setter and returns a fixed value.
 */
using System;
using GALVENO.DataModel;

namespace AnalysisModel
{
    //*******************************************************************
    public class MeshSetup : AnalysisElemBase, IMeshSetup
    {
        /// <summary>
        /// Backing fields for the properties below. Their defaults are assigned in the constructor,
        /// not here, so a default is changed by editing the constructor.
        /// </summary>
        private int bardiv;
        private int roddiv;
        private double divtoloned;
        private double minSize;
        private double maxSize;
        private int numEdgeElement;
        private int numEdgeElementRhs;
        private int numEdgeElementPlate;
        private bool stopAtLimitStrain;
        private double limitStrain;
        private double anchorLengthForStiffness;
        private int numberIterations;
        private int mdiv;
        private bool addBoreHoles;
        private double sizeRefinement;
        private double plateThicknessBoltCoeff;
        private double plateThicknessWeldCoeff;
        private bool boltTensionLimitDecreased;
        private bool shearGapElement;
        private double boltStiffnessCoefficientAxial;
        private double boltStiffnessCoefficientShear;
        private bool stiffCoeffAlternative;
        private double stiffCoeffC1;
        private double stiffCoeffC2;
        private double shearGapSize;
        private int analysisCheck;
        private int designCode;
        private int designSubcode;
        private int fireDesignMode;
        private bool applyPlasticWeldElements;
        /// <summary>
        /// The constructor does not assign this field, so WeldKcoeff reads 0 until something sets
        /// it.
        /// </summary>
        private double weldKcoeff;
        private double materialFyFactor;
        private bool deformationCapacity;
        private double weldEccFactor;
        private bool applyBoltInteraction;
        private double weldEpsFactor;
        private double frictionCoefficientPbolt;
        private double factorPreloadBolt;
        private double gammaM7;
        private int rhsDivision;
        private double weldRefFactor;
        private double decreasingFtrd;
        /// <summary>
        /// Exposed as the SafeFactor property, not under a weld-specific name.
        /// </summary>
        private double weldSafeFactor;
        private double filletwelds;
        private bool baseMetal;
        private bool rigidBP;
        private double meshMultiplier;
        private int nep;
        /// <summary>
        /// These three fields are exposed as SafeFactorFireGammaMfi, SafeFactorHtGammaMu and
        /// SafeFactorGammaM3EN, in that order.
        /// </summary>
        private double gammaMfi;
        private double gammaMu;
        private double gammaM3;
        private double boltTensileShearSafeFactorAisc;
        private double boltBearingSafeFactorAisc;
        private bool applyBetapBoltShearResistance;

        #region General diagram en1993-1-2 5.1

        /// <summary>
        /// Only the fields in this region carry NonSerialized. Serializers that honour the
        /// attribute skip them, so a restored instance does not bring back values set before
        /// saving.
        /// </summary>
        [NonSerialized]
        private bool applyGeneralDiagram;

        [NonSerialized]
        private double kt;
        [NonSerialized]
        private double ks;
        [NonSerialized]
        private double flt;
        [NonSerialized]
        private double fls;
        [NonSerialized]
        private double ktn;
        [NonSerialized]
        private double ksn;

        #endregion

        //*******************************************************************
        public MeshSetup()
        {
            // Auto-properties are set here through their setters. The ones not set here keep the
            // runtime default of 0 or false: PboltLoadType, WeldingType, ServiceFactor,
            // ServiceFactor_Mb, ServiceFactor_Mf, ServiceFactor_M0, StageAnalysis,
            // ReductionFactorTension, ReductionFactorShear, Multiply, CbcondFactor, FireAnalysis
            // and LimitPlasticStrainForHighStrengthSteel.
            this.NumFemElem1D = 2;
            this.ElementSize = 0.8;
            this.NumFemElem1DVariable = 5;
            this.bardiv = 5;
            this.roddiv = 3;
            // A small default of 1e-6, kept as its own value apart from the mesh sizes below.
            this.divtoloned = 0.000001;
            // Defaults give minSize 0.01 below maxSize 0.05. The setters do not check the order,
            // so a caller can store a minimum larger than the maximum.
            this.minSize = 0.01;
            this.maxSize = 0.05;
            // Separate edge element counts of 8, 16 and 20, one for each of the three edge
            // properties; changing one leaves the others as they are.
            this.numEdgeElement = 8;
            this.numEdgeElementRhs = 16;
            this.numEdgeElementPlate = 20;
            this.stopAtLimitStrain = false;
            // The 0.05 limit is stored even though stopAtLimitStrain is false. The flag and the
            // limit are independent fields.
            this.limitStrain = 0.05;
            this.anchorLengthForStiffness = 8;
            // Default iteration count of 15, stored as an int with no upper or lower bound
            // enforced.
            this.numberIterations = 15;
            this.mdiv = 3;
            this.addBoreHoles = false;
            this.sizeRefinement = 2.0;
            this.plateThicknessBoltCoeff = 0.5;
            this.plateThicknessWeldCoeff = 0.5;
            this.boltTensionLimitDecreased = false;
            this.shearGapElement = false;
            this.boltStiffnessCoefficientAxial = 1.0;
            this.boltStiffnessCoefficientShear = 1.0;
            this.stiffCoeffAlternative = false;
            this.stiffCoeffC1 = 0.03;
            this.stiffCoeffC2 = 8.0;
            this.shearGapSize = 1.0;
            this.analysisCheck = 0;
            // Design code, subcode and fire design mode are plain integers with defaults 1, 0 and
            // 0. Any int is accepted; nothing maps them to a named set here.
            this.designCode = 1;
            this.designSubcode = 0;
            this.fireDesignMode = 0;
            this.applyPlasticWeldElements = false;
            // The int literal 1 is converted to the double 1.0.
            this.materialFyFactor = 1;
            this.deformationCapacity = false;
            this.weldEccFactor = 0.0;
            this.applyBoltInteraction = false;
            this.weldEpsFactor = 0.08;
            this.frictionCoefficientPbolt = 0.3;
            this.factorPreloadBolt = 0.7;
            this.gammaM7 = 1.1;
            this.rhsDivision = 3;
            this.weldRefFactor = 1.0;
            this.decreasingFtrd = 0.0;
            this.weldSafeFactor = 1.0;
            this.filletwelds = 1.0;
            this.baseMetal = false;
            this.rigidBP = false;
            this.meshMultiplier = 1.0;
            // LimitDeformationCheck is the only boolean auto-property the constructor sets to
            // true. AnalysisGNL and AnalysisAllGNL are set explicitly to false.
            this.LimitDeformationCheck = true;
            this.AnalysisGNL = false;
            this.AnalysisAllGNL = false;
            this.nep = 6;
            // BoltSlipResSafeFactor_Aisc starts at 1.0, while the two other AISC bolt factors
            // below start at 0.75.
            this.BoltSlipResSafeFactor_Aisc = 1.0;

            this.applyGeneralDiagram = false;
            // kt must be assigned before ks, because ks copies its current value. In the other
            // order ks would take the field's default of 0.
            this.kt = 211008000;
            // ks takes a copy of kt's value once. Later changes through the Kt property do not
            // reach Ks.
            this.ks = this.kt;
            // The chained assignment first stores 400000000 in fls, then copies the same value
            // into flt. After construction the two fields change independently.
            this.flt = this.fls = 400000000;
            // ktn and ksn both start at 0.001 and are separate fields.
            this.ktn = 0.001;
            this.ksn = 0.001;

            // Default partial factors: 1.0 for fire, 1.1 for gammaMu and 1.25 for gammaM3.
            this.gammaMfi = 1.0;
            this.gammaMu = 1.1;
            this.gammaM3 = 1.25;
            // Both AISC bolt factors default to 0.75 and are set independently.
            this.boltTensileShearSafeFactorAisc = 0.75;
            this.boltBearingSafeFactorAisc = 0.75;

            // The last flag defaults to false. The general diagram values above take defaults even
            // though applyGeneralDiagram is false.
            this.applyBetapBoltShearResistance = false;
        }

        //*******************************************************************
        public int NumFemElem1D { get; set; }

        //*******************************************************************
        public double ElementSize { get; set; }

        //*******************************************************************
        public int NumFemElem1DVariable { get; set; }

        //*******************************************************************
        public int BarDiv
        {
            // Default 5, from the constructor.
            get { return bardiv; }
            set { this.bardiv = value; }
        }

        //*******************************************************************
        public int RodDiv
        {
            // Default 3, the same as mdiv and rhsDivision but a separate field.
            get { return roddiv; }
            set { this.roddiv = value; }
        }

        //*******************************************************************
        public double Divtoloned
        {
            // Reads and writes divtoloned, whose default is 1e-6.
            get { return divtoloned; }
            set { this.divtoloned = value; }
        }

        //*******************************************************************
        public double MinSize
        {
            get { return this.minSize; }
            set { this.minSize = value; }
        }

        //*******************************************************************
        public double MaxSize
        {
            get { return this.maxSize; }
            set { this.maxSize = value; }
        }

        //*******************************************************************
        public int NumEdgeElement
        {
            get { return this.numEdgeElement; }
            set { this.numEdgeElement = value; }
        }

        //*******************************************************************
        public int NumEdgeElementRhs
        {
            get { return numEdgeElementRhs; }
            set { numEdgeElementRhs = value; }
        }

        //*******************************************************************
        public int NumEdgeElementPlate
        {
            get { return numEdgeElementPlate; }
            set { numEdgeElementPlate = value; }
        }

        //*******************************************************************
        public bool StopAtLimitStrain
        {
            get { return stopAtLimitStrain; }
            set { stopAtLimitStrain = value; }
        }

        //*******************************************************************
        public bool ApplyPlasticWeldElements
        {
            get { return this.applyPlasticWeldElements; }
            set { this.applyPlasticWeldElements = value; }
        }

        //*******************************************************************
        public bool BaseMetal
        {
            get { return this.baseMetal; }
            set { this.baseMetal = value; }
        }

        //*******************************************************************
        public bool RigidBP
        {
            get { return this.rigidBP; }
            set { this.rigidBP = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double WeldKcoeff
        {
            get { return this.weldKcoeff; }
            set { this.weldKcoeff = value; }
        }

        //*******************************************************************
        public double WeldKcoeffConstant
        {
            // The getter always returns 0.98 and the setter discards its value, so assigning this
            // property has no effect on what is read back.
            get { return 0.98; }
            set { }
        }

        //*******************************************************************
        public double LimitStrain
        {
            // Reads the same field whether or not StopAtLimitStrain is true.
            get { return this.limitStrain; }
            set { this.limitStrain = value; }
        }

        //*******************************************************************
        public double AnchorLengthForStiffness
        {
            get { return this.anchorLengthForStiffness; }
            set { this.anchorLengthForStiffness = value; }
        }

        //*******************************************************************
        public int NumberIterations
        {
            // No lower bound is enforced, so 0 or a negative count is stored as given.
            get { return this.numberIterations; }
            set { this.numberIterations = value; }
        }

        //*******************************************************************
        public int Mdiv
        {
            get { return this.mdiv; }
            set { this.mdiv = value; }
        }

        //*******************************************************************
        public bool AddBoreHoles
        {
            get { return this.addBoreHoles; }
            set { this.addBoreHoles = value; }
        }

        //*******************************************************************
        [Obsolete]
        public bool ShearGapElement
        {
            get { return this.shearGapElement; }
            set { this.shearGapElement = value; }
        }

        //*******************************************************************
        public double SizeRefinement
        {
            // Default 2.0 from the constructor.
            get { return this.sizeRefinement; }
            set { this.sizeRefinement = value; }
        }

        //*******************************************************************
        public double PlateThicknessBoltCoeff
        {
            get { return this.plateThicknessBoltCoeff; }
            set { this.plateThicknessBoltCoeff = value; }
        }

        //*******************************************************************
        public double PlateThicknessWeldCoeff
        {
            get { return this.plateThicknessWeldCoeff; }
            set { this.plateThicknessWeldCoeff = value; }
        }

        //*******************************************************************
        [Obsolete]
        public bool BoltTensionLimitDecreased
        {
            get { return this.boltTensionLimitDecreased; }
            set { this.boltTensionLimitDecreased = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double BoltStiffnessCoefficientAxial
        {
            get { return this.boltStiffnessCoefficientAxial; }
            set { this.boltStiffnessCoefficientAxial = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double BoltStiffnessCoefficientShear
        {
            get { return this.boltStiffnessCoefficientShear; }
            set { this.boltStiffnessCoefficientShear = value; }
        }

        //*******************************************************************
        [Obsolete]
        public bool StiffCoeffAlternative
        {
            get { return this.stiffCoeffAlternative; }
            set { this.stiffCoeffAlternative = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double StiffCoeffC1
        {
            get { return this.stiffCoeffC1; }
            set { this.stiffCoeffC1 = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double StiffCoeffC2
        {
            get { return this.stiffCoeffC2; }
            set { this.stiffCoeffC2 = value; }
        }

        //*******************************************************************
        public double ShearGapSize
        {
            // Remains a live property with default 1.0, while the related ShearGapElement flag is
            // marked Obsolete.
            get { return this.shearGapSize; }
            set { this.shearGapSize = value; }
        }

        //*******************************************************************
        public int AnalysisCheck
        {
            // Default 0, stored as an int with no check.
            get { return this.analysisCheck; }
            set { this.analysisCheck = value; }
        }

        //*******************************************************************
        public int FireDesignMode
        {
            // This integer is separate from the FireAnalysis boolean further down; setting one
            // does not change the other.
            get { return this.fireDesignMode; }
            set { this.fireDesignMode = value; }
        }

        //*******************************************************************
        public int DesignCode
        {
            get { return this.designCode; }
            set { this.designCode = value; }
        }

        //*******************************************************************
        public int DesignSubcode
        {
            get { return this.designSubcode; }
            set { this.designSubcode = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double MaterialFyFactor
        {
            get { return this.materialFyFactor; }
            set { this.materialFyFactor = value; }
        }

        //*******************************************************************
        [Obsolete]
        public bool DeformationCapacity
        {
            get { return this.deformationCapacity; }
            set { this.deformationCapacity = value; }
        }

        //*******************************************************************
        public double WeldEccFactor
        {
            get { return this.weldEccFactor; }
            set { this.weldEccFactor = value; }
        }

        //*******************************************************************
        [Obsolete]
        public bool ApplyBoltInteraction
        {
            get { return this.applyBoltInteraction; }
            set { this.applyBoltInteraction = value; }
        }

        //*******************************************************************
        public double WeldEpsFactor
        {
            get { return this.weldEpsFactor; }
            set { this.weldEpsFactor = value; }
        }

        //*******************************************************************
        public double WeldRefFactor
        {
            get { return this.weldRefFactor; }
            set { this.weldRefFactor = value; }
        }

        //*******************************************************************
        public double FrictionCoefficientPbolt
        {
            get { return this.frictionCoefficientPbolt; }
            set { this.frictionCoefficientPbolt = value; }
        }

        //*******************************************************************
        public double FactorPreloadBolt
        {
            get { return this.factorPreloadBolt; }
            set { this.factorPreloadBolt = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double GammaM7
        {
            get { return this.gammaM7; }
            set { this.gammaM7 = value; }
        }

        //*******************************************************************
        public int RhsDivision
        {
            get { return this.rhsDivision; }
            set { this.rhsDivision = value; }
        }

        //*******************************************************************
        public double DecreasingFtrd
        {
            get { return this.decreasingFtrd; }
            set { this.decreasingFtrd = value; }
        }

        //*******************************************************************
        public double SafeFactor
        {
            // Backed by weldSafeFactor, so setting SafeFactor changes that field and none of the
            // gamma factors.
            get { return this.weldSafeFactor; }
            set { this.weldSafeFactor = value; }
        }

        //*******************************************************************
        public double SafeFactorGammaM3EN
        {
            // Backed by gammaM3, default 1.25.
            get { return this.gammaM3; }
            set { this.gammaM3 = value; }
        }

        //*******************************************************************
        public double SafeFactorHtGammaMu
        {
            // Backed by gammaMu, default 1.1.
            get { return this.gammaMu; }
            set { this.gammaMu = value; }
        }

        //*******************************************************************
        public double BoltTensileShearSafeFactorAisc
        {
            get { return this.boltTensileShearSafeFactorAisc; }
            set { this.boltTensileShearSafeFactorAisc = value; }
        }

        //*******************************************************************
        public double BoltBearingSafeFactorAisc
        {
            get { return this.boltBearingSafeFactorAisc; }
            set { this.boltBearingSafeFactorAisc = value; }
        }

        //*******************************************************************
        public double SafeFactorFireGammaMfi
        {
            // Backed by gammaMfi, default 1.0.
            get { return this.gammaMfi; }
            set { this.gammaMfi = value; }
        }

        //*******************************************************************
        public double FilletWelds
        {
            // Despite the plural name, this is a single double with default 1.0.
            get { return this.filletwelds; }
            set { this.filletwelds = value; }
        }

        //*******************************************************************
        public double MeshMultiplier
        {
            // Default 1.0, stored without a range check, so 0 or a negative multiplier is
            // accepted.
            get { return this.meshMultiplier; }
            set { this.meshMultiplier = value; }
        }

        //*******************************************************************
        [Obsolete]
        public double ServiceFactor { get; set; }

        //*******************************************************************
        public int PboltLoadType { get; set; }

        //*******************************************************************
        public int WeldingType { get; set; }

        //*******************************************************************
        public bool LimitDeformationCheck { get; set; }


        //*******************************************************************
        public bool AnalysisGNL { get; set; }

        /// <summary>
        /// Independent of AnalysisGNL. Each flag is set on its own, and both start false.
        /// </summary>
        public bool AnalysisAllGNL { get; set; }

        //*******************************************************************
        public int Nep
        {
            // Default 6 from the constructor.
            get { return this.nep; }
            set { this.nep = value; }
        }

        //*******************************************************************
        public double ServiceFactor_Mb { get; set; }

        //*******************************************************************
        public double ServiceFactor_Mf { get; set; }

        //*******************************************************************
        public double ServiceFactor_M0 { get; set; }

        //*******************************************************************
        [Obsolete]
        public bool StageAnalysis { get; set; }

        //*******************************************************************
        public double BoltSlipResSafeFactor_Aisc { get; set; }

        //*******************************************************************
        public double ReductionFactorTension { get; set; }

        //*******************************************************************
        public double ReductionFactorShear { get; set; }

        //*******************************************************************
        public double Multiply { get; set; }

        //*******************************************************************
        [Obsolete]
        public double CbcondFactor { get; set; }

        public bool ApplyBetapBoltShearResistance
        {
            // Starts false and is stored without side effects on any other setting.
            get { return this.applyBetapBoltShearResistance; }
            set { this.applyBetapBoltShearResistance = value; }
        }


        #region General diagram en1993-1-2 5.1

        public bool ApplyGeneralDiagram
        {
            // The flag and the values below are stored independently. Kt, Ks and the rest keep
            // their values whether the flag is on or off.
            get { return this.applyGeneralDiagram; }
            set { this.applyGeneralDiagram = value; }
        }

        public double Kt
        {
            // Setting Kt does not update Ks, because Ks only copied kt once in the constructor.
            get { return this.kt; }
            set { this.kt = value; }
        }

        public double Flt
        {
            // Flt and Fls share a default but are separate fields after construction.
            get { return this.flt; }
            set { this.flt = value; }
        }

        /// <summary>
        /// Default 0.001, the same as Ksn but set separately.
        /// </summary>
        public double Ktn
        {
            get { return this.ktn; }
            set { this.ktn = value; }
        }

        public double Ks
        {
            // Starts equal to Kt's default and is independent of it afterwards.
            get { return this.ks; }
            set { this.ks = value; }
        }

        public double Fls
        {
            get { return this.fls; }
            // Default 400000000, the same as Flt.
            set { this.fls = value; }
        }

        public double Ksn
        {
            get { return this.ksn; }
            // Default 0.001.
            set { this.ksn = value; }
        }

        #endregion

        /// <summary>
        /// Not assigned in the constructor, so it starts false. It is unrelated to the
        /// FireDesignMode integer.
        /// </summary>
        public bool FireAnalysis { get; set; }
        /// <summary>
        /// Not assigned in the constructor, so it starts at 0.
        /// </summary>
        public double LimitPlasticStrainForHighStrengthSteel { get; set; }
    }
}
