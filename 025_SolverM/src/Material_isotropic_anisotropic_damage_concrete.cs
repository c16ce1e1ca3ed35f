using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/anisotropic damage - concrete.
        /// </summary>
        public partial class Material_isotropic_anisotropic_damage_concrete : Material_isotropic_base
        {
            /// <summary>
            /// Konstruktor materiálu isotropic/anisotropic damage - concrete.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_anisotropic_damage_concrete(material_isotropic_anisotropic_damage_concrete rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                // The stress-strain diagram is copied into a Function so that Modify can rescale
                // it together with the base moduli.
                diagram = new Function(rim.diagram_stress_strain, false, false, Function.function_type.Default, false, null);
                ref_elem_size = rim.reference_element_size;
                // only_linear_elastic is optional in the input; when it is absent, linear keeps
                // its default of false and the nonlinear diagram is used.
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                tension_stiffening = new TensionStiffening(rim.tension_stiffening);
            }
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                // The base moduli are scaled first, and then the diagram is scaled by the same
                // factor so the two stay consistent.
                base.Modify(m);
                Material.ModifyDiagram(m, diagram);
            }
        }
    }
}
