/*
 * Stores values for a base-plate shear check as public read-write auto-properties, on top of the
 * ones inherited from BaseCheckResDataExt, and has no logic of its own. Both interfaces are met
 * implicitly by these properties, so code using either interface and code using the class see the
 * same state. The constructor only chains to the empty base constructor. A new instance has every
 * number at 0, every flag false, ShearIronCss null and ConeBreakoutCheckType at its enum's zero
 * value.
 */
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.WsLibCssService;
using SyneLin.Connections.Data;

namespace PrideZa.ConnectionBasicTypes
{
    public class BasePlateShearCheckResDataExt : BaseCheckResDataExt, IBasePlateShearCheckResData, IBasePlateShearFormulasContext
    {
        /// <summary>
        /// V, Vx, Vy and Vr are stored separately; nothing here derives one from the others.
        /// </summary>
        public double V { get; set; }
        public double Vx { get; set; }
        public double Vy { get; set; }
        public double Vr { get; set; }
        public double Vrdx { get; set; }
        public double Vrdy { get; set; }
        public double Vcb { get; set; }
        public double Pbr { get; set; }
        /// <summary>
        /// Separate from the inherited MaxUnityCheck and from the cone-breakout and
        /// bearing-capacity unity checks below; none is kept in step with another.
        /// </summary>
        public double UnityCheck { get; set; }
        /// <summary>
        /// ShearIronApplied and ShearIronCss are not tied together, so the flag can be true while
        /// the string is still null.
        /// </summary>
        public bool ShearIronApplied { get; set; }
        public double FrictionCoefficient { get; set; }
        public bool Asd { get; set; }
        public double Avx { get; set; }
        public double Avy { get; set; }
        public double BearingResistance { get; set; }
        public double GammaM0 { get; set; }
        public double GammaC { get; set; }
        /// <summary>
        /// Integer count, 0 until set, with no range check.
        /// </summary>
        public int NumOfTensionedAnchors { get; set; }
        public double Nsd { get; set; }
        public double PhiBr { get; set; }
        public double vFactor { get; set; }
        public double k1Factor { get; set; }
        public double PhiOmega { get; set; }
        public double SigmaRdmax { get; set; }
        /// <summary>
        /// Fc, Asd, PhiC and PhiS also appear on AnchorCheckResDataExt, but the two classes are
        /// siblings, so each object keeps its own value.
        /// </summary>
        public double Fc { get; set; }
        public double AvcConeBreakoutArea { get; set; }
        public double UnityCheckConeBreakoutResistance { get; set; }
        public double UnityCheckBearingCapacity { get; set; }
        public double PhiC { get; set; }
        public double OmegaC { get; set; }
        public double PhiS { get; set; }
        public double ShearLugForce { get; set; }
        public double ShearLugForceComponent { get; set; }
        public ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }
        public double ShearLugProjectionArea { get; set; }
        public string ShearIronCss { get; set; }
        public double Fy { get; set; }
        public double CompForce { get; set; }
        public double alphaV { get; set; }
        public double psiAlphaV { get; set; }
        public double Kc { get; set; }
        public double ConnectorTensileArea { get; set; }
        public double ConnectorFy { get; set; }
        public double Ny { get; set; }
        public double Pa { get; set; }
        public double A { get; set; }
        public double l { get; set; }
        public double b { get; set; }

        public BasePlateShearCheckResDataExt() : base()
        {
        }
    }
}
