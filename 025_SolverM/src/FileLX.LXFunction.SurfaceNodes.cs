/*
 * Geometry helpers for 2D surface elements and surface-load setup. The coordinate getters read up
 * to four node ids from an element's row in mesh.elem2d.plane, skip a repeated consecutive id,
 * stop at -1 and return the corner coordinates they keep. TryGetAreaSurface takes those corners
 * from the XYZ getter or from the caller. It then computes a triangle or quadrilateral area
 * through the point-to-axis distance, which in turn uses the three-point cross product. The
 * remaining methods choose value counts per model type, fill deformation arrays, and read the
 * thickness and AlfaT of the stiffness assigned to an element in FilPXDS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData;
using SolverMc;
using Serilog;
using System.CodeDom;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class LXFunction
        {
            /// <summary>
            /// Get 1D coordinate of nodes on surface
            /// </summary>
            /// <param name="elem_id"></param>
            /// <param name="mesh"></param>
            /// <param name="coordinate_x"></param>
            /// <param name="coordinate_y"></param>
            /// <param name="coordinate_z"></param>
            /// <param name="write_all_nodes"></param>
            /// <returns></returns>
            public static bool GetCoordinateSurfaceNodes(int elem_id, Mesh mesh, out List<double> coordinate_x, out List<double> coordinate_y, out List<double> coordinate_z, bool write_all_nodes = false)
            {
                // ok is never set to false here, so the method always returns true and the out
                // lists carry the actual result.
                bool ok = true;
                coordinate_x = new List<double>(4);
                coordinate_y = new List<double>(4);
                coordinate_z = new List<double>(4);

                // k holds the previous node id, so only a repeat of the immediately preceding id
                // is dropped. For example, a row [5, 8, 9, 9] yields nodes 5, 8 and 9, so a
                // triangle stored with a repeated last corner gives three coordinates.
                int k = 0;
                for (int i = 0; i < 4; i++)
                {
                    // Element ids are 1-based, so element 1 reads row 0, and each row holds four
                    // node id slots.
                    int node = mesh.elem2d.plane[elem_id - 1, i];
                    if (write_all_nodes || k != node)
                    {
                        k = node;
                        // -1 marks an unused slot: setting i to 4 makes the loop condition fail
                        // after continue, so later slots are not read. With write_all_nodes true,
                        // repeated ids are kept, so [5, 8, 9, 9] gives four coordinates.
                        if (node == -1)
                        {
                            i = 4;
                            continue;
                        }
                        // Node ids are 1-based into xyz.node, whose columns 0, 1 and 2 are read as
                        // x, y and z.
                        coordinate_x.Add(mesh.xyz.node[node - 1, 0]);
                        coordinate_y.Add(mesh.xyz.node[node - 1, 1]);
                        coordinate_z.Add(mesh.xyz.node[node - 1, 2]);
                    }
                }

                return ok;
            }

            /// <summary>
            /// Get 1D coordinate of nodes on surface in double[]
            /// </summary>
            /// <param name="elem_id"></param>
            /// <param name="mesh"></param>
            /// <param name="coordinate_x"></param>
            /// <param name="coordinate_y"></param>
            /// <param name="coordinate_z"></param>
            /// <param name="write_all_nodes"></param>
            /// <returns></returns>
            public static bool GetCoordinateSurfaceNodesArray(int elem_id, Mesh mesh, out double[] coordinate_x, out double[] coordinate_y, out double[] coordinate_z, out int len, bool write_all_nodes = false)
            {
                bool ok = true;
                // The arrays always have length 4. Only the first len entries are filled and the
                // rest stay 0, so callers must use len rather than Length.
                coordinate_x = new double[4];
                coordinate_y = new double[4];
                coordinate_z = new double[4];

                int k = 0;
                len = 0;
                for (int i = 0; i < 4; i++)
                {
                    // The row is selected the same way as in GetCoordinateSurfaceNodes:
                    // consecutive duplicates are skipped unless write_all_nodes is set, and -1
                    // ends the row.
                    int node = mesh.elem2d.plane[elem_id - 1, i];
                    if (write_all_nodes || k != node)
                    {
                        k = node;
                        if (node == -1)
                        {
                            i = 4;
                            continue;
                        }
                        coordinate_x[len] = mesh.xyz.node[node - 1, 0];
                        coordinate_y[len] = mesh.xyz.node[node - 1, 1];
                        coordinate_z[len] = mesh.xyz.node[node - 1, 2];
                        // len counts the written corners, e.g. 3 for the row [5, 8, 9, -1].
                        len++;
                    }
                }

                return ok;
            }

            /// <summary>
            /// Get distance between axis and nodes
            /// </summary>
            /// <param name="node_asis_1"></param>
            /// <param name="node_asis_2"></param>
            /// <param name="node"></param>
            /// <returns></returns>
            static public double GetDistanceAxisToNode(double[] node_asis_1, double[] node_asis_2, double[] node)
            {
                double[] axis = new double[3];
                // cross = (node_asis_2 - node_asis_1) x (node - node_asis_1). Its length is the
                // area of the parallelogram, and dividing that by the axis length gives the
                // perpendicular distance of node from the axis line.
                double[] cross = GetVectorSoucin(node_asis_1, node_asis_2, node);
                for (int i = 0; i < 3; i++)
                {
                    axis[i] = node_asis_2[i] - node_asis_1[i];
                }
                // The squared lengths are divided before a single square root is taken. Example:
                // axis (0,0,0)-(2,0,0) and node (1,3,0) give cross (0,0,6), and 36 / 4 = 9, so the
                // result is 3. Coincident axis nodes make the divisor zero, which gives NaN or
                // infinity.
                return Math.Sqrt(((cross[0] * cross[0]) + (cross[1] * cross[1]) + (cross[2] * cross[2])) / ((axis[0] * axis[0])
                    + (axis[1] * axis[1]) + (axis[2] * axis[2])));
            }

            /// <summary>
            /// Get 3D coordinate of node at idx
            /// </summary>
            /// <param name="elem_id"></param>
            /// <param name="mesh"></param>
            /// <param name="coordinate"></param>
            /// <param name="write_all_nodes"></param>
            /// <returns></returns>
            public static bool GetCoordinateSurfaceNodesXYZ(int elem_id, Mesh mesh, out List<double[]> coordinate, bool write_all_nodes = false)
            {
                bool ok = true;
                coordinate = new List<double[]>(4);

                int k = 0;
                for (int i = 0; i < 4; i++)
                {
                    // The row is selected the same way as in the other getters. Each kept corner
                    // is the array returned by mesh.xyz.GetNodeXYZ for that node id.
                    int node = mesh.elem2d.plane[elem_id - 1, i];
                    if (write_all_nodes || k != node)
                    {
                        k = node;
                        if (node == -1)
                        {
                            i = 4;
                            continue;
                        }
                        coordinate.Add(mesh.xyz.GetNodeXYZ(node));
                    }
                }

                return ok;
            }

            /// <summary>
            /// Return area of surface between nodes
            /// (for calculation of force from pressure)
            /// </summary>
            /// <param name="elem_id"></param>
            /// <param name="mesh"></param>
            /// <param name="area"></param>
            /// <returns></returns>
            public static bool TryGetAreaSurface(int elem_id, List<double[]> coordinatee, Mesh mesh, out double area, bool dir_x, bool dir_y, bool dir_z)
            {
                List<double[]> coordinate = null;
                bool ok = true;
                // area is overwritten on every branch below, so the initial 1 is never returned.
                area = 1;
                // Corners passed by the caller are used as they are. Otherwise they are read from
                // the element, with consecutive duplicate ids removed.
                if (coordinatee == null)
                {
                    GetCoordinateSurfaceNodesXYZ(elem_id, mesh, out coordinate);
                }
                else
                {
                    coordinate = coordinatee;
                }
                
                // Disabled directions are zeroed in place, which projects the shape onto the
                // enabled axes; e.g. dir_x false gives the area seen in the yz plane. The arrays
                // of a passed list are changed for the caller as well.
                for (int i = 0; i < coordinate.Count; i++)
                {
                    if (dir_x == false)
                    {
                        coordinate[i][0] = 0;
                    }
                    if (dir_y == false)
                    {
                        coordinate[i][1] = 0;
                    }
                    if (dir_z == false)
                    {
                        coordinate[i][2] = 0;
                    }
                }

                if (coordinate.Count == 3)
                {
                    // Triangle: the height of node 2 above edge 0-1, times that edge's length,
                    // over 2. For example, (0,0,0), (4,0,0), (0,3,0) gives 3 * 4 / 2 = 6.
                    double dist_a = GetDistanceAxisToNode(coordinate[0], coordinate[1], coordinate[2]);
                    double dist_b = Mesh.CalcDistanceTwoPoints(coordinate[0], coordinate[1], true, true, true);
                    area = dist_a * dist_b / 2;
                }
                else if (coordinate.Count == 4)
                {
                    // Quadrilateral: the shape is split along diagonal 0-2 into two triangles with
                    // heights from nodes 1 and 3. The unsigned heights add up to the area when
                    // nodes 1 and 3 lie on opposite sides of the diagonal. Unit square: diagonal
                    // sqrt(2), heights sqrt(2)/2 each, area 0.5 * sqrt(2) * sqrt(2) = 1.
                    double dist_a = GetDistanceAxisToNode(coordinate[0], coordinate[2], coordinate[1]);
                    double dist_b = GetDistanceAxisToNode(coordinate[0], coordinate[2], coordinate[3]);
                    double axis = Mesh.CalcDistanceTwoPoints(coordinate[0], coordinate[2], true, true, true);
                    area = 0.5 * axis * (dist_a + dist_b);
                }
                else
                {
                    // A list of 0 to 2 corners has no area, so the result is 0 and false.
                    area = 0;
                    ok = false;
                }
                return ok;
            }

            /// <summary>
            /// Get vecor soucin for two vector 3 - dimensinal
            /// </summary>
            /// <param name="vector_1"></param>
            /// <param name="vector_2"></param>
            /// <returns></returns>
            static public double[] GetVectorSoucin(double[] vector_1, double[] vector_2)
            {
                // This is the standard cross product vector_1 x vector_2; only indices 0 to 2 of
                // each input are read.
                double[] vector = new double[3];
                //cx = a2 b3 - a3 b2
                //cy = a3 b1 - a1 b3
                //cz = a1 b2 - a2 b1
                vector[0] = vector_1[1] * vector_2[2] - vector_1[2] * vector_2[1];
                vector[1] = vector_1[2] * vector_2[0] - vector_1[0] * vector_2[2];
                vector[2] = vector_1[0] * vector_2[1] - vector_1[1] * vector_2[0];

                return vector;
            }

            /// <summary>
            /// Get vecor soucin
            /// </summary>
            /// <param name="node_1"></param>
            /// <param name="node_2"></param>
            /// <param name="node_3"></param>
            /// <returns></returns>
            static public double[] GetVectorSoucin(double[] node_1, double[] node_2, double[] node_3)
            {
                // Cross product of the edges node_2 - node_1 and node_3 - node_1. Its length is
                // twice the triangle's area, and its direction follows the node order by the
                // right-hand rule.
                double[] vector = new double[3];
                //cx = a2 b3 - a3 b2
                //cy = a3 b1 - a1 b3
                //cz = a1 b2 - a2 b1
                vector[0] = ((node_2[1] - node_1[1]) * (node_3[2] - node_1[2])) - ((node_2[2] - node_1[2]) * (node_3[1] - node_1[1]));
                vector[1] = ((node_2[2] - node_1[2]) * (node_3[0] - node_1[0])) - ((node_2[0] - node_1[0]) * (node_3[2] - node_1[2]));
                vector[2] = ((node_2[0] - node_1[0]) * (node_3[1] - node_1[1])) - ((node_2[1] - node_1[1]) * (node_3[0] - node_1[0]));

                return vector;
            }

            /// <summary>
            /// Calculate number of values/model
            /// </summary>
            /// <param name="model_type"></param>
            /// <param name="number_values_force"></param>
            /// <param name="number_values_deformation"></param>
            /// <returns></returns>
            static public bool GetSizeForSurfaceLoadValues(model_type? model_type, out int number_values_force, out int number_values_deformation)
            {
                bool ok = true;
                number_values_force = 0;
                number_values_deformation = 0;
                // A null model type and an unlisted type both fall back to 3 force and 4
                // deformation values but return false, so the out values are always usable sizes.
                if (model_type != null)
                {
                    switch ((VelkaData.model_type)model_type)
                    {
                        // MEMBRANE gets 2 deformation values and both advanced membrane types get
                        // 4; the force count is 3 in every case.
                        case VelkaData.model_type.MEMBRANE:
                            number_values_force = 3;
                            number_values_deformation = 2;
                            break;
                        case VelkaData.model_type.ADVANCED_MEMBRANE_DOF:
                        case VelkaData.model_type.ADVANCED_MEMBRANE_NO_DOF:
                            number_values_force = 3;
                            number_values_deformation = 4;
                            break;
                        default:
                            ok = false;
                            number_values_force = 3;
                            number_values_deformation = 4;
                            break;
                    }
                    return ok;
                }

                ok = false;
                number_values_force = 3;
                number_values_deformation = 4;
                return ok;
            }

            /// <summary>
            /// Create double[] for deformation
            /// </summary>
            /// <param name="value_1"></param>
            /// <param name="value_2"></param>
            /// <param name="value_3"></param>
            /// <param name="value_4"></param>
            /// <param name="size"></param>
            /// <returns></returns>
            public static double[] SurfaceLoadDeformationValue(double value_1, double value_2, double value_3, double value_4, int size)
            {
                // NaN marks an absent value and leaves its slot at 0, and values beyond size are
                // dropped. Example: size 2 with (1, NaN, 5, 7) gives [1, 0]. size must be at least
                // 1, since slot 0 is written without a size check.
                double[] values = new double[size];
                if (double.IsNaN(value_1) == false) { values[0] = value_1; }
                if (double.IsNaN(value_2) == false && size >= 2) { values[1] = value_2; }
                if (double.IsNaN(value_3) == false && size >= 3) { values[2] = value_3; }
                if (double.IsNaN(value_4) == false && size >= 4) { values[3] = value_4; }

                return values;
            }

            /// <summary>
            /// Get height of element
            /// </summary>
            /// <param name="elem_id"></param>
            /// <param name="filPXDS"></param>
            /// <returns></returns>
            static public double GetElem2DHeight(int elem_id, FilPXDS filPXDS)
            {
                double height = 0;
                // Without filPXDS the height is 0.
                if (filPXDS != null)
                {
                    // If the element has no stiffness assignment, TryGetValue leaves stiffness_id
                    // at 0 and that id goes to GetStiffnesByValue.
                    filPXDS.element_2D.stiffness_type_id.TryGetValue(elem_id, out int stiffness_id);
                    height = FilPXDS.Elements_2D.GetStiffnesByValue(filPXDS.element_2D.stiffness, stiffness_id).H;
                }
                return height;
            }

            /// <summary>
            /// Get AlfaT for element
            /// </summary>
            /// <param name="elem_id"></param>
            /// <param name="filPXDS"></param>
            /// <returns></returns>
            static public double GetElem2DAlfaT(int elem_id, FilPXDS filPXDS, model_type model_type)
            {
                double AlfaT = 0;
                if (filPXDS != null)
                {
                    // The stiffness is looked up as in GetElem2DHeight, and its AlfaT is read;
                    // without filPXDS the result is 0.
                    filPXDS.element_2D.stiffness_type_id.TryGetValue(elem_id, out int stiffness_id);
                    AlfaT = FilPXDS.Elements_2D.GetStiffnesByValue(filPXDS.element_2D.stiffness, stiffness_id).AlfaT;
                }
                return AlfaT;
            }
        }
    }
}
