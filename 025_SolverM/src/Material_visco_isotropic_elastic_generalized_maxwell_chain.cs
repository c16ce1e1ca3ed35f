/*
 * Builds the Maxwell chain relaxation parameters stored as a Material_visco_parameter tagged with
 * its e_name constant. No elastic constants are read here, and e_modulus_one stays NaN unless
 * explicit relaxation parameters give it. The relaxation input is dispatched on its runtime type:
 * explicit values build a FittingFunction directly, while a relaxation curve is fitted with
 * chain_size elements. Any other subtype throws.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu visco_isotropic_elastic_generalized_maxwell_chain.
        /// </summary>
        [Serializable]
        public class Material_visco_isotropic_elastic_generalized_maxwell_chain : Material_visco_parameter
        {
            public bool linear { get; private set; }
            /// <summary>
            /// Defaults to 7 elements, replaced when the curve gives number_chain_elements.
            /// </summary>
            public int chain_size { get; private set; } = 7;
            /// <summary>
            /// NaN when not given, and the curve branch leaves it NaN.
            /// </summary>
            public double e_modulus_one { get; private set; } = double.NaN;
            public Function.FittingFunction fittingFunction { get; private set; }

            /// <summary>
            /// Konstruktor materiálu visco-isotropic/elastic_generalized_maxwell_chain.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="vd">Data řešené úlohy.</param>
            public Material_visco_isotropic_elastic_generalized_maxwell_chain(material_visco_isotropic_elastic_generalized_maxwell_chain rim, int i, VelkaData vd) : base(rim, i, e_name.MATERIAL_VISCO_ISOTROPIC_ELASTIC_GENERALIZED_MAXWELL_CHAIN)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                switch (rim.viscoelastic_properties)
                {
                    case viscoelastic_parameters_relaxation wpr:
                        // Built straight from eta and e_modulus_viscosity, with no curve fitting.
                        fittingFunction = new Function.FittingFunction(wpr.eta, wpr.e_modulus_viscosity);
                        if (wpr.e_modulus_oneSpecified)
                        {
                            e_modulus_one = wpr.e_modulus_one;
                        }
                        break;
                    case curve_relaxation cp:
                        if (cp.number_chain_elementsSpecified)
                        {
                            // Cast to int, so for example 6 gives a six-element fit.
                            chain_size = (int)cp.number_chain_elements;
                        }
                        // Uses the isotropic Maxwell material's name string, so fits from both
                        // Maxwell material types share the name.
                        string name = "material_isotropic_visco_elastic_generalized_maxwell_chain";
                        Function.FittingFunction f = new Function.FittingFunction(cp.curve_relaxation1, name, 2, chain_size);
                        // The fit is shared through vd.functions when available. Otherwise it is
                        // computed here, with the default setting if vd is null.
                        if ((vd != null) && (vd.functions != null))
                        {
                            // The object returned by AddFittingFunction is kept, not f.
                            fittingFunction = vd.functions.AddFittingFunction(f);
                        }
                        else
                        {
                            Function.FittingFunction.CalculateParameters(f, (vd != null) && vd.@set.BitIsSet(12));
                            fittingFunction = f;
                        }
                        break;
                    default:
                        // The message names the runtime type of the unsupported properties object.
                        throw new Exception("Unknown viscoelastic properties type \"" + rim.viscoelastic_properties.GetType()?.ToString() + "\".");
                }
            }
        }
    }
}
