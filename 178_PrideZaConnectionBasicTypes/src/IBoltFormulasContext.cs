/*
 * Collects the inputs and intermediate values that bolt resistance formulas read and write,
 * grouped by design code through member suffixes and section comments. Every member is a
 * read-write property, so setup code can fill one context object and each check can then update
 * it. The interface imposes no order, so a value means something only after the code that sets it
 * has run. Members for several codes coexist, so an implementer carries properties that a given
 * code may never touch.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IBoltFormulasContext
    {
        double ConnectorTensileArea { get; set; }
        double ConnectorFy { get; set; }
        double ConnectorFu { get; set; }
        double PhiBoltTensionShear { get; set; }
        /// <summary>
        /// Holds one bearing force per entry. BoltBearingForce, BearingForce_Bolt and
        /// BearingForce_ConParts each hold a single value, and nothing here keeps them consistent
        /// with this list.
        /// </summary>
        IList<double> BoltBearForces { get; set; }
        double ConnectorCoreArea { get; set; }
        double ConnectorGrossArea { get; set; }
        double ShearReductionFactor { get; set; }
        double BoltBearingForce { get; set; }
        /// <summary>
        /// The _Bolt and _ConParts pairs, here and in the thickness, strength and unity-check
        /// members below, store their two values in separate properties that the interface never
        /// links.
        /// </summary>
        double BearingForce_Bolt { get; set; }
        double BearingForce_ConParts { get; set; }
        double ConnectorDiameter { get; set; }
        double BoreHoleDiameter { get; set; }
        double ConnectorEffDiameter { get; set; }
        double ConnectorGripLength { get; set; }
        double FillerPlatesPackTh { get; set; }
        double BoltMinEdgeDist { get; set; }
        double BoltMinInterDist { get; set; }
        double CriticalPlateThicknessTearOut { get; set; }
        double CriticalPlateYieldStrength { get; set; }
        double CriticalPlateYieldStrengthTearOut { get; set; }
        double CriticalPlateTensileStrengthTearOut { get; set; }
        double TearOutDistance { get; set; }
        double PhiBearing { get; set; }
        bool ShearPlaneThread { get; set; }
        /// <summary>
        /// DetailingChecksBolt and BearingDetailingErrorsSNIP share one type but are separate
        /// properties, so setting one leaves the other unchanged.
        /// </summary>
        DetailingChecksBolt DetailingChecksBolt { get; set; }
        /// <summary>
        /// Declared as the concrete List type rather than IList, so implementers must store exactly
        /// a List of ThinPlateValidity.
        /// </summary>
        List<ThinPlateValidity> ThinPlatesValidityEN { get; set; }
        bool IsAnyThinPlateInConnectedPlates { get; set; }
        double Rbt_SNIP { get; set; }
        double Rbs_SNIP { get; set; }
        double Rbp_SNIP { get; set; }
        double GammaB_ShearSNIP { get; set; }
        double GammaB_BearingSNIP { get; set; }
        double CriticalPlateThickness { get; set; }
        DetailingChecksBolt BearingDetailingErrorsSNIP { get; set; }

        // For EN
        double ConnectorShearArea { get; set; }
        double ShearPlateThreadCoeff { get; set; }
        /// <summary>
        /// Holds a list of angles. The interface does not enforce any length relation between this
        /// list and the force lists.
        /// </summary>
        IList<double> BoltShearForceAngles { get; set; }
        double TearOutForce { get; set; }
        double ShearAreaTearOut { get; set; }
        double CriticalPlateTensileStrength { get; set; }
        double CriticalPlateBearingStrength { get; set; }
        double CriticalBoltBearingStrength { get; set; }
        double PhiU { get; set; }
        IList<double> EdgeDistances { get; set; }
        IList<double> InterDistances { get; set; }
        bool AreHolesSlotted { get; set; }
        BoltShearType BoltShearType { get; set; }
        double UnityCheckShearCalc { get; set; }
        double UnityCheckBearing { get; set; }
        double UnityCheckBearing_Bolt { get; set; }
        double UnityCheckBearing_ConParts { get; set; }
        double UnityCheckTearOut { get; set; }
        double TearOutCoeff { get; set; }
        double BearingCoeff { get; set; }

        // For Interaction
        double ResidualTensileResistance { get; set; }
        /// <summary>
        /// IsFntTableValue and IsFnvTableValue are separate bools stored beside Fnt and Fnv. Each
        /// is set independently of the value it names.
        /// </summary>
        bool IsFntTableValue { get; set; }
        bool IsFnvTableValue { get; set; }
        double PhiTensileShearCombined { get; set; }
        double TensileStressInInteraction { get; set; }
        /// <summary>
        /// Stores a CheckOutcome value rather than a number, so the interaction result is kept as
        /// an outcome next to its numeric stress and resistance members.
        /// </summary>
        CheckOutcome InteractionCheckOutcome { get; set; }
        double Fnt { get; set; }
        double Fnv { get; set; }

        // For SAISC
        double Frv { get; set; }
        double OmegaTensileShear { get; set; }
        double OmegaTensileShearCombined { get; set; }
        double OmegaBearing { get; set; }

        // For CHN
        double fbt_CHN { get; set; }
        double fbv_CHN { get; set; }
        double fbc_CHN { get; set; }

        // For IS
        double Tnb_IS { get; set; }
        double Vnsb_IS { get; set; }
        double GammaMb_IS { get; set; }
        double GammaM0_IS { get; set; }
        double BetaLg_IS { get; set; }
        double BetaPacking { get; set; }

        // For PunchingHK
        double kb_IS { get; set; }
        double Vnpb_IS { get; set; }

        double BoltHoleBearResRedFactor { get; set; }

        double CriticalPlateThickness_Bolt { get; set; }
        double CriticalPlateThickness_ConParts { get; set; }
        double CriticalPlateBearingStrength_ConParts { get; set; }

        // EN specific
        double Gamma_M2_EN { get; set; }
        double GammaMfi { get; set; }

        double Alpha_b_EN { get; set; }
        double K1_EN { get; set; }
        double Kt_EN { get; set; }

        double Distance_e1_EN { get; set; }
        double Distance_e2_EN { get; set; }
        double Spacing_p1_EN { get; set; }
        double Spacing_p2_EN { get; set; }

        bool ApplyBearingCheck { get; set; }

        double PlateThicknessForPunching { get; set; }
        double PlateFuForPunching { get; set; }
        double BoltHeadOrNutDimension { get; set; }
        double K2_EN { get; set; }
        double Alpha_v_EN { get; set; }
        double Beta_p_EN { get; set; }
    }

}
