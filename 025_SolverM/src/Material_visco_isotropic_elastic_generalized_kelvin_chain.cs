/*
 * Builds the Kelvin chain creep parameters stored as a Material_visco_parameter, tagging the base
 * with its e_name constant. Unlike the isotropic chain material, no elastic constants are read,
 * and e_modulus_one stays NaN unless the explicit creep parameters supply it. Creep input is
 * dispatched on its runtime type. Explicit parameters create a FittingFunction directly, while a
 * creep curve is fitted with chain_size elements and registered in vd.functions when available or
 * computed locally. Here vd may be null.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu visco_isotropic_elastic_generalized_kelvin_chain.
        /// </summary>
        [Serializable]
        public class Material_visco_isotropic_elastic_generalized_kelvin_chain : Material_visco_parameter
        {
            public bool linear { get; private set; }
            public bool aging { get; private set; }
            /// <summary>
            /// Defaults to 7 elements, replaced when the curve specifies number_chain_elements.
            /// </summary>
            public int chain_size { get; private set; } = 7;
            public Function.FittingFunction fittingFunction { get; private set; }
            /// <summary>
            /// NaN marks that no value was given, and the curve branch never sets it.
            /// </summary>
            public double e_modulus_one { get; private set; } = double.NaN;

            /// <summary>
            /// Konstruktor materiálu visco-isotropic/elastic_generalized_kelvin_chain.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="vd">Data řešené úlohy.</param>
            public Material_visco_isotropic_elastic_generalized_kelvin_chain(material_visco_isotropic_elastic_generalized_kelvin_chain rim, int i, VelkaData vd) : base(rim, i, e_name.MATERIAL_VISCO_ISOTROPIC_ELASTIC_GENERALIZED_KELVIN_CHAIN)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                // Read from whichever properties subtype is present, before the type switch.
                aging = rim.viscoelastic_properties.aging;
                switch (rim.viscoelastic_properties)
                {
                    case viscoelastic_parameters_creep wpc:
                        // Built directly from eta and e_modulus_viscosity, with no curve fitting.
                        fittingFunction = new Function.FittingFunction(wpc.eta, wpc.e_modulus_viscosity);
                        if (wpc.e_modulus_oneSpecified)
                        {
                            e_modulus_one = wpc.e_modulus_one;
                        }
                        break;
                    case curve_creep cp:
                        if (cp.number_chain_elementsSpecified)
                        {
                            // Cast to int, so for example 4 gives a four-element fit.
                            chain_size = (int)cp.number_chain_elements;
                        }
                        // Uses the isotropic Kelvin material's name string, so fits built by both
                        // Kelvin material types carry the same name.
                        string name = "material_isotropic_visco_elastic_generalized_kelvin_chain";
                        Function.FittingFunction f = new Function.FittingFunction(cp.curve_creep1, name, 1, chain_size);
                        if ((vd != null) && (vd.functions != null))
                        {
                            // Stores the object returned by AddFittingFunction rather than f.
                            fittingFunction = vd.functions.AddFittingFunction(f);
                        }
                        else
                        {
                            // Without problem data (vd is null) bit 12 is taken as not set.
                            Function.FittingFunction.CalculateParameters(f, (vd != null) && vd.@set.BitIsSet(12));
                            fittingFunction = f;
                        }
                        break;
                    default:
                        // Any properties subtype other than the two handled above ends
                        // construction with this exception.
                        throw new Exception("Unknown viscoelastic properties type \"" + rim.viscoelastic_properties.GetType()?.ToString() + "\".");
                }
            }
        }
    }
}
