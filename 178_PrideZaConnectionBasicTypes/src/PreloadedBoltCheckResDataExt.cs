using PrideZa.ConnectionBasicTypes.Data;
using GALVENO.BasicTypes;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry2D;
using System.Collections.Generic;
using GALVENO.Connections.Data.AutoDesign;
using PrideZa.ConnectionBasicTypes;
using System.Xml.Serialization;

using Newtonsoft.Json;

using SyneLin.Connections.Data;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Value class for preloaded bolt results (like calculated shear and tension forces ...)
    /// </summary>
    public class PreloadedBoltCheckResDataExt : BaseCheckResDataExt, IPreloadedBoltCheckResData, IFastenerCheckResData, IPreBoltFormulasContext
    {
        #region Properties

        /// <summary>
        /// Many members share names with BoltCheckResDataExt but are declared here separately, so a
        /// rename or type change in one class does not carry to the other. Unset doubles read 0 and
        /// collections read null; there is no NaN marker for "not computed".
        /// </summary>
        public string BoltAssemblyName { get; set; }
        public double BoltPunchingResistance { get; set; }
        public IList<double> BoltShearForces { get; set; }
        public double BoltShearForce { get; set; }
        public double BoltShearResistance { get; set; }
        public double BoltTensionForce { get; set; }
        public double BoltTensionResistance { get; set; }

        public bool IsDetailingStatusOK { get; set; }
        public bool IsDetailingStatusForReportOK { get; set; }
        /// <summary>
        /// BoltPreloadingForce, BoltPreloadedForce and DesignPreloadStrength are independent
        /// fields; nothing here keeps them equal.
        /// </summary>
        public double BoltPreloadingForce { get; set; }
        public double InteractionTensionShear { get; set; }
        /// <summary>
        /// Slip coefficients live in several fields: this one, SlipCoeff, SlipCoeffKs and Ks_EN. A
        /// value set in one is not seen in the others, which stay 0.
        /// </summary>
        public double SlipResistanceCoeff { get; set; }
        /// <summary>
        /// Single-precision values keyed by int; null until assigned.
        /// </summary>
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }
        /// <summary>
        /// Defaults to 0, as does NumberOfFrictionSurfaces, and the two are not linked. Used as a
        /// multiplier, an unset count turns the result into 0.
        /// </summary>
        public int NumberOfShearPlanes { get; set; }

        /// <summary>
        /// For IS preload
        /// </summary>
        /// 
        public double SlipCoeff { get; set; }

        /// <summary>
        /// lower bound for bolt's prestress force for IS norms
        /// </summary>
        public double Nti { get; set; }

        /// <summary>
        /// Factor that takes bolt hole size into account for IS norms
        /// </summary>
        public double CoeffKh { get; set; }

        /// <summary>
        /// Resistance due to tensile force modified for interaction
        /// </summary>
        public double PhiBoltTensionShear { get; set; }
        /// <summary>
        /// Check non-conformities values caused by geometry during detailing analysis
        /// </summary>
        public DetailingChecksBolt DetailingChecksBolt { get; set; }
                       
        /// <summary>
        /// used only by IS norms for preload bolts calculation
        /// </summary>
        public double SlipFactorCs { get; set; }
                
        /// <summary>
        /// used only by IS norms for preload bolts calculation
        /// </summary>
        public double SlipCoeffKs { get; set; }

        /// <summary>
        /// Tensile area of the bolt in mm2. Units is mm2
        /// </summary>
        public double ConnectorTensileArea { get; set; }
        /// <summary>
        /// Gross area of the bolt in mm2.
        /// </summary>
        public double ConnectorGrossArea { get; set; }
        /// <summary>
        /// Value of the characteristic ultimate strength of the bolt material in N/mm2
        /// [f_ub aka f_uk, f_u for CHN]
        /// </summary>
        public double ConnectorFu { get; set; }
        /// <summary>
        /// Value of the characteristic yield strength of the bolt material in N/mm2
        /// [f_yb aka f_yk, f_y for CHN]
        /// </summary>
        public double ConnectorFy { get; set; }
        /// <summary>
        /// Diameter of the hole to place the bolt in mm
        /// </summary>
        public double ConnectorBoreHole { get; set; }
        /// <summary>
        /// Diameter of the bolt in mm
        /// </summary>
        public double ConnectorDiameter { get; set; }
        /// <summary>
        /// True if some (not all) bolt holes are slotted.
        /// If all bolt holes are slotted, this value should be false, because this prop. regards ConnectionData.Member class.
        /// Apply only for ASM LONG_SLOTTED bolts. For other bolt assemblies it should be false.
        /// </summary>
        public bool AreHolesSlotted { get; set; }

        /// <summary>
        /// T-joint factor [gamma_H]
        /// </summary>
        public double SlipGammaH_SNIP { get; set; }
                
        /// <summary>
        /// Braced frames factor [gamma_B] 
        /// </summary>

        public double SlipGammaB_SNIP { get; set; }
     

        /// <summary>
        /// Braced frames factor for tension forces [gamma_B_tens]
        /// </summary>

        public double SlipGammaBtens_SNIP { get; set; }

        /// <summary>
        /// Preloaded bolt design strength
        /// </summary>
        public double DesignPreloadStrength { get; set; }

        /// <summary>
        /// Design strength of the bolt afected by hole
        /// </summary>
        public double Qbh { get; set; }

        /// <summary>
        /// Design preloaded force in bolt for rolling edge steel preload
        /// </summary>
        public double BoltPreloadedForce { get; set; }
        public double PreloadingForceProofStress { get; set; }

        /// <summary>
        /// Resistance of preloaded bolt in designed connection
        /// </summary>
        public double BoltSlipRes_Phi { get; set; }

        /// <summary>
        /// tensile stress [f_Ntd]
        /// </summary>
        public double Fnt { get; set; }
        /// <summary>
        /// Gets or sets the value indicating whether [fNt table value].
        /// </summary>
        /// <value><c>true</c> if [fNt table value]; otherwise, <c>false</c>.</value>
        public bool IsFntTableValue { get; set; }
        public double Tb { get; set; }
        public double ConstDu { get; set; }

        /// <summary>
        /// This factor takes the fillers around bolts into account. In the Eurocode solution, the height max(1.0;0.85+0.15sF) can be changed by user in the range from 1.0 to 0.5 
        /// </summary>
        public double FillersFactorHf { get; set; }

        /// <summary>
        /// Factor for bolt buckling according to ISO 15835-3 (k_sc)
        /// </summary>
        public double CoeffKsc { get; set; }

        /// <summary>
        /// Represents the shear type of the bolt/anchor. There are three available options: SHEAR_FREE, SHEAR_IN_THREAD and SHEAR_IN_PLANE.
        /// Applies only to steel bolts, if connection runs on concrete then this variable is not considered and empty value is stored.
        /// </summary>
        /// <remarks><see cref="BoltShearForces"/> lists shear forces for given shear planes.</remarks>
        public BoltShearType BoltShearType { get; set; }
        /// <summary>
        /// Reduction factor due to interaction of preloads
        /// </summary>
        public double OmegaTensileShear { get; set; }

        /// <summary>
        /// Reduction factor due to interaction of preloads
        /// </summary>
        public double OmegaSlipRes { get; set; }

        /// <summary>
        /// Parameters for design tensile/shear strength for EN CH norm
        /// [dimension - N/mm2]
        /// </summary>
        public double fbt_CHN { get; set; }
        /// <summary>
        /// Shares the N/mm2 unit stated for fbt_CHN. Multiplied by an area in mm2 it gives a force
        /// in N, e.g. 200 N/mm2 × 245 mm2 = 49 000 N.
        /// </summary>
        public double fbv_CHN { get; set; }

        // for IS norms --------------------------------

        public double GammaMf_IS { get; set; }
        public double GammaM0_IS { get; set; }
        public bool IsPreloadedForceTableValue { get; set; }
        public double Vnsf_IS { get; set; }
        public double PreBoltHoleFactor { get; set; }

        // preloaded bolt resistance to tension (N)
        public double Tnf_IS { get; set; }

        /// <summary>
        /// EN partial factors default to 0, so dividing a resistance by an unset one gives infinity
        /// instead of an exception. Gamma_M2_EN and Gamma_M3_EN are separate fields.
        /// </summary>
        public double Gamma_M2_EN { get; set; }
        public double K2_EN { get; set; }
        /// <summary>
        /// Punching inputs are stored apart from BoltPunchingResistance; changing them does not
        /// recompute it.
        /// </summary>
        public double PlateThicknessForPunching { get; set; }
        public double PlateFuForPunching { get; set; }
        public double BoltHeadOrNutDimension { get; set; }

        public double Gamma_M3_EN { get; set; }
        /// <summary>
        /// Value of friction coeficient depending on surface treatment Value 0,50 for Class A (blasted)
        /// </summary>
        public double Ks_EN { get; set; }
        public int NumberOfFrictionSurfaces { get; set; }
        #endregion Properties
    }
}
