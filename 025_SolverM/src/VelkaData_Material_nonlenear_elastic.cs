/*
 * Defines isotropic nonlinear elastic materials for the von Mises, Tresca and Drucker-Prager
 * cases, each adding a stress-strain diagram and a linear-only switch to the base isotropic data
 * read from the XML record; GetDataForFemPnLinStateValue reads that switch to set its linear flag.
 */
using static SolverMi.XML;
using System;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// linear has no initializer here, but a bool defaults to false, so it behaves like the
        /// other variants when only_linear_elasticSpecified is unset.
        /// </summary>
        [Serializable]
        public class Material_isotropic_nonlinear_elastic_mises : Material_isotropic_base
        {
            public Function diagram { get; private set; } = null;
            public bool linear { get; private set; }

            public Material_isotropic_nonlinear_elastic_mises()
            {
            }

            public Material_isotropic_nonlinear_elastic_mises(
                material_isotropic_nonlinear_elastic_mises rim, int i, MaterialViscoParameters mvp)
            : base(rim, i, mvp)
            {
                // The stress-strain diagram is wrapped in a Function unconditionally, unlike the
                // optional diagrams of Material_developer.
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }

            /// <summary>
            /// Scales E and G through the base, then applies the same factor object to the
            /// stress-strain diagram.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
                ModifyDiagram(m, diagram);
            }
        }

        [Serializable]
        public class Material_isotropic_nonlinear_elastic_tresca : Material_isotropic_base
        {
            public Function diagram { get; private set; } = null;
            public bool linear { get; private set; } = false;

            public Material_isotropic_nonlinear_elastic_tresca()
            {
            }

            public Material_isotropic_nonlinear_elastic_tresca(
                material_isotropic_nonlinear_elastic_tresca rim, int i, MaterialViscoParameters mvp)
            : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }

            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                base.Modify(m);
                ModifyDiagram(m, diagram);
            }
        }

        [Serializable]
        public partial class Material_isotropic_nonlinear_elastic_drucker_prager : Material_isotropic_base
        {
            /// <summary>
            /// As in the other two variants, linear is copied from the record only when
            /// only_linear_elasticSpecified is set.
            /// </summary>
            public Function diagram { get; private set; } = null;
            public bool linear { get; private set; } = false;

            public Material_isotropic_nonlinear_elastic_drucker_prager()
            {
            }

            public Material_isotropic_nonlinear_elastic_drucker_prager(
                material_isotropic_nonlinear_elastic_drucker_prager rim, int i, MaterialViscoParameters mvp)
            : base(rim, i, mvp)
            {
                diagram = new Function(rim.diagram_stress_strain);

                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
            }
        }
    }
}
