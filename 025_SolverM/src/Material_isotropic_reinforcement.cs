/*
 * Builds the internal reinforcement material. After the base isotropic constructor, the input
 * stress–strain diagram is wrapped in a Function, and the optional linear-only flag is copied.
 * Modification first applies the base change and then adjusts the diagram through
 * Material.ModifyDiagram, so both the isotropic data and the curve follow the same factor.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/reinforcement.
        /// </summary>
        [Serializable]
        public class Material_isotropic_reinforcement : Material_isotropic_base
        {
            public Function diagram { get; private set; }
            public bool linear { get; private set; }

            public Material_isotropic_reinforcement() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/reinforcement.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_reinforcement(material_isotropic_reinforcement rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                // The diagram is built unconditionally, even when the material is flagged as
                // linear only.
                diagram = new Function(rim.diagram_stress_strain, false, false, Function.function_type.Default, false, null);
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }
            /// <summary>
            /// The base values are modified first, then the diagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
                Material.ModifyDiagram(m, diagram);
            }
        }
    }
}
