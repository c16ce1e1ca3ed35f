using System.Collections.Generic;
using System.Xml.Serialization;
using GALVENO.Geometry2D;
using GALVENO.Connections.Data.Detailing;
using GALVENO.BasicTypes;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;
using System.Linq;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Result record for a pin check, made only of plain properties. The replaceable-pin and
    /// contact-bearing results start at NaN rather than 0, so "not computed" stays distinct from a
    /// real zero. All other doubles start at 0, and lists and dictionaries start at null, except
    /// PinBearingForcesByPlateID.
    /// </summary>
    public class PinCheckResDataExt : BaseCheckResDataExt, IPinCheckResData, IFastenerCheckResData, IPinFormulasContext
    {
        #region Properties
        public string PinAssemblyName { get; set; }
        public double PinShearResistance { get; set; }
        public double PinBearingResistance { get; set; }
        public double PinBendingResistance { get; set; }
        public double PinCombinedShearAndBendingResistance { get; set; }
        public double UnityCheckPinShear { get; set; }
        public double UnityCheckPinBearing { get; set; }
        /// <summary>
        /// The decisive values are stored beside the plain ones; nothing here keeps them equal or
        /// ordered.
        /// </summary>
        public double UnityCheckPinBearingDecisive { get; set; }
        public double UnityCheckPinBending { get; set; }
        public double UnityCheckPinBendingDecisive { get; set; }
        public double UnityCheckPinCombinedShearAndBending { get; set; }
        /// <summary>
        /// Maximum shear unity check value
        /// </summary>
        public double MaxUnityCheckShear { get; set; }
        public bool IsPinReplaceable { get; set; }


        /// <summary>
        /// Pin shear forces [F1,V,El1Pin..n] [F2,V,El1Pin..n]..[Fn,V,El1Pin..n]
        /// </summary>
        public IList<double> PinShearForces { get; set; }

        /// <summary>
        /// Pin bearing forces [F1,b,El1Pin..n] [F2,b,El1Pin..n]..[Fn,b,El1Pin..n]
        /// </summary>
        public IList<double> PinBearingForces { get; set; }

        /// <summary>
        /// Pin bending moments [M1,b,El1Pin..n] [M2,b,El1Pin..n]..[Mn,b,El1Pin..n]
        /// </summary>
        public IList<double> PinBendingForces { get; set; }

        /// <summary>
        /// A scalar kept apart from PinShearForces; it does not follow changes to the list.
        /// </summary>
        public double PinShearForce { get; set; }

        /// <summary>
        /// A jagged array keyed by int. The dictionary and each inner array may be null until set,
        /// and the inner arrays need not share a length.
        /// </summary>
        public IDictionary<int, float[][]> PinAllElementsAllSectionsForcesForDiagram { get; set; }

        /// <summary>
        /// Bearing force for bearing check calculated with respect to the specified bearing half force. 
        /// It is used only in bearing check because this force is not required for anything else (see old method GetBearingResultMaxAbsMultiplySim to check this property correctly calculated).
        /// </summary>
        public double PinBearingForceForBearing { get; set; }

        /// <summary>
        /// Maximum bending moment on pin
        /// </summary>
        public double PinBendingForce { get; set; }

        /// <summary>
        /// Cross sectional area of pin
        /// </summary>
        public double PinCrossSectionalArea { get; set; }

        /// <summary>
        /// Section modulus of pin
        /// </summary>
        public double PinSectionModulus { get; set; }

        /// <summary>
        /// Diamater of pin
        /// </summary>
        public double PinDiameter { get; set; }

        /// <summary>
        /// Diameter of pin hole in steel part
        /// </summary>
        public double PinHoleDiameter { get; set; }

        /// <summary>
        /// Ultimate tensile strength of steel
        /// </summary>
        public double PinUltimateTensileStrength { get; set; }

        /// <summary>
        /// Yield strength of steel
        /// </summary>
        public double PinYieldStrength { get; set; }

        /// <summary>
        /// Yield strength of steel part
        /// </summary>
        public double ConnectedPartYieldStrength { get; set; }

        /// <summary>
        /// Thickness of connected part for bearing check
        /// </summary>
        public double ConnectedPartThicknessForBearing { get; set; }

        /// <summary>
        /// Minimum yield strength from connected parts and pin
        /// </summary>
        public double DecisiveYieldStrengthForBearing { get; set; }

        /// <summary>
        /// Modulus of elasticity of the pin material for ISO norms, used for Contact Area bearing check.
        /// </summary>
        public double ModulusOfElasticityForContactBearing { get; set; }

        /// <summary>
        /// Yield strength of the pin's material. Used for contact bearing check including min(Yield Strength of connection parts, Yield strength of material).
        /// </summary>
        public double YieldStrengthForContactBearing { get; set; }

        /// <summary>
        /// Thickness of connected part for contact bearing check.
        /// </summary>
        public double ConnectedPartThicknessForContactBearing { get; set; }

        /// <summary>
        /// Bearing force for contact bearing check.
        /// </summary>
        public double PinBearingForceForContactBearing { get; set; }

        /// <summary>
        /// An unset partial factor reads 0, and dividing by it yields infinity rather than
        /// throwing.
        /// </summary>
        public double GammaM0 { get; set; }
        public double GammaM2 { get; set; }
        public double GammaM6ser { get; set; }
        public double GammaMfi { get; set; }
        /// <summary>
        ///  Check non-conformities values caused by geometry during detailing analysis
        /// </summary>
        public DetailingChecksPin DetailingChecksPin { get; set; }
        public bool IsDetailingStatusOK { get; set; }
        public bool IsDetailingStatusForReportOK { get; set; }
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }

        /// <summary>
        /// Resistanse of non standard components (ISO norms)
        /// </summary>
        public double PinReplaceableBearingResistance { get; set; } = double.NaN;
        public double PinReplaceableBendingResistance { get; set; } = double.NaN;

        /// <summary>
        /// Maximum stress on connected plate for contact bearing check (ISO norms)
        /// </summary>
        public double ContactBearingStress { get; set; } = double.NaN;

        /// <summary>
        /// Resistance against crushing for contact bearing check (ISO norms)
        /// </summary>
        public double ContactBearingResistance { get; set; } = double.NaN;

        /// <summary>
        /// Every comparison with NaN is false, so a test such as "value &gt; 1" never flags an
        /// uncomputed check; use double.IsNaN instead. NaN also spreads: Math.Max(NaN, 0.8) returns
        /// NaN.
        /// </summary>
        public double UnityCheckPinReplaceableBearing { get; set; } = double.NaN;
        public double UnityCheckPinReplaceableBending { get; set; } = double.NaN;
        public double UnityCheckPinReplaceableContactBearing { get; set; } = double.NaN;

        /// <summary>
        /// Starts empty, so lookups need no null check unless null is assigned. A repeated plate id
        /// overwrites through the indexer but throws through Add.
        /// </summary>
        public IDictionary<int, double> PinBearingForcesByPlateID { get; set; } = new Dictionary<int, double>();
        #endregion Properties
    }
}
