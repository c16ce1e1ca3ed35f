/*
 * Holds section properties, slenderness and buckling terms, axial forces, material values and
 * resistance factors for stand-off anchor formulas. Every member is settable, so formulas can
 * write intermediate values such as Fcr, or the interaction value, back into the object that holds
 * their inputs. The base plate contact type is stored as a BasePlateContactType value beside the
 * plain numbers.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes.Data;
using System.Linq;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IStandOffAnchorFormulasContext
    {
        // from AnchorContext
        // Parameter S => Section Modulus
        double S { get; set; }

        // Parameter Z   Plastic section modulus
        double Z { get; set; }

        // Parameter Ze  Elastic section modulus
        double Ze { get; set;  }

        // Parameter Aw  Shear area [m2]
        double Aw { get; set; }

        double FactorAlphaA { get; set; }
        double FactorKsi { get; set; }
        double FactorAlphaC { get; set; }
        double FactorKe { get; set; }
        double FactorEta { get; set; }
        double ConstantAplhaB { get; set; }
        double CoeffKf { get; set; }
        /// <summary>
        /// lambda and lambdaN are distinct members from LambdaSlenderness. C# names are
        /// case-sensitive, so they do not collide.
        /// </summary>
        double lambda { get; set; }
        double lambdaN { get; set; }
        double ds { get; set; }
        double Is { get; set; }
        double r { get; set; }
        double le { get; set; }
        double Nc { get; set; }
        double Ns { get; set; }
        double Nt { get; set; }
        double Lgap { get; set; }
        double BasePlateTh { get; set; }
        double InteractionAxialLoadBending { get; set; }
        double CoeffN { get; set; }
        double Fe { get; set; }
        double E { get; set; }
        double LambdaSlenderness { get; set; }
        double Fy { get; set; }
        double Fu { get; set; }
        double Av { get; set; }
        BasePlateContactType BasePlateContactType { get; set; }
        double PhiLRFD { get; set; }
        double Omega { get; set; }
        double BasePlateContactTh { get; set; }
        double LcStandOff { get; set; }
        double ConnectorE { get; set; }
        bool FcrStandOffFstEq { get; set; }

        double Fcr { get; set; }
        /// <summary>
        /// PlasticSectionModulus and ElasticSectionModulus are separate properties from Z and Ze
        /// above. The interface keeps no link between them.
        /// </summary>
        double PlasticSectionModulus { get; set; }
        double ElasticSectionModulus { get; set; }
        bool BendingResistanceLimitReached { get; set; }
    }
}
