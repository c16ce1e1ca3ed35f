/*
 * Builds the internal isotropic generalized Maxwell chain material from its input record. The base
 * constructor receives the viscosity parameters from vd, and the elastic constants are then copied
 * onto base properties. The relaxation description is dispatched on its runtime type. Explicit
 * relaxation parameters create a FittingFunction directly, while a relaxation curve is fitted with
 * chain_size elements, through vd.functions when present and computed locally otherwise. Any other
 * properties type throws an exception.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/visco_elastic_generalized_maxwell_chain.
        /// </summary>
        [Serializable]
        public class Material_isotropic_visco_elastic_generalized_maxwell_chain : Material_isotropic_base
        {
            public bool linear { get; private set; }
            public double e_modulus_one { get; private set; }
            public Function.FittingFunction fittingFunction { get; private set; }
            /// <summary>
            /// Defaults to 7 chain elements, replaced only when the curve gives
            /// number_chain_elements.
            /// </summary>
            public int chain_size { get; private set; } = 7;

            /// <summary>
            /// Konstruktor materiálu isotropic/visco_elastic_generalized_maxwell_chain.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="vd">Data řešené úlohy.</param>
            public Material_isotropic_visco_elastic_generalized_maxwell_chain(material_isotropic_visco_elastic_generalized_maxwell_chain rim, int i, VelkaData vd)
                : base(rim, i, vd.materialViscoParameters)
            {
                // Assigned after the base constructor, so the input values replace anything it
                // set.
                E = rim.elasticity_modulus;
                G = rim.shear_modulus;
                mi = rim.poisson_ratio;
                alfa = rim.thermal_expansion_coefficient;
                specific_weight = rim.specific_weight;
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                switch (rim.viscoelastic_properties)
                {
                    case viscoelastic_parameters_relaxation wpr:
                        fittingFunction = new Function.FittingFunction(wpr.eta, wpr.e_modulus_viscosity);
                        // Uses the elasticity modulus when e_modulus_one is not specified.
                        e_modulus_one = (wpr.e_modulus_oneSpecified) ? wpr.e_modulus_one : rim.elasticity_modulus;
                        break;
                    case curve_relaxation cp:
                        if (cp.number_chain_elementsSpecified)
                        {
                            // Cast to int, so for example 10 gives a ten-element fit instead of 7.
                            chain_size = (int)cp.number_chain_elements;
                        }
                        string name = "material_isotropic_visco_elastic_generalized_maxwell_chain";
                        // Passes 2 where the Kelvin chain material passes 1, along with the name
                        // and the chain size.
                        Function.FittingFunction f = new Function.FittingFunction(cp.curve_relaxation1, name, 2, chain_size);
                        if ((vd != null) && (vd.functions != null))
                        {
                            // Stores the object returned by AddFittingFunction, not f.
                            fittingFunction = vd.functions.AddFittingFunction(f);
                        }
                        else
                        {
                            // Computed locally with bit 12 of vd.@set as the flag.
                            Function.FittingFunction.CalculateParameters(f, vd.@set.BitIsSet(12));
                            fittingFunction = f;
                        }
                        // For curve input, e_modulus_one is always the elasticity modulus.
                        e_modulus_one = rim.elasticity_modulus;
                        break;
                    default:
                        // The message includes the runtime type name of the unsupported properties
                        // object.
                        throw new Exception("Unknown viscoelastic properties type \"" + rim.viscoelastic_properties.GetType()?.ToString() + "\".");
                }
            }
        }
    }
}
