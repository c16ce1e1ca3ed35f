using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using GALVENO.Geometry2D;
using GALVENO.BasicTypes;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Connections.Data.AutoDesign;

using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;


namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Result record for a bolt check, with no logic of its own: every value is just what the check
    /// code stores. Members ending in _EN, _SNIP, _IS, _CHN or _HK serve only that design code.
    /// Under any other code they keep their defaults: doubles read 0, flags read false, and lists
    /// and dictionaries read null. A stored 0 therefore cannot be told apart from a value that was
    /// never computed.
    /// </summary>
    public class BoltCheckResDataExt : BaseCheckResDataExt, IBoltCheckResData, IFastenerCheckResData, IBoltFormulasContext
    {
        public string BoltAssemblyName { get; set; }
        public double BoltBearingResistance { get; set; }
        public double TearOutResistance { get; set; }
        public double BoltPunchingResistance { get; set; }
        /// <summary>
        /// Null until assigned. It holds shear forces for the given shear planes, as the
        /// BoltShearType remarks say. Nothing ties its count to NumberOfShearPlanes or its values
        /// to BoltShearForce, so readers must check both for null and for length.
        /// </summary>
        public IList<double> BoltShearForces { get; set; }

        /// <summary>
        /// Shear forces for using as utilization ratios 
        /// </summary>
        /// <seealso cref="BoltShearForces"/>
        public ShearForcesInShearPlanes ShearForcesInShearPlanes { get; set; }
        /// <summary>
        /// A single value kept apart from BoltShearForces; changing the list does not update it.
        /// </summary>
        public double BoltShearForce { get; set; }
        public double BoltShearResistance { get; set; }
        public double BoltTensionForce { get; set; }
        public double BoltTensionResistance { get; set; }
        /// <summary>
        /// Keyed by int and holding single-precision floats, unlike the double results around it;
        /// converting back to double does not restore lost digits. Null until assigned.
        /// </summary>
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }
        public double InteractionTensionShear { get; set; }
        /// <summary>
        /// Defaults to 0, so anything dividing by or looping over this count must allow for that
        /// case.
        /// </summary>
        public int NumberOfShearPlanes { get; set; }

        /// <summary>
        /// The two detailing flags are set independently; one being true says nothing about the
        /// other.
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }
        public bool IsDetailingStatusForReportOK { get; set; }
        /// <summary>
        /// Shows if bending is applied to bolt. 
        /// Based on this variable, output box in the pdf report change its content.
        /// </summary>
        public bool IsBoltInBending { get; set; }
        /// <summary>
        /// Was actually distance n measured caused by connection deformation obtaind distance monitored value
        /// </summary>
        public double BearingCriticalDist { get; set; }
        public double BearingForce { get; set; }
        public double BearingPlateThickness { get; set; }
        public double BearingPlateFu { get; set; }
        public double BearingPlateFy { get; set; }

        /// <summary>
        /// Kept separate from UnityCheckShearCalc; neither is derived from the other here.
        /// </summary>
        public double UnityCheckShearMax { get; set; }

        public double Pt_HK { get; set; }
        public double Ps_HK { get; set; }
        public double Pbb_HK { get; set; }

        // stress with reduce factor
        /// <summary>
        /// Result of reduced bering stress in the case of using a bolt with larger diameter than nominal bolt diameter
        /// </summary>
        public double BearingResistance_Bolt { get; set; }

        // bearing stress
        public double BearingResistance_ConParts { get; set; }

        // connector data
        public double ConnectorDiameter { get; set; }
        /// <summary>
        /// Diameter of a bore hole
        /// </summary>
        public double BoreHoleDiameter { get; set; }
        public double ConnectorEffDiameter { get; set; }
        public double ConnectorTensileArea { get; set; }
        public double ConnectorGrossArea { get; set; }
        public double ConnectorShearArea { get; set; }
        public double ConnectorCoreArea { get; set; }
        public double ConnectorFy { get; set; }
        public double ConnectorFu { get; set; }
        public double ConnectorGripLength { get; set; }

        public double FillerPlatesPackTh { get; set; }

        public double BoltMinEdgeDist { get; set; }
        public double BoltMinInterDist { get; set; }

        /// <summary>
        /// The flag and the coefficient below are stored separately; setting one does not adjust
        /// the other.
        /// </summary>
        public bool ShearPlaneThread { get; set; }
        public double ShearPlateThreadCoeff { get; set; }

        public IList<double> BoltBearForces { get; set; }

        public double BoltBearingForce { get; set; }

        /// <summary>
        /// The only collection here that starts non-null, so enumerating it needs no null check
        /// unless a caller assigns null. A repeated plate id overwrites the entry through the
        /// indexer but throws through Add.
        /// </summary>
        public IDictionary<int, double> BoltBearingResistancesByPlateID { get; set; } = new Dictionary<int, double>();

        /// <summary>
        /// Null until assigned; nothing keeps its length equal to BoltShearForces.
        /// </summary>
        public IList<double> BoltShearForceAngles { get; set; }

        // tear out
        public double TearOutForce { get; set; }
        public double TearOutDistance { get; set; }
        public double ShearAreaTearOut { get; set; }
        public double CriticalPlateThickness { get; set; }
        public double CriticalPlateThicknessTearOut { get; set; }
        public double CriticalPlateTensileStrength { get; set; }
        public double CriticalPlateBearingStrength { get; set; }
        public double CriticalPlateYieldStrength { get; set; }
        public double CriticalPlateYieldStrengthTearOut { get; set; }
        public double CriticalPlateTensileStrengthTearOut { get; set; }

        /// <summary>
        /// Resistance factors default to 0, so multiplying a resistance by an unset factor yields
        /// 0, not the unreduced resistance.
        /// </summary>
        public double PhiBoltTensionShear { get; set; }

        public double PhiBearing { get; set; }

        public double PhiU { get; set; }

        /// <summary>
        /// Decreasing Factor due to Net Area
        /// </summary>
        public double ShearReductionFactor { get; set; }


        // board distance to plate free edge

        // distances from cone edge is: edge distance -> 1d and interdistance ->d.

        /// <summary>
        /// Edge distance for the given shear plane 
        /// </summary>
        /// <remarks>Useful for not standard ANCHOR_CONE checks </remarks>
        public IList<double> EdgeDistances { get; set; }

        /// <summary>
        /// Inner distances of the connection 
        /// </summary>
        public IList<double> InterDistances { get; set; }

        /// <summary>
        /// True if some (not all) bolt holes are slotted.
        /// If all bolt holes are slotted, this value should be false, because this prop. regards ConnectionData.Member class.
        /// Apply only for ASM LONG_SLOTTED bolts. For other bolt assemblies it should be false.
        /// </summary>
        public bool AreHolesSlotted { get; set; }

        /// <summary>
        /// Represents the shear type of the bolt/anchor. There are three available options: SHEAR_FREE, SHEAR_IN_THREAD and SHEAR_IN_PLANE.
        /// Applies only to steel bolts, if connection runs on concrete then this variable is not considered and empty value is stored.
        /// </summary>
        /// <remarks><see cref="BoltShearForces"/> lists shear forces for given shear planes.</remarks>
        public BoltShearType BoltShearType { get; set; }

        /// <summary>
        /// Utilisation ratios read as demand over capacity, so 1.0 marks the limit. Here they are
        /// plain stored numbers, neither bounded nor recomputed, and an unset one reads 0, which
        /// looks like a passing check.
        /// </summary>
        public double UnityCheckShearCalc { get; set; }

        public double UnityCheckBearing { get; set; }

        public double UnityCheckBearing_Bolt { get; set; }

        public double UnityCheckBearing_ConParts { get; set; }

        public double UnityCheckTearOut { get; set; }

        /// <summary>
        /// Check non-conformities values caused by geometry during detailing analysis
        /// </summary>
        public GALVENO.Connections.Data.Detailing.DetailingChecksBolt DetailingChecksBolt { get; set; }

        /// <summary>
        /// Structure representing thin plate checks used for EN norms. Consists of boolean variables checking three validity categories of all thin plates:
        /// 1. Overall validity outcome including word status message (also used for element formula reporting)
        /// 2. Edge distance validity only with word status message (element formula - to be updated)
        /// 3. Fasteners distance validity only with word status message  (element formula - to be updated)
        /// </summary>
        public List<ThinPlateValidity> ThinPlatesValidityEN { get; set; }

        /// <summary>
        /// Property checking if any thin plate is present in the connection (stundart or user). 
        /// Analysis calculations changes due to thin plate detection.
        /// This is equivalent to: ThinPlatesValidityEN.Any(overall => overall.BPlateRespected_Overall == false);
        /// </summary>
        public bool IsAnyThinPlateInConnectedPlates { get; set; }

        /// <summary>
        /// Values representing the gamma coefficient in boltted connections for shear forces 
        /// following SNIP norm. Used for bolt analysis calculations. 
        /// </summary>
        public double GammaB_ShearSNIP { get; set; }

        /// <summary>
        /// Values representing the gamma coefficient in boltted connections for bearing forces
        /// following SNIP norm. Used for bolt analysis calculations. 
        /// </summary>
        public double GammaB_BearingSNIP { get; set; }


        /// <summary>
        /// Design resistance of a steel bolt for tensile forces in N SNIP. 
        /// Rbt is calculated for one bolt only.
        /// </summary>
        public double Rbt_SNIP { get; set; }

        /// <summary>
        /// Design resistance of a steel bolt for shear forces in N SNIP. 
        /// Rbs is calculated for one bolt only.
        /// </summary>
        public double Rbs_SNIP { get; set; }

        /// <summary>
        /// Design resistance of a steel bolt for bearing forces in N SNIP. Rbp is calculated for one bolt only.
        /// </summary>
        public double Rbp_SNIP { get; set; }

        /// <summary>
        /// Error handling structure in case of error occurring in bolteds steel part check through SNIP norm.
        /// </summary>
        public GALVENO.Connections.Data.Detailing.DetailingChecksBolt BearingDetailingErrorsSNIP { get; set; }

        /// <summary>
        /// Coeff. for determining tear out gamma b is checked. 
        /// </summary>
        public double TearOutCoeff { get; set; }

        /// <summary>
        /// Coe. for determining bearing gamma b is checked.
        /// </summary>
        public double BearingCoeff { get; set; }

        /// <summary>
        /// Designed value of tensile forces.
        /// </summary>
        public double ResidualTensileResistance { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether [fNt table value].
        /// </summary>
        /// <value><c>true</c> if [fNt table value]; otherwise, <c>false</c>.</value>
        public bool IsFntTableValue { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether [fNV table value].
        /// </summary>
        /// <value><c>true</c> if [f_NVd table value]; otherwise, <c>false</c>.</value>
        public bool IsFnvTableValue { get; set; }

        /// <summary>
        /// Resistance due to tensile force in combination with shear [Phib_V]
        /// </summary>
        public double PhiTensileShearCombined { get; set; }

        /// <summary>
        /// Tensile stress in combination [f_Ntd*]
        /// </summary>
        public double TensileStressInInteraction { get; set; }
        public CheckOutcome InteractionCheckOutcome { get; set; }

        /// <summary>
        /// tensile stress [f_Ntd]
        /// </summary>
        public double Fnt { get; set; }
        /// <summary>
        /// shear stress for shear [f_Vd]
        /// </summary>
        public double Fnv { get; set; }
        /// <summary>
        /// Design shear resistance [F_Vd] 
        /// </summary>
        public double Frv { get; set; }

        /// <summary>
        /// Reduction factor due to shear
        /// </summary>
        public double OmegaTensileShear { get; set; }
        
        /// <summary>
        /// Reduction factor due to interaction
        /// </summary>
        public double OmegaTensileShearCombined { get; set; }

        /// <summary>
        /// Reduction factor due to Bearring
        /// </summary>
        public double OmegaBearing { get; set; }

        // CHN
        // gamma
        /// <summary>
        /// Design shear stress [bv]
        /// </summary>
        public double fbv_CHN { get; set; }
        /// <summary>
        /// Design local bearing stress [bc]
        /// </summary>
        public double fbc_CHN { get; set; }
        /// <summary>
        /// Design tensile stress [bt]
        /// </summary>
        public double fbt_CHN { get; set; }
        /// <summary>
        /// Design tensile resistance [ N t b]
        /// </summary>
        public double Tnb_IS { get; set; }
        /// <summary>
        /// Design shear resistance [A nb V nsb]
        /// </summary>
        public double Vnsb_IS { get; set; }
        /// <summary>
        /// Partial safety factor [g_mb]
        /// </summary>
        public double GammaMb_IS { get; set; }
        /// <summary>
        /// Partial safety factor [g_m0]        
        /// </summary>
        public double GammaM0_IS { get; set; }
        /// <summary>
        /// Long joint factor [beta_(LG)]
        /// </summary>
        public double BetaLg_IS { get; set; }
        /// <summary>
        /// Packing factor [ beta_p]
        /// </summary>
        public double BetaPacking { get; set; }
        /// <summary>
        /// End distance factor [k b] 
        /// </summary>
        public double kb_IS { get; set; }
        /// <summary>
        ///  Design bearing resistance [dz_pb(IS)]
        /// </summary>
        public double Vnpb_IS { get; set; }
        // end gamma

        /// <summary>
        /// Bolt-hole-bearing resistance reduction factor
        /// </summary>
        public double BoltHoleBearResRedFactor { get; set; }
        /// <summary>
        /// Bearing stress in connected part for ISO norms (fbrd)
        /// </summary>
        public double BearingForce_Bolt { get; set; }
        /// <summary>
        /// F_1,b
        /// </summary>
        public double BearingForce_ConParts { get; set; }
        /// <summary>
        /// Critical bearing strength in connected part for ISO norms (FbRd)
        /// </summary>
        public double CriticalBoltBearingStrength { get; set; }
        /// <summary>
        /// Critical plate thickness for bolt check (t)
        /// </summary>
        public double CriticalPlateThickness_Bolt { get; set; }
        /// <summary>
        /// Critical plate thickness for connected Parts check (t)
        /// </summary>
        public double CriticalPlateThickness_ConParts { get; set; }
        /// <summary>
        /// Critical plate bearing stenth for connected Parts check (FbRd)
        /// </summary>
        public double CriticalPlateBearingStrength_ConParts { get; set; }

        /// <summary>
        /// Partial factors default to 0. Dividing a resistance by an unset one gives positive
        /// infinity, or NaN for 0/0, because double division does not throw.
        /// </summary>
        public double Gamma_M2_EN { get; set; }
        public double GammaMfi { get; set; }
        public double Alpha_b_EN { get; set; }
        public double K1_EN { get; set; }
        /// <summary>
        /// This value is 1,0 when check on bolts is not respected -> changes nothing in final bearing check.  
        /// </summary>
        public double Kt_EN { get; set; }
        /// <summary>
        /// e1, e2, p1 and p2 are held apart from the EdgeDistances and InterDistances lists; the
        /// two sets are not kept in step.
        /// </summary>
        public double Distance_e1_EN { get; set; }
        public double Distance_e2_EN { get; set; }
        public double Spacing_p1_EN { get; set; }
        public double Spacing_p2_EN { get; set; }
        public bool ApplyBearingCheck { get; set; }

        /// <summary>
        /// The punching inputs below are stored apart from BoltPunchingResistance; changing them
        /// does not recompute it.
        /// </summary>
        public double PlateThicknessForPunching { get; set; }
        public double PlateFuForPunching { get; set; }
        public double BoltHeadOrNutDimension { get; set; }
        public double K2_EN { get; set; }
        public double Alpha_v_EN { get; set; }
        public double Beta_p_EN { get; set; }
    }
}
