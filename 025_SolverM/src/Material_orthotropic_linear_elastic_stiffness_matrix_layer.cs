/*
 * Declares the two transverse shear moduli of the layered orthotropic stiffness-matrix material as
 * properties that only code inside the class can set.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu orthotropic/linear_elastic_membrane_stiffness_matrix_layer.
        /// </summary>
        [Serializable]
        public partial class Material_orthotropic_linear_elastic_stiffness_matrix_layer : Material
        {
            public double Gyz { get; private set; }
            public double Gxz { get; private set; }
        }
    }
}
