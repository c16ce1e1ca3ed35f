using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData;

using static SolverM.FileLX.FreeLoad;
using static SolverM.VelkaData.Sections;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class LXFunction
        {
            /// <summary>
            ///     Transformation of the coordinates from the global axes to the local axes 
            /// </summary>
            /// <param name="pp_coordinate"> arry of three value (x,y,z) </param>
            /// <param name="rotation_tr"> 2 dim array with 9 value(3x3 matrix) </param>
            /// <param name="node_coordinate"> array of three value (x, y, z) </param>
            /// <returns> array of three value (x, y, z) </returns>
            public static double[] transformation_coordinate(double[] pp_coordinate, double[] rotation_tr, double[] node_coordinate)
            {
                // The 3x3 matrix is read row by row from a flat 9-value array. The node is first
                // shifted by pp_coordinate, then rotated. For example, node (3,2,0), origin
                // (1,1,0) and an identity matrix give (2,1,0).
                return new double[] {
                    (node_coordinate[0] - pp_coordinate[0])*rotation_tr[0]   +  (node_coordinate[1] - pp_coordinate[1])* rotation_tr[1]+ (node_coordinate[2] - pp_coordinate[2])*rotation_tr[2],
                    (node_coordinate[0] - pp_coordinate[0])*rotation_tr[3]   +  (node_coordinate[1] - pp_coordinate[1])* rotation_tr[4]+ (node_coordinate[2] - pp_coordinate[2])*rotation_tr[5],
                    (node_coordinate[0] - pp_coordinate[0])*rotation_tr[6]   +  (node_coordinate[1] - pp_coordinate[1])* rotation_tr[7]+ (node_coordinate[2] - pp_coordinate[2])*rotation_tr[8]
                        };
            }
            /// <summary>
            /// Assign the part of the element whit the distributed load
            /// </summary>
            /// <param name="plane_id_1"> first axis (0, 1, 2)</param>
            /// <param name="plane_id_2"> second axis (0, 1, 2)</param>
            /// <param name="force_coordinate"> coordinate of the force</param>
            /// <param name="coordinate_element"> coordinates of the forces</param>
            /// <returns> type of the pozition force  [OutSide, Line, Element]</returns>
            public static pozition_force PozitionOnSurface(int plane_id_1, int plane_id_2, 
                                                           double[] force_coordinate, List<double[]> coordinate_element)
            {
                pozition_force pozition = pozition_force.Element;
                double eps = 1e-9;
                // The tolerance scales with the length of the first edge in the chosen plane, so
                // the checks do not depend on model units. An edge of length 2 gives a tolerance
                // of 2e-9.
                double element_metr = Math.Sqrt(Math.Pow(coordinate_element[1][plane_id_1] - coordinate_element[0][plane_id_1], 2) + 
                                                Math.Pow(coordinate_element[1][plane_id_2] - coordinate_element[0][plane_id_2], 2)) * eps;
                int count = coordinate_element.Count;

                List<double> x = new List<double>();
                List<double> y = new List<double>();
                // Each vertex is stored relative to the force point. The loop also stops early, by
                // setting i = count, if the force lies on a vertex; the result is then Node.
                for (int i = 0; i < count; i++)
                {
                    x.Add(coordinate_element[i][plane_id_1] - force_coordinate[plane_id_1]);
                    y.Add(coordinate_element[i][plane_id_2] - force_coordinate[plane_id_2]);

                    if (CoordinateOnInerval(element_metr, force_coordinate[plane_id_1], force_coordinate[plane_id_2],
                                           coordinate_element[i][plane_id_1], coordinate_element[i][plane_id_2]))
                    {
                        pozition = pozition_force.Node;
                        i = count;
                    }
                }

                if (pozition != pozition_force.Node)
                {
                    // The first vertex is appended again so that edge i always runs from vertex i
                    // to vertex i+1, including the closing edge.
                    x.Add(x.First());
                    y.Add(y.First());

                    bool same_dir_1 = false, same_dir_2 = false;
                    bool prvni_prvek = true;
               
                    for (int i = 0; i < count; i++)
                    {
                        // This is the z part of the cross product of the vectors from the force
                        // point to two neighbouring vertices. Near zero, the point lies on the
                        // line through that edge. Otherwise the sign tells which side of the edge
                        // the point is on.
                        double Pr = x[i] * y[i + 1] - y[i] * x[i + 1];
                        if (Pr > -element_metr && Pr < element_metr)
                        {
                            // A Line result can still be replaced by OutSide if a later edge gives
                            // the opposite sign.
                            pozition = pozition_force.Line;
                        }
                        else 
                        {
                            // The point counts as inside only while every edge that is not near
                            // zero gives the same sign. The first such edge sets the reference
                            // sign, and any edge with a different sign gives OutSide and ends the
                            // loop.
                            if (Pr > 0)
                            {
                                same_dir_2 = true;
                            }
                            else
                            {
                                same_dir_2 = false;
                            }
                            if (prvni_prvek)
                            {
                                same_dir_1 = same_dir_2;
                                prvni_prvek = false;
                            }
                            else if (same_dir_1 != same_dir_2)
                            {
                                pozition = pozition_force.OutSide;
                                i = count;
                            }
                        }
                    }
                }

                return pozition;
            }
            /// <summary>
            /// Gets the parameters of the variable load from its distribution
            /// </summary>
            /// <param name="load_distribution"> distribution of the load [Uniform, Linear, ThreeNodes, Circle]</param>
            /// <param name="values_x"> values of the load</param>
            /// <param name="nodes"> nodes</param>
            /// <param name="axis_node_1"> glob coordinate of the fist node axis</param>
            /// <param name="axis_node_2"> glob coordinate of the second node axis, </param>
            /// <param name="lin_dir"> direction of the linear load</param>
            /// <param name="start_values"> start value of the line</param>
            /// <param name="gradient"> slope of the line</param>
            /// <param name="soucinPQR"> double product</param>
            /// <param name="P"> coordinate od the points </param>
            /// <param name="jednot"> vector of the points </param>
            /// <param name="dir_lin_pozition"> index of the direction of the linear load</param>
            /// <returns> always true</returns>
            public static bool TryGetLoadValueFromVariableLoad(LoadDistribution? load_distribution, double[] values_x, List<double[]> nodes,
                double[] axis_node_1, double[] axis_node_2, direction? lin_dir, out double start_values, out double gradient,
                out double[] soucinPQR, out double[] P, out double[] jednot, out int dir_lin_pozition)
            {
                gradient = 0;
                start_values = 0;
                soucinPQR = null;
                P = null;
                jednot = null;
                dir_lin_pozition = -1;

                if (load_distribution != null)
                {
                    double pozition_1 = 0;
                    double pozition_2 = 0;

                    switch (load_distribution)
                    {
                        case LoadDistribution.Uniform:
                            break;
                        case LoadDistribution.Linear:
                            // DirectionPozition returns -1 for a null or non-axis direction, and
                            // the indexing into nodes requires 0 to 2 here.
                            dir_lin_pozition = DirectionPozition(lin_dir);
                            // For a linear load, the gradient is the change in value per unit of
                            // the chosen global coordinate between the first two nodes. Values 10
                            // and 20 at x = 0 and x = 5 give a gradient of 2 and a start value of
                            // 10.
                            pozition_1 = nodes[1][dir_lin_pozition] - nodes[0][dir_lin_pozition];
                            gradient = (values_x[1] - values_x[0]) / pozition_1;
                            start_values = values_x[0];
                            break;
                        case LoadDistribution.ThreeNodes:
                            {
                                FileLX.SurfaceLoad.SurfaceLoadBase.TryGetDataForceOnSurface3Points(nodes[0], nodes[1], nodes[2], values_x,
                                   out soucinPQR, out P, out jednot);
                                break;
                            }
                        case LoadDistribution.Circle:
                            {
                                if (axis_node_1 != null)
                                {
                                    // With an axis, the load is linear in the distance from the
                                    // axis. start_values is the value the line reaches at distance
                                    // zero. Values 10 and 20 at distances 1 and 3 give a gradient
                                    // of 5 and a start value of 5.
                                    pozition_1 = GetDistanceAxisToNode(axis_node_1, axis_node_2, nodes[0]);
                                    pozition_2 = GetDistanceAxisToNode(axis_node_1, axis_node_2, nodes[1]);

                                    gradient = (values_x[1] - values_x[0]) / (pozition_2 - pozition_1);
                                    start_values = values_x[0] - gradient * pozition_1;
                                }
                                else
                                {
                                    // Without an axis, the first value of axis_node_2 is used as
                                    // the length over which the load changes.
                                    gradient = (values_x[1] - values_x[0]) / axis_node_2[0];
                                    start_values = values_x[0];
                                }
                                break;
                            }
                    }
                }
                // The outputs keep their zero or null defaults for Uniform, for a null
                // distribution and for a distribution not listed.
                return true;
            }
            /// <summary>
            /// if you try get value of variable load from center of gravity fo the face 
            /// </summary>
            /// <param name="nodes"> nodes </param>
            /// <param name="values_x">value of the load in the nodes</param>
            /// <param name="axis_node_1">glob coordinate of the fist node axis</param>
            /// <param name="axis_node_2">glob coordinate of the second node axis</param>
            /// <param name="gradient">slope of the line</param>
            /// <param name="start_values"> start value of the line</param>
            /// <param name="lc_factor">lc factor</param>
            /// <param name="teziste">center of gravity</param>
            /// <param name="soucinPQR">soucin PQR</param>
            /// <param name="P">point coordinat</param>
            /// <param name="jednot">vector</param>
            /// <param name="dir">direction of the load</param>
            /// <param name="dir_lin_pozition">index of the direction of the linear load</param>
            /// <param name="mesh">mesh of the model</param>
            /// <param name="values">values of the load</param>
            /// <returns>always true</returns>
            public static bool tryGetValuenFormVarLoadInCenterOfGravity( int[] nodes, double[] values_x, 
                double[] axis_node_1, double[] axis_node_2, double gradient, double start_values,
                double lc_factor, double[] teziste, double[] soucinPQR, double[] P, double[] jednot, 
                direction? dir, int dir_lin_pozition, Mesh mesh, out double[] values)
            {
                double value = 0;
                values = new double[3];

    
                if (nodes != null)
                {
                    // No axis means either a three-node distribution or a linear one. The branch
                    // is chosen by the number of nodes, not by the distribution type.
                    if (axis_node_1 == null)
                    {
                        if (nodes.Length == 3)
                        {
                            value = SurfaceLoad.SurfaceLoadBase.GetValueForSurfaceLoad3Node(teziste, soucinPQR, P, jednot);
                        }
                        else
                        {
                            // Node ids are 1-based, so nodes[0] - 1 is the row in the mesh node
                            // table. The value is measured from the first node along the linear
                            // direction.
                            value = values_x[0] + gradient * (teziste[dir_lin_pozition] - mesh.xyz.node[nodes[0] - 1, dir_lin_pozition]);
                        }
                    }
                    else
                    {
                        // This evaluates the same straight line as the Circle case in
                        // TryGetLoadValueFromVariableLoad, at the centroid's distance from the
                        // axis.
                        value = start_values + gradient * GetDistanceAxisToNode(axis_node_1, axis_node_2, teziste);
                    }

                    // values stays a zero vector of length 3 when nodes is null.
                    values = SolidLoad.SolidLoadBase.SolidLoadForceValue(value, dir, 3);
                }
                return true;
            }
            /// <summary>
            /// fill the data for the member rotaty mass acceleration load case
            /// </summary>
            /// <param name="mats"> material of the model </param>
            /// <param name="acceleration">vector of the acceleration</param>
            /// <param name="velocity"> vector of the velocity</param>
            /// <param name="acceleration_of_gravity"> acceleration of the gravity</param>
            /// <param name="axis_node_1"> rotaty axis node one</param>
            /// <param name="axis_node_2"> rotaty axis node two</param>
            /// <param name="ESC"> elements special char</param>
            /// <param name="load"> list of the load</param>
            /// <param name="mesh"> mesh of the model</param>
            /// <param name="member"> members of the model</param>
            public static void FillLoadRotatyMotionMember(Materials mats, double[] acceleration, double[] velocity,
                double acceleration_of_gravity, double[] axis_node_1, double[] axis_node_2, ElementsSpecialChar ESC, 
                List<FileLX.MemberLoad.MemberLoadBase> load, Mesh mesh , List<Member> member)
            {
                // Each member is loaded element by element. The section is taken from the start of
                // the member's first part for all of its elements.
                for (int m = 0; m < member.Count; m++)
                {
                    Mesh.Mto.Macro1d macro1d = (Mesh.Mto.Macro1d)mesh.mto.GetMacro1d(member[m].id);
                    MemberSection section_member = member[m].parts.First().start_section;

                    // Element ids here are 1-based and run from firstElem to lastElem inclusive,
                    // which is why the beam table is indexed with elem_id - 1.
                    for (int elem_id = macro1d.firstElem; elem_id < (macro1d.lastElem + 1); elem_id++)
                    {
                        double[,] sil = new double[2, 3];
                        for (int node_order = 0; node_order < 2; node_order++)
                        {
                            int node_id = mesh.elem1d.beam[elem_id - 1, node_order];
                            double[] nodes_coordinate = mesh.GetNodeCoordinate(node_id, true);
                            double vzdalenost_osy_od_uzlu = GetDistanceAxisToNode(axis_node_1, axis_node_2, nodes_coordinate);
                            // A node on the axis gets no load. Skipping it also avoids dividing by
                            // the zero lengths of the direction vectors.
                            if (vzdalenost_osy_od_uzlu != 0)
                            {
                                TryGetAreaAndSpecificWeight(section_member, VelkaData.Sections.e_type.Weight, mats, ESC, out _,
                                                        out _, out double merna_tiz_jedn_obj, false, elem_id);
                                // The mass per unit is the specific weight divided by g. The first
                                // term is the tangential part, r times the angular acceleration.
                                // The second is the centripetal part, r times the square of the
                                // angular velocity. Only the first component of acceleration and
                                // velocity is used. For r = 2, weight 25, g = 10 and an angular
                                // velocity of 3: 2 * 25 / 10 * 9 = 45.
                                double accel = -vzdalenost_osy_od_uzlu * merna_tiz_jedn_obj / acceleration_of_gravity * acceleration[0];
                                double veloci = vzdalenost_osy_od_uzlu * merna_tiz_jedn_obj / acceleration_of_gravity * velocity[0] * velocity[0];

                                // vec_1 is perpendicular to both the axis and the radius, so it
                                // gives the tangential direction. vec_3 = vec_1 x axis lies in the
                                // plane of rotation along the radius, and it carries the
                                // centripetal term.
                                double[] vec_1 = GetVectorSoucin(nodes_coordinate, axis_node_1, axis_node_2);  //soucin A x AB
                                double[] vec_2 = SolverMc.Functions.CreateVectorAB(axis_node_1, axis_node_2); // soucin vectoru B - apxx
                                double[] vec_3 = GetVectorSoucin(vec_1, vec_2); // vektor soucinu vektorů ((x A x AB) x xpxx)

                                // Despite its name, vec_2_length is the length of vec_1. Both
                                // directions are normalised so that accel and veloci keep their
                                // magnitudes.
                                double vec_2_length = Math.Sqrt(vec_1[0] * vec_1[0] + vec_1[1] * vec_1[1] + vec_1[2] * vec_1[2]);
                                double vec_3_length = Math.Sqrt(vec_3[0] * vec_3[0] + vec_3[1] * vec_3[1] + vec_3[2] * vec_3[2]);
                               
                                for (int wi = 0; wi < 3; wi++)
                                {
                                    vec_1[wi] = vec_1[wi] / vec_2_length;
                                    vec_3[wi] = vec_3[wi] / vec_3_length;
                                    sil[node_order, wi] = (accel * vec_1[wi]) + (veloci * vec_3[wi]);
                                }
                            }
                        }

                        // A load is added per global direction only when at least one end of the
                        // element has a nonzero value. The two node values become the start and
                        // end values along the element.
                        for (int ii = 0; ii < 3; ii++)
                        {
                            if (sil[0, ii] != 0 || sil[1, ii] != 0)
                            {
                                load.Add(new MemberLoad.MemberLoadBase(elem_id, 0, 0, -(ii + 1), 3, sil[0, ii], sil[1, ii], 0, 1, double.NaN, null, null, 0));
                            }

                        }
                    }
                }
            }
            /// <summary>
            ///  fill the data for the surface rotaty mass acceleration load case
            /// </summary>
            /// <param name="acceleration">vector of the acceleration</param>
            /// <param name="velocity"> vector of the velocity</param>
            /// <param name="acceleration_of_gravity"> acceleration of the gravity</param>
            /// <param name="axis_node_1"> rotaty axis node one</param>
            /// <param name="axis_node_2"> rotaty axis node two</param>
            /// <param name="surface_load_local"> list of the load</param>
            /// <param name="mesh"> mesh of the model</param>
            /// <param name="surface"> surfaces of the model</param>
            /// <param name="model_type"> type of the model</param>
            /// <param name="fileTR"> TR file</param>
            /// <param name="filPXDS"> PXDS file</param>
            /// <param name="mat"> material of the model </param>
            /// <param name="sections"> sections of the model</param>
            /// <param name="ESC"> elements special char</param>
            public static void FillLoadRotatyMotionSurface(double[] acceleration, double[] velocity, double acceleration_of_gravity,
                double[] axis_node_1, double[] axis_node_2, SortedDictionary<int, FileLX.SurfaceLoad.SurfaceLoadBase> surface_load_local,
                Mesh mesh, List<VelkaData.Surface> surface, model_type model_type, FileTR fileTR, FilPXDS filPXDS,
                Materials mat, Sections sections, ElementsSpecialChar ESC)
            {
                
                for (int s = 0; s < surface.Count; s++)
                {
                            
                    // The result of TryGetValue is not checked, and the loop below reads macro2d
                    // directly.
                    mesh.mto.macro2d.TryGetValue(surface[s].id, out VelkaData.Mesh.Mto.Macro2d macro2d);
            
                    // elem_id counts from 0 here, and the real element id is firstElem plus that
                    // offset.
                    for (int elem_id = 0; elem_id < (macro2d.lastElem - macro2d.firstElem + 1); elem_id++)
                    {
                        int elem_id_2 = macro2d.firstElem + elem_id;

                        GetCoordinateSurfaceNodes(elem_id_2, mesh, out List<double> x, out List<double> y, out List<double> z, false);

                        TryGetAreaSurface(elem_id_2, null, mesh, out double element_area, true, true, true);

                        double[] teziste = new double[3];
                        SolverMc.Functions.teziste_pxtyt(x.Count(), x.ToArray(), y.ToArray(), z.ToArray(), out double surfaceTri, out teziste[0],
                            out teziste[1], out teziste[2]);

                        double[] sily_sit = new double[3];
                      
                        // The load is evaluated once at the element centroid, not at each node.
                        double vzdal_od_osy = GetDistanceAxisToNode(axis_node_1, axis_node_2, teziste);
                        if (vzdal_od_osy != 0)
                        {
                            filPXDS.element_2D.stiffness_type_id.TryGetValue(elem_id_2, out int stiff_id);
                            FilPXDS.Elements_2D.Stiffness stiffness = FilPXDS.Elements_2D.GetStiffnesByValue(filPXDS.element_2D.stiffness,
                                                                                                                                stiff_id);
                            // The specific weight comes from the section and the stiffness of this
                            // element, looked up through its stiffness id.
                            double section_specific_weight = GetSectionWeight(elem_id_2, surface[s].GetSurfaceSectionId(), stiffness.H,
                                                                               stiffness, sections, mat, ESC, false);
                            // The formula matches the member case: a tangential term from
                            // acceleration and a centripetal term from velocity squared.
                            double accel = -vzdal_od_osy * section_specific_weight / acceleration_of_gravity * acceleration[0];
                            double veloci = vzdal_od_osy * section_specific_weight / acceleration_of_gravity * velocity[0] * velocity[0];

                            double[] vec_1 = GetVectorSoucin(teziste, axis_node_1, axis_node_2);  //soucin A x AB
                            double[] vec_2 = SolverMc.Functions.CreateVectorAB(axis_node_1, axis_node_2); // soucin vectoru B - apxx
                            double[] vec_3 = GetVectorSoucin(vec_1, vec_2); // vektor soucinu vektorů ((x A x AB) x xpxx)

                            double vec_2_length = Math.Sqrt(vec_1[0] * vec_1[0] + vec_1[1] * vec_1[1] + vec_1[2] * vec_1[2]);
                            double vec_3_length = Math.Sqrt(vec_3[0] * vec_3[0] + vec_3[1] * vec_3[1] + vec_3[2] * vec_3[2]);
                            for (int j = 0; j < 3; j++)
                            {
                                vec_1[j] = vec_1[j] / vec_2_length;
                                vec_3[j] = vec_3[j] / vec_3_length;
                                sily_sit[j] = sily_sit[j] + (accel * vec_1[j]) + (veloci * vec_3[j]);
                            }
                        }

                        int[] var_force_dim = FileLX.SurfaceLoad.GetSizeForceAndDeformationArray(model_type, projection.Element);

                        // AddLoad is called for every element, including those on the axis, which
                        // have a zero load.
                        FileLX.SurfaceLoad.SurfaceLoadBase.AddLoad(elem_id_2, var_force_dim, sily_sit, null, surface_load_local);
                      
                    }
                }
            }
            /// <summary>
            /// fill the data for the solid rotaty mass acceleration load case
            /// </summary>
            /// <param name="mats"> material of the model </param>
            /// <param name="acceleration">vector of the acceleration</param>
            /// <param name="velocity"> vector of the velocity</param>
            /// <param name="acceleration_of_gravity"> acceleration of the gravity</param>
            /// <param name="axis_node_1"> rotaty axis node one</param>
            /// <param name="axis_node_2"> rotaty axis node two</param>
            /// <param name="ESC"> elements special char</param>
            /// <param name="load"> list of the load</param>
            /// <param name="mesh"> mesh of the model</param>
            /// <param name="solid"> solids of the model</param>
            public static void FillLoadRotatyMotionSolid(Materials mats, double[] acceleration, double[] velocity, double acceleration_of_gravity,
                double[] axis_node_1, double[] axis_node_2, ElementsSpecialChar ESC, SortedDictionary<int, FileLX.SurfaceLoad.SurfaceLoadBase> load, Mesh mesh, List<Solid> solid)
            {
                for (int s = 0; s < solid.Count; s++)
                {
                    mesh.mto.macro3d.TryGetValue(solid[s].id, out VelkaData.Mesh.Mto.Macro3d macro3d);

                    for (int elem_id = 0; elem_id < (macro3d.lastElem - macro3d.firstElem + 1); elem_id++)
                    {
                        int elem_id_2 = macro3d.firstElem + elem_id;

                        // The element centroid and volume come from the solid mesh, and only the
                        // centroid is used below.
                        FileLX.SolidLoad.SolidLoadBase.TryGetObjematezisteTelesa(elem_id_2, mesh, out double[] teziste,
                                                                                                                    out double objem_el, false);

                        double[] sily_sit = new double[3];
                        double[] vlastni_tiha = new double[3];


                        double vzdal_od_osy = GetDistanceAxisToNode(axis_node_1, axis_node_2, teziste);
                        if (vzdal_od_osy != 0)
                        {
                            // The specific weight takes the solid's material and the element's
                            // water state into account.
                            double merna_tiz_jedn_obj = Material.TakeMaterial(3, elem_id,
                                                                       solid[s].physical_properties.GetMaterial(mats),
                                                                       null, ref ESC, ESC.solid_temperature_water).GetSpecificWeight
                                                                           (false, ElementsSpecialChar.GetWater(elem_id_2, ESC.solid_temperature_water));

                            double accel = -vzdal_od_osy * merna_tiz_jedn_obj / acceleration_of_gravity * acceleration[0];
                            double veloci = vzdal_od_osy * merna_tiz_jedn_obj / acceleration_of_gravity * velocity[0] * velocity[0];

                            double[] vec_1 = GetVectorSoucin(teziste, axis_node_1, axis_node_2);  //soucin A x AB
                            double[] vec_2 = SolverMc.Functions.CreateVectorAB(axis_node_1, axis_node_2); // soucin vectoru B - apxx
                            double[] vec_3 = GetVectorSoucin(vec_1, vec_2); // vektor soucinu vektorů ((x A x AB) x xpxx)

                            double vec_2_length = Math.Sqrt(vec_1[0] * vec_1[0] + vec_1[1] * vec_1[1] + vec_1[2] * vec_1[2]);
                            double vec_3_length = Math.Sqrt(vec_3[0] * vec_3[0] + vec_3[1] * vec_3[1] + vec_3[2] * vec_3[2]);

                            for (int j = 0; j < 3; j++)
                            {
                                vec_1[j] = vec_1[j] / vec_2_length;
                                vec_3[j] = vec_3[j] / vec_3_length;
                                sily_sit[j] = sily_sit[j] + (accel * vec_1[j]) + (veloci * vec_3[j]);
                            }
                        }

                        // vlastni_tiha is always passed as zeros here. The { 3, 3 } size describes
                        // three force and three deformation components.
                        FileLX.SurfaceLoad.SurfaceLoadBase.AddLoad(elem_id_2, new int[2] { 3, 3 } , sily_sit, vlastni_tiha, load);
                    }
                }
            }
            /// <summary>
            /// cenvet direction to int
            /// </summary>
            /// <param name="dir"> direction</param>
            /// <returns> int x, y or z (0, 1, 2) </returns>
            public static int DirectionPozition(direction? dir)
            {
                // -1 is returned for null and for any direction other than x, y or z, and callers
                // using it as an index must avoid that case.
                int a = -1;
                if (dir != null)
                {
                    switch (dir)
                    {
                        case direction.x:
                            a = 0;
                            break;
                        case direction.y:
                            a = 1;
                            break;
                        case direction.z:
                            a = 2;
                            break;
                    }
                }
                return a;
            }
            /// <summary>
            /// Get direction force
            /// </summary>
            /// <param name="dir"> direction</param>
            /// <param name="dir_x"> true value => direction not is x</param>
            /// <param name="dir_y"> true value => direction not is y</param>
            /// <param name="dir_z"> true value => direction not is z</param>
            public static void GetDirectionForce(direction? dir, out bool dir_x,
                                                                 out bool dir_y, out bool dir_z)
            {
                // The flags are inverted: false marks the direction of the load and true marks the
                // others. All three stay true for null or a non-axis direction.
                dir_x = true;
                dir_y = true;
                dir_z = true;

                if (dir != null)
                {
                    switch (dir)
                    {
                        case direction.x:
                            {
                                dir_x = false;
                                break;
                            }
                        case direction.y:
                            {
                                dir_y = false;
                                break;
                            }
                        case direction.z:
                            {
                                dir_z = false;
                                break;
                            }
                    }
                }
            }
            /// <summary>
            /// create direction from int
            /// </summary>
            /// <param name="direction"> int 0, 1, 2 (x, y, z)</param>
            /// <returns> direction or null</returns>
            public static direction? GetDirection(int direction)
            {
                // Any integer other than 0, 1 or 2 yields null.
                direction? dir = null;
                switch (direction)
                {
                    case 0:
                        dir = VelkaData.direction.x;
                        break;
                    case 1:
                        dir = VelkaData.direction.y;
                        break;
                    case 2:
                        dir = VelkaData.direction.z;
                        break;
                }

                return dir;
            }
            /// <summary>
            /// Determines the position of the point relative to the polygon
            /// </summary>
            /// <param name="Pocet"> number of the vertices</param>
            /// <param name="XBodu"> x coordinate of the point</param>
            /// <param name="YBodu"> y coordinate of the point</param>
            /// <param name="XVrch"> x coordinates of the vertices</param>
            /// <param name="YVrch"> y coordinates of the vertices</param>
            /// <param name="Kde"> 0 - outside, 1 - on a vertex or an edge, 2 - inside</param>
            public static void Uvnitr(int Pocet, double XBodu, double YBodu, double[] XVrch, double[] YVrch, out int Kde)
            {
                double[] RX = new double[Pocet + 1];
                double[] RY = new double[Pocet + 1];
                double Pr;
                double eps_uvnitr = 1e-8;
                double eps;
                int Aa;

                bool SameDir1, SameDir2;
                bool PrvniPrvek;
                bool IsOn;

                SameDir1 = false;
                SameDir2 = false;

                Kde = 0;
                // The tolerance is the length of the first edge times 1e-8, and it is used for
                // both the vertex test and the cross-product test.
                eps = (Math.Sqrt(Math.Pow(XVrch[1] - XVrch[0], 2) +
                          Math.Pow(YVrch[1] - YVrch[0], 2))) * eps_uvnitr;

                for (Aa = 0; Aa < Pocet; Aa++)
                {
                    // A point within the tolerance box of a vertex counts as on the polygon, and
                    // Kde = 1 is returned at once.
                    if (XBodu > (XVrch[Aa] - eps) && XBodu < (XVrch[Aa] + eps) &&
                        YBodu > (YVrch[Aa] - eps) && YBodu < (YVrch[Aa] + eps))
                    {   // Pokus, jestli bod sily je rovnakej jako nejaký z uzlu prvku
                        Kde = 1;
                        return;
                    }
                    RX[Aa] = XVrch[Aa] - XBodu;
                    RY[Aa] = YVrch[Aa] - YBodu;
                }
                // The first vertex is repeated at index Pocet to close the polygon.
                RX[Pocet] = RX[0];
                RY[Pocet] = RY[0];

                PrvniPrvek = true; IsOn = false;
                for (Aa = 0; Aa < Pocet; Aa++)
                {
                    // The cross product of neighbouring vertex vectors, seen from the point, must
                    // keep one sign for the point to be inside. A near-zero value means the point
                    // lies on the line of an edge.
                    Pr = RX[Aa] * RY[Aa + 1] - RY[Aa] * RX[Aa + 1];
                    if (Pr > -eps && Pr < eps)
                    {
                        IsOn = true;
                    }
                    else
                    {
                        if (Pr > 0) { SameDir2 = true; }
                        else { SameDir2 = false; }
                        if (PrvniPrvek) { SameDir1 = SameDir2; PrvniPrvek = false; }
                        else
                        {
                            // A change of sign returns with Kde still 0, meaning outside.
                            if (SameDir1 != SameDir2) { return; }
                        }
                    }
                }
                Kde = 2;
                // A near-zero edge only counts as on the boundary if no sign change was found.
                if (IsOn) { Kde = 1; }
            }
            /// <summary>
            /// Distribution of the surface force on the nodes
            /// </summary>
            /// <param name="N"> number of the nodes</param>
            /// <param name="X"> x coordinates of the nodes</param>
            /// <param name="Y"> y coordinates of the nodes</param>
            /// <param name="XP"> x coordinate of the force</param>
            /// <param name="YP"> y coordinate of the force</param>
            /// <param name="P"> value of the force</param>
            /// <param name="SilyUzl"> forces in the nodes</param>
            public static void Rozloz(int N, double[] X, double[] Y, double XP, double YP, double P, out double[] SilyUzl)
            {
                int i, j, JeVnitr;
                int ii = 0;
                double[] SouradniceX = new double[3];
                double[] SouradniceY = new double[3];
                double[] TrSyst1 = new double[3];
                double[] TrSyst2 = new double[3];
                double[] Sily = new double[3];
                double Sila;
                double Sx, Sy, Sz, CSil;
                double eps_identical_intervals = 0.00001;

                SilyUzl = new double[N];
                // A quadrilateral is split into four triangles, each made of one edge and the
                // average of the four nodes. The first triangle found to contain the point, or to
                // have it on its edge, is used, and ii is the index of that edge's first node.
                if (N == 4)
                {
                    SouradniceX[2] = X.Sum() / 4.0;
                    SouradniceY[2] = Y.Sum() / 4.0;

                    for (j = 0; j < N; j++)
                    {
                        ii = j;
                        SouradniceX[0] = X[j];
                        SouradniceY[0] = Y[j];
                        if (j == 3)
                        {
                            SouradniceX[1] = X[0];
                            SouradniceY[1] = Y[0];
                        }
                        else
                        {
                            SouradniceX[1] = X[j + 1];
                            SouradniceY[1] = Y[j + 1];
                        }

                        Uvnitr(3, XP, YP, SouradniceX, SouradniceY, out JeVnitr);
                        // If no triangle contains the point, the loop ends with the last triangle,
                        // ii = 3.
                        if (JeVnitr != 0) { break; }
                    }
                }
                else
                {
                    // For a triangle, the input arrays are used directly rather than copied.
                    SouradniceX = X;
                    SouradniceY = Y;
                    ii = 0;
                }

                // Sx is the area of the chosen triangle, computed by xtyt.
                SolverMc.Functions.xtyt(3, SouradniceX, SouradniceY, out Sx, out Sy, out Sz);

                TrSyst2[2] = XP;
                TrSyst1[2] = YP;
                for (i = 0; i < 3; i++)
                {
                    TrSyst2[0] = SouradniceX[i];
                    TrSyst1[0] = SouradniceY[i];
                    if (i == 2)
                    {
                        TrSyst2[1] = SouradniceX[0];
                        TrSyst1[1] = SouradniceY[0];
                    }
                    else
                    {
                        TrSyst2[1] = SouradniceX[i + 1];
                        TrSyst1[1] = SouradniceY[i + 1];
                    }

                    // Sily[i] is the area of the sub-triangle formed by the point and edge i. That
                    // area is the weight of the vertex opposite the edge. Sily[0] belongs to
                    // vertex 2, Sily[1] to vertex 0 and Sily[2] to vertex 1.
                    SolverMc.Functions.xtyt(3, TrSyst2, TrSyst1, out Sily[i], out Sy, out Sz);
                }

                // A zero-area triangle leaves every nodal force at 0.
                if (Sx != 0)
                {
                    // The weights are area ratios, so the three shares add up to P. A point at the
                    // triangle centroid gives P/3 to each vertex.
                    SilyUzl[ii] = P * Sily[1] / Sx;
                    if (ii == 3)
                    {
                        SilyUzl[0] = P * Sily[2] / Sx;
                    }
                    else
                    {
                        SilyUzl[ii + 1] = P * Sily[2] / Sx;
                    }
                    Sila = P * Sily[0] / Sx;

                    // In a quadrilateral, vertex 2 is the node average, not a real node, so its
                    // share is spread equally as Sila/4 over the four nodes.
                    if (N == 4)
                    {
                        for (i = 0; i < N; i++)
                        {
                            SilyUzl[i] = SilyUzl[i] + Sila / 4.0;
                        }
                    }
                    else
                    {
                        SilyUzl[2] = Sila;
                    }


                    for (i = 0; i < N; i++)
                    {
                        // Shares smaller than 1e-5 of P are set to zero.
                        if (Math.Abs(SilyUzl[i]) < Math.Abs(P * eps_identical_intervals)) { SilyUzl[i] = 0.0; }
                    }

                    CSil = 0.0;
                    for (i = 0; i < N; i++) { CSil = CSil + SilyUzl[i]; }
                    // If the shares add up to more than 1.1 times P, the split is replaced by an
                    // equal P/N per node.
                    if (Math.Abs(CSil) > Math.Abs(P) * 1.1)
                    {
                        for (i = 0; i < N; i++) { SilyUzl[i] = P / (double)N; }
                    }
                }
            }
            /// <summary>
            /// if force is on node return force on node, else return add force on nodes 
            /// </summary>
            /// <param name="plane_id_1"> first axis (0, 1, 2)</param>
            /// <param name="plane_id_2"> second axis (0, 1, 2)</param>
            /// <param name="elem_id"> 2D element id</param>
            /// <param name="force_coordinate"> coordinate of the force</param>
            /// <param name="coordinate_element"> coordinates of the element nodes</param>
            /// <param name="value"> value of the force</param>
            /// <param name="force_pozition"> pozition of the force on the element</param>
            /// <param name="mesh"> mesh of the model</param>
            /// <param name="nodes_id"> ids of the loaded nodes</param>
            /// <param name="values"> values of the force in the nodes</param>
            /// <returns> always true</returns>
            public static bool TryRozloz(int plane_id_1, int plane_id_2, int elem_id, double[] force_coordinate, List<double[]> coordinate_element,
                                 double value, FileLX.FreeLoad.pozition_force force_pozition, Mesh mesh, out List<int> nodes_id,
                                 out List<double> values)
            {
                nodes_id = new List<int>();
                values = new List<double>();

                double eps = 1e-9;
                int count = coordinate_element.Count;

                List<double[]> coordinate_3_node = new List<double[]>(3);
                List<double[]> coordinate_3_node_new_element = new List<double[]>(3);

                for (int i = 0; i < 3; i++)
                {
                    coordinate_3_node.Add(new double[3]);
                    coordinate_3_node_new_element.Add(new double[3]);
                }
                double surface_full = -1;
                // The tolerance is 1e-9 times the first edge length in the chosen plane, as in
                // PozitionOnSurface.
                double element_metr = Math.Sqrt(Math.Pow(coordinate_element[1][plane_id_1] - coordinate_element[0][plane_id_1], 2) +
                                                Math.Pow(coordinate_element[1][plane_id_2] - coordinate_element[0][plane_id_2], 2)) * eps;

                List<double> area = new List<double>();

                // Positions are compared exactly, element by element. This works here only because
                // the arrays compared are the same coordinate arrays taken from coordinate_element
                // or teziste_2D.
                bool same_double_array(double[] values_1, double[] values_2)
                {
                    bool same_pozition = true;
                    for (int i = 0; i < values_1.Length; i++)
                    {
                        if (values_1[i] != values_2[i])
                        {
                            i = values_1.Length;
                            same_pozition = false;
                        }
                    }
                    return same_pozition;
                }

                // The three flags pick the two global axes of the plane in which the area is
                // measured.
                TryGetAreaSurface(elem_id, null, mesh, out surface_full, plane_id_1 == 0 || plane_id_2 == 0,
                    plane_id_1 == 1 || plane_id_2 == 1, plane_id_1 == 2 || plane_id_2 == 2);

                switch (force_pozition)
                {
                    case FreeLoad.pozition_force.Node:
                        {
                            // The whole value goes to the first element node found within
                            // tolerance of the force.
                            for (int i = 0; i < count; i++)
                            {
                                if (CoordinateOnInerval(element_metr, force_coordinate[plane_id_1], force_coordinate[plane_id_2],
                                   coordinate_element[i][plane_id_1], coordinate_element[i][plane_id_2]))
                                {
                                    int node = mesh.elem2d.plane[elem_id - 1, i];
                                    nodes_id.Add(node);
                                    values.Add(value);
                                    i = count;
                                }
                            }
                            break;
                        }
                    case FreeLoad.pozition_force.Line:
                    case FreeLoad.pozition_force.Element:
                        {
                            double[] teziste_2D = SolverMc.Functions.teziste(coordinate_element);

                            switch (count)
                            {
                                case 3:
                                    {
                                        for (int i = 0; i < count; i++)
                                        {
                                            coordinate_3_node[i] = coordinate_element[i];
                                        }
                                        break;
                                    }
                                // As in Rozloz, a quadrilateral is split into triangles made of
                                // the centroid and one edge. The search stops at the first
                                // triangle that does not report OutSide, and otherwise the last
                                // triangle stays in coordinate_3_node.
                                case 4: // rozdeli se na trojuhelniky
                                    {
                                        coordinate_3_node[0] = teziste_2D;
                                        for (int i = 0; i < count; i++)
                                        {
                                            coordinate_3_node[1] = coordinate_element[i];
                                            coordinate_3_node[2] = i + 1 != count ? coordinate_element[i + 1] : coordinate_element[0];

                                            if ((PozitionOnSurface(plane_id_1, plane_id_2, force_coordinate, coordinate_3_node) !=
                                                  FreeLoad.pozition_force.OutSide))
                                            {
                                                i = count;
                                            }
                                        }
                                        break;
                                    }
                            }

                            // A force at the element centroid is shared equally among all nodes.
                            if ((CoordinateOnInerval(element_metr, force_coordinate[plane_id_1], force_coordinate[plane_id_2], 
                                teziste_2D[plane_id_1], teziste_2D[plane_id_2])))
                            {
                                double value_coordinate = value / count;
                                for (int j = 0; j < count; j++)
                                {
                                    nodes_id.Add(mesh.elem2d.plane[elem_id - 1, j]);
                                    values.Add(value_coordinate);
                                }
                            }
                            else
                            {
                                double[] value_array = new double[count];
                                List<double[]> new_teziste = new List<double[]>();
                                double[] values_3 = new double[3];

                                // surface_full is now the area of the chosen triangle, replacing
                                // the element area computed above.
                                TryGetAreaSurface(-1, coordinate_3_node, mesh, out surface_full, plane_id_1 == 0 || plane_id_2 == 0,
                                   plane_id_1 == 1 || plane_id_2 == 1, plane_id_1 == 2 || plane_id_2 == 2);

                                // Sub-triangle i is made of edge i of the triangle and the force
                                // point. Its area is the weight of the vertex opposite that edge,
                                // which is stored in new_teziste at the same index.
                                coordinate_3_node_new_element[2] = force_coordinate;
                                for (int i = 0; i < coordinate_3_node.Count; i++)
                                {
                                    coordinate_3_node_new_element[0] = coordinate_3_node[i];
                                    if (i + 1 != 3)
                                    {
                                        coordinate_3_node_new_element[1] = coordinate_3_node[i + 1];
                                    }
                                    else
                                    {
                                        coordinate_3_node_new_element[1] = coordinate_3_node[0];
                                    }

                                    switch (i)
                                    {
                                        case 0:
                                            new_teziste.Add(coordinate_3_node[2]);
                                            break;
                                        case 1:
                                            new_teziste.Add(coordinate_3_node[0]);
                                            break;
                                        case 2:
                                            new_teziste.Add(coordinate_3_node[1]);
                                            break;
                                    }

                                    double area_pl_el;
                                    TryGetAreaSurface(-1, coordinate_3_node_new_element, mesh, out area_pl_el,
                                                      plane_id_1 == 0 || plane_id_2 == 0,
                                                      plane_id_1 == 1 || plane_id_2 == 1,
                                                      plane_id_1 == 2 || plane_id_2 == 2);
                                    area.Add(area_pl_el);
                                }

                                for (int i = 0; i < coordinate_3_node.Count; i++)
                                {
                                    if (area[i] != 0)
                                    {
                                        // A value of 100 at the triangle centroid gives each of
                                        // the three vertices about 33.3.
                                        values_3[i] = (value * area[i]) / surface_full;
                                    }
                                }

                                for (int i = 0; i < new_teziste.Count; i++)
                                {
                                    // The share that falls on the centroid vertex of a
                                    // quadrilateral is spread equally over all element nodes.
                                    if (same_double_array(new_teziste[i], teziste_2D))
                                    {
                                        double value_teziste = values_3[i] / count;
                                        for (int j = 0; j < count; j++)
                                        {
                                            value_array[j] = value_teziste;
                                        }
                                    }
                                }

                                // The share of each real element vertex is added to the matching
                                // node, found by exact coordinate equality.
                                for (int j = 0; j < count; j++)
                                {
                                    for (int i = 0; i < new_teziste.Count; i++)
                                    {
                                        if (same_double_array(coordinate_element[j], new_teziste[i]))
                                        {
                                            value_array[j] += values_3[i];
                                            i = new_teziste.Count;
                                        }
                                    }
                                }

                                for (int i = 0; i < count; i++)
                                {
                                    nodes_id.Add(mesh.elem2d.plane[elem_id - 1, i]);
                                    values.Add(value_array[i]);
                                }

                                // pojistka, pokud by set prekracoval hranici
                                if (Math.Abs(values.Sum()) > Math.Abs(value * 1.1))
                                {
                                    // If the sum exceeds 1.1 times the value, an equal split is
                                    // used instead, just as in Rozloz.
                                    for (int i = values.Count, j = 0; j < i; j++)
                                    {
                                        values[j] = value / i;
                                    }
                                }
                            }
                            break;
                        }
                }
                return true;
            }
            /// <summary>
            /// Transformatin local coordinates to the global coordinate
            /// </summary>
            /// <param name="point"> local coordinate</param>
            /// <param name="plane_start"> start of the 2D element</param>
            /// <param name="rotation"> rotation matrix of the element</param>
            /// <returns> global coordinate</returns>
            public static double[] TransformatinToGlobalCoordinate(double[] point, double[] plane_start, double[] rotation)
            {
                // This is the reverse of transformation_coordinate's layout: each row of the
                // 9-value matrix gives one global component, with plane_start added as the origin.
                return new double[3] { plane_start[0] + (point[0] * rotation[0]) + (point[1] * rotation[1]) + (point[2] * rotation[2]),
                                       plane_start[1] + (point[0] * rotation[3]) + (point[1] * rotation[4]) + (point[2] * rotation[5]),
                                       plane_start[2] + (point[0] * rotation[6]) + (point[1] * rotation[7]) + (point[2] * rotation[8]) };
            }
            /// <summary>
            /// Write force on node
            /// </summary>
            /// <param name="node_id"> id of the node</param>
            /// <param name="value"> value of the force</param>
            /// <param name="dir"> direction of the load</param>
            /// <param name="proj"> projection of the load</param>
            /// <param name="rotation"> rotation type of the axis</param>
            /// <param name="matrix_rotation"> rotation matrix of the node</param>
            /// <param name="plane_rotation"> plane rotation</param>
            /// <param name="nodal_load_force"> list of the force</param>
            /// <param name="mass_conversion"> conversion of the load to the mass</param>
            /// <param name="global_axis_down"> global axis is directed down</param>
            public static void AddForceAtNode(int node_id, double value, direction? dir, 
                                              projection? proj, Rotation rotation, double[] matrix_rotation, double[] plane_rotation,
                                              SortedDictionary<Tuple<int, int>, double> nodal_load_force,
                                              VelkaData.load_mass_conversion? mass_conversion, bool? global_axis_down = null)
            {
                // A zero value adds nothing to the node.
                if (value != 0)
                {
                    double[] node_force = new double[3];
                    double[] node_deformation = new double[3];

                    if (dir != null)
                    {
                    // Components 0 to 2 are forces and components 3 to 5 are moments. translation,
                    // rotation and all put the same value in every affected component.
                    switch (dir)
                    {
                            case direction.x:
                                node_force[0] = value;
                                break;
                            case direction.y:
                                node_force[1] = value;
                                break;
                            case direction.z:
                                node_force[2] = value;
                                break;
                            case direction.phi_x:
                                node_deformation[0] = value;
                                break;
                            case direction.phi_y:
                                node_deformation[1] = value;
                                break;
                            case direction.phi_z:
                                node_deformation[2] = value;
                                break;
                            case direction.translation:
                                for (int i = 0; i < 3; i++) { node_force[i] = value; }
                                break;
                            case direction.rotation:
                                for (int i = 0; i < 3; i++) { node_deformation[i] = value; }
                                break;
                            case direction.all:
                                for (int i = 0; i < 3; i++) { node_force[i] = value; node_deformation[i] = value; }
                                break;
                        }
                    }

                    // The transformations are applied in a fixed order: plane rotation, then axis
                    // rotation, then the node matrix. Changing the order changes the result, since
                    // rotations do not commute.
                    if (proj != null && plane_rotation != null)
                    {
                        node_force = FileLX.FreeLoad.PlaneRotation(dir, node_force, plane_rotation);
                        node_deformation = FileLX.FreeLoad.PlaneRotation(dir, node_deformation, plane_rotation);
                    }

                    if (rotation != null)
                    {
                        node_force = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(false), node_force);
                        node_deformation = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(false), node_deformation);
                    }

                    if (matrix_rotation != null)
                    {
                        node_force = SolverMc.Functions.MatrixXVector(matrix_rotation, node_force);
                        node_deformation = SolverMc.Functions.MatrixXVector(matrix_rotation, node_deformation);
                    }

                    // Mass conversion acts only on the forces, and the moment part is cleared.
                    if (mass_conversion != null && global_axis_down != null)
                    {
                        node_force = FileLX.MassLoad.LoadMassBase.MassLocalConvertionAllDirection(node_force, (VelkaData.load_mass_conversion)mass_conversion, (bool)global_axis_down, true);
                        node_deformation = new double[3];
                    }

                    double eps = 0.000001;

                    for (int i = 0; i < node_force.Length; i++)
                    {
                        // Components with a magnitude up to 1e-6 are dropped. Forces use
                        // degree-of-freedom codes 1 to 3 and moments 4 to 6.
                        if (Math.Abs(node_force[i]) > eps) { FileLX.NodalLoad.NodalLoadBase.AddValue(node_id, i + 1, node_force[i], nodal_load_force); }
                    }

                    for (int i = 0; i < node_deformation.Length; i++)
                    {
                        if (Math.Abs(node_deformation[i]) > eps) { FileLX.NodalLoad.NodalLoadBase.AddValue(node_id, i + 4, node_deformation[i], nodal_load_force); }
                    }
                }
            }
            /// <summary>
            /// true if equal coordinate are equal
            /// </summary>
            /// <param name="eps"> tolerance</param>
            /// <param name="coordinate_force_1"> first coordinate of the force</param>
            /// <param name="coordinate_force_2"> second coordinate of the force</param>
            /// <param name="coordinate_point_1"> first coordinate of the point</param>
            /// <param name="coordinate_point_2"> second coordinate of the point</param>
            /// <returns> true if the coordinates are equal within the tolerance</returns>
            public static bool CoordinateOnInerval(double eps, double coordinate_force_1,
                                                               double coordinate_force_2, double coordinate_point_1,
                                                               double coordinate_point_2)
            {
                // This is an open box of half-width eps around the point, with both coordinates
                // checked separately. A point exactly eps away does not count.
                return (coordinate_force_1 > coordinate_point_1 - eps && coordinate_force_1 < coordinate_point_1 + eps
                     && coordinate_force_2 > coordinate_point_2 - eps && coordinate_force_2 < coordinate_point_2 + eps);
            }
            /// <summary>
            /// Sum of the double array
            /// </summary>
            /// <param name="original">orginal array</param>
            /// <param name="add">added array</param>
            /// <returns>sum of the arrays</returns>
            public static double[] AddValues(double[] original, double[] add)
            {
                // The length of the result follows original, so add must be at least as long.
                double[] array = new double[original.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = original[i] + add[i];
                }
                return array;
            }
            /// <summary>
            /// Multiplication of the double array by double val
            /// </summary>
            /// <param name="value"> value of multiplication </param>
            /// <param name="vector"> vector of values</param>
            /// <returns> multiplied vector</returns>
            public static double[] ValueMultiplicationVector(double value, double[] vector)
            {
                int count = vector.Length;
                double[] vector_mult = new double[count];

                for (int i = 0; i < count; i++)
                {
                    vector_mult[i] = value * vector[i];
                }
                return vector_mult;
            }
            /// <summary>
            /// Multiplication of the double list by double val
            /// </summary>
            /// <param name="value"> value of multiplication</param>
            /// <param name="vector"> list of values</param>
            /// <returns> multiplied list</returns>
            public static List<double> ValueMultiplicationVector(double value, List<double> vector)
            {
                int count = vector.Count;
                List<double> vector_mult = new List<double>();

                for (int i = 0; i < count; i++)
                {
                    vector_mult.Add( value * vector[i]);
                }
                return vector_mult;
            }
        }
    }
}
