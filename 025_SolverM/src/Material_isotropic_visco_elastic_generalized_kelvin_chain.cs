/*
 * Builds the internal isotropic generalized Kelvin chain material from its input record. The base
 * constructor receives the problem's viscosity parameters from vd, and the elastic constants are
 * then copied onto base properties. The creep description is resolved by its runtime type.
 * Explicit creep parameters build a FittingFunction directly, while a creep curve is fitted with
 * chain_size elements, registered through vd.functions when that collection exists and computed
 * locally otherwise. Any other properties type throws.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/visco_elastic_generalized_kelvin_chain.
        /// </summary>
        [Serializable]
        public class Material_isotropic_visco_elastic_generalized_kelvin_chain : Material_isotropic_base
        {
            public bool linear { get; private set; }
            public bool aging { get; private set; }
            public double e_modulus_one { get; private set; }
            public Function.FittingFunction fittingFunction { get; private set; }
            /// <summary>
            /// Defaults to 7 chain elements, replaced only when the curve specifies
            /// number_chain_elements.
            /// </summary>
            public int chain_size { get; private set; } = 7;

            /// <summary>
            /// Konstruktor materiálu isotropic/visco_elastic_generalized_kelvin_chain.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="vd">Data řešené úlohy.</param>
            public Material_isotropic_visco_elastic_generalized_kelvin_chain(material_isotropic_visco_elastic_generalized_kelvin_chain rim, int i, VelkaData vd)
                : base(rim, i, vd.materialViscoParameters)
            {
                // These are assigned after the base constructor, so the input values replace any
                // values it set.
                E = rim.elasticity_modulus;
                G = rim.shear_modulus;
                mi = rim.poisson_ratio;
                alfa = rim.thermal_expansion_coefficient;
                specific_weight = rim.specific_weight;
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                // Read before the switch, from whichever properties subtype is present.
                aging = rim.viscoelastic_properties.aging;
                switch (rim.viscoelastic_properties)
                {
                    case viscoelastic_parameters_creep wpc:
                        fittingFunction = new Function.FittingFunction(wpc.eta, wpc.e_modulus_viscosity);
                        // Falls back to the elasticity modulus when e_modulus_one is absent.
                        e_modulus_one = (wpc.e_modulus_oneSpecified) ? wpc.e_modulus_one : rim.elasticity_modulus;
                        break;
                    case curve_creep cp:
                        if (cp.number_chain_elementsSpecified)
                        {
                            // Cast to int, so for example 5 gives a five-element fit instead of
                            // the default 7.
                            chain_size = (int)cp.number_chain_elements;
                        }
                        string name = "material_isotropic_visco_elastic_generalized_kelvin_chain";
                        // Passes 1 where the Maxwell chain material passes 2, together with the
                        // material name and the chain size.
                        Function.FittingFunction f = new Function.FittingFunction(cp.curve_creep1, name, 1, chain_size);
                        if ((vd != null) && (vd.functions != null))
                        {
                            // The object returned by AddFittingFunction is stored, not f itself.
                            fittingFunction = vd.functions.AddFittingFunction(f);
                        }
                        else
                        {
                            // Without a function collection the fit is computed here, with bit 12
                            // of vd.@set passed as the flag.
                            Function.FittingFunction.CalculateParameters(f, vd.@set.BitIsSet(12));
                            fittingFunction = f;
                        }
                        // For curve input, e_modulus_one is always the elasticity modulus.
                        e_modulus_one = rim.elasticity_modulus;
                        break;
                    default:
                        // The message names the runtime type of the unexpected properties object.
                        throw new Exception("Unknown viscoelastic properties type \"" + rim.viscoelastic_properties.GetType()?.ToString() + "\".");
                }
            }
        }
    }
}
