/*
 * Holds the shape data of one surface: NURBS grid dimensions, control point weights, degrees and
 * knot vectors in u and v, the geometry type, rotation origin, direction and angle, trajectory,
 * radius, an opencascade string, trailed line ids and a 2D axes rotation. Every setter is private,
 * so only code inside this class assigns them.
 */
using static SolverMi.XML;
using System;
using System.Collections.Generic;

namespace SolverM {
    public partial class VelkaData{
        [Serializable]
        public partial class Surface_geometry {
            public (int, int) nurbs_matrix_dim { get; private set; }
            public double[] nodes_weight { get; private set; }
            public int degree_u { get; private set; }
            public int degree_v { get; private set; }
            public double[] knot_u { get; private set; }
            public double[] knot_v { get; private set; }
            public surface_geometry_type? geometry_type { get; private set; }
            public double[] rotation_vector_origin_node { get; private set; }
            public double[] rotation_vector_direction { get; private set; }
            public double rotation_angle { get; private set; }
            public int trajectory { get; private set; }
            public double radius { get; private set; }
            public string opencascade { get; private set; }
            public List<int> trailed_lines { get; private set; }
            public Rotation2d axes_rotation { get; private set; }
        }

    }
}
