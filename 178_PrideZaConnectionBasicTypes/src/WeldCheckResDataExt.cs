using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using GALVENO.BasicTypes;
using GALVENO.Geometry2D;
using GALVENO.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;

using Newtonsoft.Json;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Result record for a weld check with no logic. Unset doubles read 0, flags read false, and
    /// Items and the other reference members read null.
    /// </summary>
    public class WeldCheckResDataExt : BaseCheckResDataExt, ConModeler.ConnectionPlugIn.IWeldCheckResData, IWeldFormulasContext
    {
        #region Properties

        public string JoinedItemName { get; set; }

        public double Thickness { get; set; }

        /// <summary>
        /// Thickness and LegSize are stored separately; neither is derived from the other here.
        /// </summary>
        public double LegSize { get; set; }

        /// <summary>
        /// Length, LengthElem and their reduced counterparts are four independent fields; setting
        /// one does not update another.
        /// </summary>
        public double Length { get; set; }

        public double LengthElem { get; set; }

        public string MaterialName { get; set; }

        /// <summary>
        /// The maximum plastic strain from all selected loads 
        /// </summary>
        public double PlasticStrain { get; set; }
        public double PlasticCapacity { get; set; }

        public double PlasticCapacityArea { get; set; }

        public double PlasticCapacityAreaVal { get; set; }

        public double Fn { get; set; }

        public double Rnd { get; set; }

        public double WeldArea { get; set; }

        // readonly (based on the joined items [butt/groove count for now])
        public WeldTypeCode WeldType2 { get; set; }

        /// <summary>
        /// Null until assigned; readers must check before enumerating.
        /// </summary>
        public IList<int> Items { get; set; }

        /// <summary>
        /// Stored ratios only. Nothing here bounds them or keeps them in step with Ue and Us.
        /// </summary>
        public double UnityCheckWeld { get; set; }
        public double UnityCheckBaseMetal { get; set; }

        /// <summary>
        /// Unity check value of plasticity against maximal plastic strain
        /// </summary>
        public double UnityCheckStress { get; set; }
        /// <summary>
        /// status if detailing for pdf box
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }

        public bool IsDetailingStatusForReportOK { get; set; }

        /// <summary>
        /// Several angle fields exist: theta, ThetaWeld, Theta1Weld, Theta2Weld and WeldTheta_HK.
        /// None is derived from another here, and this class does not fix their unit.
        /// </summary>
        public double theta { get; set; }

        public double Fexx { get; set; }

        public double Awe { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether is closed weld.
        /// </summary>
        /// <value><c>true</c> if is closed; otherwise, <c>false</c>.</value>
        public bool IsClosedWeld { get; set; }

        public WeldCheckMethodHK WeldCheckMethodHK { get; set; }

        public double WeldLongitudinalForce { get; set; }

        public double WeldTransversalForce { get; set; }

        /// <summary>
        /// Weld longitudinal or parallel to Weld axis resistance
        /// </summary>
        public double WeldLongitudinalResistance { get; set; }

        /// <summary>
        /// Weld transverse or perpendicular to Weld axis resistance 
        /// </summary>
        public double WeldTransversalResistance { get; set; }


        /// <summary>
        /// Weld perpendicular sigma resistance according EN methodology (new EN methodology from year 2017)
        /// </summary>
        public double SigmaPerpendicularResistance { get; set; }

        /// <summary>
        /// Stress Resistance for weld design methodology for SNIP norm
        /// </summary>
        public double EquivalentStressResistance { get; set; }

        public bool IsHorizontalTying { get; set; }

        public WeldCriteriaValuesElements WeldCriteria { get; set; }

        /// <summary>
        /// nominal strength metal of the weakest part joined
        /// </summary>
        public double Fuw { get; set; }

        /// <summary>
        /// Phi is a resistance factor
        /// </summary>
        public double PhiW { get; set; }

        public double OmegaW { get; set; }

        /// <summary>
        /// Has the same type as DetailingChecksWeld but is a separate reference; setting one leaves
        /// the other unchanged.
        /// </summary>
        public DetailingChecksWeld ChecksNonconformities { get; set; }

        /// <summary>
        /// Check non-conformities values caused by geometry during detailing analysis
        /// </summary>
        public DetailingChecksWeld DetailingChecksWeld { get; set; }

        /// <summary>
        /// Longitudinal weld resistance according to EN 1993-1-8 (2.3.2) (4.5) and EN 1993-1-1 (Annex E).
        /// </summary>
        public double WeldResistance { get; set; }

        /// <summary>
        /// used only in SNIP Norm to calculate stresses in weld. Area of weld will cross section.
        /// </summary>
        public double WeldElemArea { get; set; }

        /// <summary>
        /// For SNIP norms normtype.Unit.Value.
        /// </summary>
        public double Xu { get; set; }

        public double ThetaWeld { get; set; }

        public bool AiscDirectionalStrengthIncrease { get; set; }

        /// <summary>
        /// Design weld strength
        /// </summary>
        public double Mw { get; set; }
        public double FusionAreaElem { get; set; }

        // BaseMeatal [fu]
        public double FuBaseMetal { get; set; }

        /// <summary>
        /// BaseMeatal [Rn_1] 
        /// </summary>
        public double BaseMetalResistance { get; set; }

        public double Theta1Weld { get; set; }

        public double Theta2Weld { get; set; }

        /// <summary>
        ///  used only for SNIP norm: weld longitudinal resistance
        /// </summary>
        public double FnWeld { get; set; }

        public double LengthElemReduced { get; set; }

        public double LengthReduced { get; set; }

        public double BetaF_SNIP { get; set; }

        public double BetaZ_SNIP { get; set; }

        public WeldPositionSNIP WeldPositionSNIP { get; set; }

        public WeldingTypeSNIP WeldingTypeSNIP { get; set; }

        public double Rwf_SNIP { get; set; }

        public double Rwz_SNIP { get; set; }

        public double GammaC { get; set; }

        public double GammaWm_SNIP { get; set; }

        public double Fnbm { get; set; }

        public double Abm { get; set; }

        /// <summary>
        /// A flag, kept separate from the numeric BaseMetalResistance and UnityCheckBaseMetal.
        /// </summary>
        public bool BaseMetalCapacity {get;set;}

        public double BetaF_CHN { get; set; }
        public double BetaW { get; set; }

        /// <summary>
        /// Unset partial factors read 0; dividing by one gives infinity or NaN rather than an
        /// exception.
        /// </summary>
        public double GammaM0 { get; set; }
        public double GammaM2 { get; set; }
        public double GammaMfi { get; set; }

        public double SigmaPerpendicular { get; set; }
        public double SigmaPerpendicularMax { get; set; }

        public double Taux { get; set; }

        public double Tauy { get; set; }

        public double MaxEquivalentStress { get; set; }

        /// <summary>
        /// This is the case of when two plates are being joined "side by side" and the welding applied is being a solid "circular penetration" weld between these plates.
        /// </summary>
        public bool IsButtWeld { get; set; }

        public double GammaMw_IS {get;set;}
        //For IS norms

        // CHN
        public double WeldTheta_HK { get; set; }
        public double WeldCoeffK_HK { get; set; }
        public bool IsWeldDesignStrengthTableValue { get; set; }
        public bool IsEcenWeldMaterialAndElectrode { get; set; }

        /// <summary>
        /// Unity check value for longitudinal weld stress
        /// </summary>
        public double Ue { get; set; }
        
        /// <summary>
        /// Unity check value for transverse (perpendicular) weld stress
        /// </summary>
        public double Us { get; set; }

        #endregion
    }
}
