/*
 * Spreads a free load (a polygon, rectangle, circle or single point) over the 2D finite elements
 * of selected surfaces and turns it into nodal forces, element surface loads or element masses.
 * CreatePolygonLoad reads the plane's points into a corner dictionary keyed by point id, turning a
 * two-corner rectangle into four corners. Both FreePolygonLoad and FreeConcentrateLoad start from
 * that dictionary. FreePolygonLoad walks every element of each surface's mesh macro and intersects
 * it with the polygon. It then passes partial coverage to freeloadpoly or full coverage to
 * loadacrossfullelement, or retries in a perpendicular plane for up to five passes.
 * FreeConcentrateLoad splits a point value among element nodes, and all results go into
 * dictionaries that the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class FileLX
    {
        /// <summary>
        /// Function for calculation of nodal and mesh forces from predefinited surface
        /// </summary>
        public partial class FreeLoad
        {

            /// <summary>
            /// Convert point in 2D plane to 3D plane
            /// </summary>
            /// <param name="plane">Type of 3D plane</param>
            /// <param name="point">Point in 3D space</param>
            /// <param name="norma_vect">Directional vector for correction in 3D space</param>
            /// <param name="elem_first_point">First point for correction in 3D space</param>
            public static double[] ConvertPointPlaneTo3D(Plane plane, double[] point, double[] norma_vect, double[] elem_first_point)
            {
                // Places the 2D point in its coordinate plane, with the missing coordinate left at
                // zero. It then slides the point along direc, the unit axis normal to that
                // coordinate plane, until it meets the plane through elem_first_point with normal
                // norma_vect. This is a line-plane intersection with s = ((elem_first_point - p) ·
                // n) / (direc · n).
                double[] new_p = new double[3];
                double[] direc = new double[3];
                switch (plane)
                {
                    // A definable plane is read like the xy plane: x and y are kept and the point
                    // is moved along z.
                    case Plane_definable_with_limit pdwl:
                        new_p[0] = point[0];
                        new_p[1] = point[1];
                        direc[2] = 1;
                        break;
                    case Plane_xy pxy:
                        new_p[0] = point[0];
                        new_p[1] = point[1];
                        direc[2] = 1;
                        break;
                    case Plane_yz pyz:
                        new_p[1] = point[1];
                        new_p[2] = point[2];
                        direc[0] = 1;
                        break;
                    case Plane_xz pxz:
                        new_p[0] = point[0];
                        new_p[2] = point[2];
                        direc[1] = 1;
                        break;

                    // Any other plane type leaves both direc and new_p at zero. Callers must
                    // therefore pass one of the four cases above for s to come out finite.
                    default:
                        break;
                }

                // Dot product of the projection axis with the target normal. It is zero when the
                // normal lies inside the coordinate plane, so norma_vect needs a nonzero component
                // along direc.
                double denominator = direc[0] * norma_vect[0] + direc[1] * norma_vect[1] + direc[2] * norma_vect[2];
                double numerator = 0;
                for (int i = 0; i < 3; i++)
                {
                    numerator += ((elem_first_point[i] - new_p[i]) * norma_vect[i]);
                }
                // Example: xy plane, point (2,3), norma_vect (0,0,1), elem_first_point (0,0,5).
                // The denominator is 1, the numerator is (0-2)*0 + (0-3)*0 + (5-0)*1 = 5, so s = 5
                // and the result is (2,3,5).
                double s = numerator / denominator;

                for (int i = 0; i < 3; i++)
                {
                    // Only the coordinate along direc changes, because direc has a single nonzero
                    // component. The two in-plane coordinates of the input point are kept as
                    // given.
                    new_p[i] = new_p[i] + s * direc[i];
                }
                return new_p;
            }

            /// <summary>
            /// Create polygon load from predefinited 
            /// </summary>
            public static bool CreatePolygonLoad(Plane plane, direction? dir, polygon_type polygon_type, out int plane_id_1, out int plane_id_2, out List<int> node_id, out List<double[]> coordinate, out Dictionary<int, double[]> coordinate_polygon)
            {
                // Chooses the dictionary key for a polygon point: its own id when present,
                // otherwise -index-1. So the first and second unnamed points get keys -1 and -2,
                // which cannot collide with non-negative ids.
                int AddIdorI(int? id, int o)
                {
                    int num = 0;
                    if (id.HasValue)
                    {
                        num = id.Value;
                    }
                    else
                    {
                        num = -o - 1;
                    }
                    return num;
                }
                // node_id and coordinate are returned empty on every path. If the plane matches
                // none of the cases below, the plane ids stay -1 and coordinate_polygon stays
                // empty.
                coordinate = new List<double[]>();
                node_id = new List<int>();
                coordinate_polygon = new Dictionary<int, double[]>();
                plane_id_1 = -1;
                plane_id_2 = -1;
                bool two_dim = true;

                #region take coordinate_polygon

                // Each case copies the plane's points into 3-element arrays and zeroes the axis
                // that is not in the plane. plane_id_1 and plane_id_2 are the array indices of the
                // two in-plane axes (0 = x, 1 = y, 2 = z), which later code uses to index every
                // coordinate array.
                switch (plane)
                {
                    case Plane_xy plane_xy:
                        plane_id_1 = 0;
                        plane_id_2 = 1;
                        for (int i = 0; i < plane_xy.points.Count; i++)
                        {
                            // Dictionary.Add throws ArgumentException if two points share the same
                            // key, so point ids in one plane must be distinct.
                            coordinate_polygon.Add(AddIdorI(plane_xy.points[i].id, i), new double[3] { plane_xy.points[i].x, plane_xy.points[i].y, 0 });
                        }
                        break;
                    case Plane_yz plane_yz:
                        plane_id_1 = 1;
                        plane_id_2 = 2;
                        for (int i = 0; i < plane_yz.points.Count; i++)
                        {
                            coordinate_polygon.Add(AddIdorI(plane_yz.points[i].id, i), new double[3] { 0, plane_yz.points[i].y, plane_yz.points[i].z });
                        }
                        break;
                    case Plane_xz plane_xz:
                        plane_id_1 = 0;
                        plane_id_2 = 2;
                        for (int i = 0; i < plane_xz.points.Count; i++)
                        {
                            coordinate_polygon.Add(AddIdorI(plane_xz.points[i].id, i), new double[3] { plane_xz.points[i].x, 0, plane_xz.points[i].z });
                        }
                        break;
                    // A definable plane is read like the xy plane, with the in-plane axes 0 and 1
                    // and the z coordinate set to zero.
                    case Plane_definable_with_limit plane_dwl:
                        plane_id_1 = 0;
                        plane_id_2 = 1;
                        for (int i = 0; i < plane_dwl.points.Count; i++)
                        {
                            coordinate_polygon.Add(AddIdorI(plane_dwl.points[i].id, i), new double[3] { plane_dwl.points[i].x, plane_dwl.points[i].y, 0 });
                        }
                        break;
                }

                #endregion take coordinate_polygon

                #region check rectangular polygon

                switch (polygon_type)
                {
                    case polygon_type.Rectangular:

                        // A rectangle given by two opposite corners is expanded into four corners
                        // in traversal order. Example on xy with corners (1,2) and (5,7): first =
                        // (5,2) and third = (1,7), giving (1,2), (5,2), (5,7), (1,7). Rectangles
                        // with any other point count, and all other polygon types, pass through
                        // unchanged.
                        if (coordinate_polygon.Count == 2)
                        {
                            Dictionary<int, double[]> new_coordinate_polygon = new Dictionary<int, double[]>();
                            double[] first = new double[3];
                            double[] third = new double[3];
                            first[plane_id_1] = coordinate_polygon.Last().Value[plane_id_1];
                            first[plane_id_2] = coordinate_polygon.First().Value[plane_id_2];
                            third[plane_id_1] = coordinate_polygon.First().Value[plane_id_1];
                            third[plane_id_2] = coordinate_polygon.Last().Value[plane_id_2];
                            new_coordinate_polygon.Add(coordinate_polygon.First().Key, coordinate_polygon.First().Value);
                            // The two synthetic corners get the fixed keys -3 and -4. With two
                            // unnamed input points these follow the -1 and -2 produced by AddIdorI
                            // without clashing.
                            new_coordinate_polygon.Add(-3, first);
                            new_coordinate_polygon.Add(coordinate_polygon.Last().Key, coordinate_polygon.Last().Value);
                            new_coordinate_polygon.Add(-4, third);
                            coordinate_polygon = new_coordinate_polygon;
                        }
                        break;

                    default:
                        break;
                }
                #endregion check rectangular
                // two_dim is never changed after it is set, so the method returns true on every
                // path.
                return two_dim;
            }

            /// <summary>
            /// For each element of each listed surface, finds how much of the free polygon covers
            /// the element and writes the result into nodal_load_force, surface_load_gl_all or
            /// surface_mass through freeloadpoly or loadacrossfullelement. An element that looks
            /// edge-on in the current plane is retried in a perpendicular plane, for at most five
            /// passes.
            /// </summary>
            public static void FreePolygonLoad(LoadDistribution load_distribution, LoadType load_type, double[] values_x, int[] nodes, double[] axis_node_1, double[] axis_node_2, List<VaryingLoad> varying_load, direction? lin_dir, FreeLoad.polygon_type polygon_type, double value, direction? dir, projection? proj, Plane plane,
                Rotation rotation, SortedDictionary<Tuple<int, int>, double> nodal_load_force, SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_load_gl_all,
                SortedDictionary<int, double> surface_mass, Mesh mesh, VelkaData.Surface[] surfaces, CFunctions cfunction, model_type model_type, FileTR fileTR, FilPXDS filPXDS,
                load_mass_conversion? mass_conversion = null, bool? global_axis_down = null)
            {
                // fl carries the load distribution inputs. It is passed by ref to every sx call,
                // so sx may replace it.
                FreeLoad fl = new FreeLoad();
                fl.load_distribution = load_distribution;
                fl.value = value;
                fl.nodes = nodes;
                fl.values_x = values_x;
                fl.axis_node_1 = axis_node_1;
                fl.axis_node_2 = axis_node_2;
                fl.varying_load = varying_load;
                // With no surfaces nothing is computed and none of the output collections are
                // touched.
                if (surfaces.Length != 0)
                {
                    CreatePolygonLoad(plane, dir, polygon_type, out int plane_id_1, out int plane_id_2, out List<int> node_id, out List<double[]> coordinate, out Dictionary<int, double[]> coordinate_polygon);
                    // Computes the distribution values (start_value, user_value, reference points,
                    // arbitrary_direction, user_geometry) once per call. They are reused unchanged
                    // for every element in the sx calls below.
                    LXFunction.TryGetLoadValueFromVariableLoad(load_distribution, fl.values_x, LXFunction.VariableLoadCoordinateNodes(fl.nodes, mesh, coordinate_polygon), fl.axis_node_1, fl.axis_node_2, lin_dir, out double start_value, out double user_value, out double[] first_point, out double[] third_point, out double[] arbitrary_direction, out int user_geometry);
                    GetPlane(plane, dir, out int plane_id, out bool x, out bool y, out bool z, out double[] norma_vect, out double[] elem_first_point, out bool constant_plane);
                    // Kept because the retry logic inside the loop overwrites plane_id. Each
                    // element must start again from the plane that GetPlane returned.
                    int plane_id_original = plane_id;
                    // Stays null for a constant plane. loadacrossfullelement then skips its plane
                    // rotation, because it applies plane_rotation only when it is non-null.
                    double[] constant_norma_vect = null;
                    if (!constant_plane)
                    {
                        constant_norma_vect = norma_vect;
                    }
                    for (int i = 0; i < surfaces.Length; i++)
                    {
                        // The element ids of a surface form the inclusive range
                        // firstElem..lastElem. For example, firstElem 10 and lastElem 14 give five
                        // elements, 10 to 14. The TryGetValue result is not checked, so every
                        // surface id is expected to be present in macro2d.
                        mesh.mto.macro2d.TryGetValue(surfaces[i].id, out VelkaData.Mesh.Mto.Macro2d macro);
                        for (int l = 0; l < macro.lastElem - macro.firstElem + 1; l++)
                        {
                            int surface_elem_id = macro.firstElem + l;

                            #region Minimal surface

                            //Minimal surface of 2d finite element in location of force
                            double minimal_area_surface = 0.0005;
                            double area_pressure = 0.0d;
                            double area_pressure_2 = 0.0d;
                            // Plane index, direction flags and axis indices are reset per element,
                            // because a retry pass on the previous element may have changed them.
                            plane_id = plane_id_original;
                            bool x_dir = x;
                            bool y_dir = y;
                            bool z_dir = z;
                            int plane_id_1_p = plane_id_1;
                            int plane_id_2_p = plane_id_2;

                            #endregion Minimal surface

                            LXFunction.GetCoordinateSurfaceNodesXYZ(surface_elem_id, mesh, out List<double[]> surface_coordinate, false);
                            // Snapshot taken before LoadInIntervalPlaneDefinable can change
                            // surface_coordinate through ref. It feeds teziste_2d below.
                            List<double[]> original_surface_coordinate = surface_coordinate.DeepCloneList();
                            LXFunction.TryGetAreaSurface(surface_elem_id, null, mesh, out double surface_original_area, true, true, true);
                            // The threshold is 0.05 % of the element's full area. For example, an
                            // element of area 2.0 gets a threshold of 0.001, below which a
                            // computed area counts as zero.
                            minimal_area_surface *= surface_original_area;
                            // teziste_2d comes from the untouched element coordinates and stays
                            // the same across all passes of the while loop.
                            double[] teziste_2d = SolverMc.Functions.teziste(original_surface_coordinate);
                            // Elements rejected by the plane's interval check get no load.
                            // Accepted ones may have had surface_coordinate changed by the call.
                            if (LoadInIntervalPlaneDefinable(plane, ref surface_coordinate, norma_vect))
                            {
                                // This post-check copy restores surface_coordinate at the end of
                                // every pass, so each retry starts from the same geometry.
                                List<double[]> original_surface_for_arbitrary_direction_coordinate = surface_coordinate.DeepCloneList();
                                #region While cycle
                                int repeat = 0;
                                // A private copy of the polygon per element. The retry code
                                // overwrites its vertices, and those changes must not leak into
                                // coordinate_polygon or into the next element.
                                List<double[]> arbitrary_direction_polygon = coordinate_polygon.Values.ToList().DeepCloneList();
                                while (true)
                                {
                                    // Caps the retries at five passes. Every branch below except
                                    // the plane-switching one leaves the loop at once.
                                    if (repeat == 5)
                                    {
                                        break;
                                    }
                                    repeat++;
                                    // Area of the element in the plane selected by the current
                                    // x_dir, y_dir and z_dir flags. After a plane switch one flag
                                    // is false, so the same element gives a different area.
                                    LXFunction.TryGetAreaSurface(surface_elem_id, surface_coordinate, null, out double area_surface_par, x_dir, y_dir, z_dir);
                                    double area_surface = area_surface_par;

                                    #region Free artibrary polygon load 
                                    // The element shows a usable area in the current plane, so the
                                    // polygon is intersected with it directly. This branch always
                                    // ends the loop, either by break or after freeloadpoly.
                                    if (area_surface_par > minimal_area_surface)
                                    {//Free artibrary polygon load 
                                        int type_intersect = -1;
                                        double direction_load = 0;
                                        double intersection_direction_load_max = 0;
                                        double intersection_direction_load_min = 0;
                                        switch (polygon_type)
                                        {
                                            case polygon_type.Circle:
                                                // The circle case passes fl.axis_node_2[0] as an
                                                // extra argument. The polygon and rectangle cases
                                                // share one intersection routine.
                                                cfunction.intersections_poly_circ(plane_id_1_p, plane_id_2_p, surface_coordinate, arbitrary_direction_polygon, fl.axis_node_2[0], out type_intersect, out direction_load, out intersection_direction_load_max, out intersection_direction_load_min);
                                                break;

                                            case polygon_type.Polygon:
                                            case polygon_type.Rectangular:
                                                cfunction.intersections_pruplc(plane_id_1_p, plane_id_2_p, surface_coordinate, arbitrary_direction_polygon, out type_intersect, out direction_load, out intersection_direction_load_max, out intersection_direction_load_min);
                                                break;
                                        }
                                        // Intersection types -1, 0 and 5 end the element without
                                        // any load. Every other type goes on to load distribution.
                                        if (type_intersect == -1 || type_intersect == 0 || type_intersect == 5)
                                        {
                                            break;
                                        }
                                        double[] point_in_plane = new double[3];
                                        double[] start_point = new double[3];
                                        List<double> start_point_x = new List<double>();
                                        List<double> start_point_y = new List<double>();
                                        List<double> start_point_z = new List<double>();
                                        for (int ii = 0; ii < surface_coordinate.Count; ii++)
                                        {
                                            start_point_x.Add(surface_coordinate[ii][0]);
                                            start_point_y.Add(surface_coordinate[ii][1]);
                                            start_point_z.Add(surface_coordinate[ii][2]);
                                        }
                                        // start_point is computed by teziste_pxtyt from the
                                        // element's current vertex coordinates. The wh output is
                                        // discarded.
                                        SolverMc.Functions.teziste_pxtyt(start_point_x.Count(), start_point_x.ToArray(), start_point_y.ToArray(), start_point_z.ToArray(), out double wh, out start_point[0], out start_point[1], out start_point[2]);
                                        // point_in_plane holds the max intersection value on the
                                        // first in-plane axis and the min value on the second. The
                                        // third coordinate stays zero.
                                        point_in_plane[plane_id_1_p] = intersection_direction_load_max;
                                        point_in_plane[plane_id_2_p] = intersection_direction_load_min;
                                        #region Area pressure

                                        // sx receives the load geometry and returns area_pressure
                                        // and area_pressure_2. type_intersect is passed by ref, so
                                        // the value handed to freeloadpoly may differ from the one
                                        // tested above.
                                        sx(start_point, point_in_plane, teziste_2d, user_value, first_point, third_point, arbitrary_direction, user_geometry, x, y, z, start_value, coordinate_polygon, arbitrary_direction_polygon, ref type_intersect, out area_pressure, out area_pressure_2, ref fl);

                                        #endregion Area pressure

                                        // The full element area is kept aside because the
                                        // Projection case below overwrites surface_original_area.
                                        double surface_original_area_orig = surface_original_area;
                                        if (!proj.HasValue)
                                        {
                                            area_surface_par = surface_original_area_orig;
                                        }
                                        else if (proj.HasValue)
                                        {
                                            switch (proj.Value)
                                            {
                                                case projection.Element:
                                                    area_surface_par = surface_original_area_orig;
                                                    break;

                                                // Projection replaces both surface_original_area and
                                                // area_surface with the element area taken on the
                                                // axes that GetDirectionForce selects for dir.
                                                case projection.Projection:
                                                    LXFunction.GetDirectionForce(dir, out bool x_direction, out bool y_direction, out bool z_direction);
                                                    LXFunction.TryGetAreaSurface(surface_elem_id, null, mesh, out surface_original_area, x_direction, y_direction, z_direction);
                                                    area_surface = surface_original_area;
                                                    break;
                                            }
                                        }

                                        // For Projection this compares the projected area with a
                                        // threshold taken from the full area. For example, an
                                        // area-2.0 element (threshold 0.001) whose projection is
                                        // 0.0008 is skipped.
                                        if (surface_original_area <= minimal_area_surface)
                                        {
                                            break;
                                        }
                                        double[] vless_x = null;
                                        // The element transformation matrix is fetched only when
                                        // there is no projection and a mass conversion is
                                        // requested. Otherwise vless_x stays null.
                                        if (!proj.HasValue && mass_conversion.HasValue)
                                        {
                                            vless_x = fileTR.GetTrMatrixOf2dElement(surface_elem_id);
                                        }


                                        // Hands all collected geometry, areas, pressures and
                                        // targets to freeloadpoly. The loop then ends for this
                                        // element.
                                        freeloadpoly(i, l, surface_elem_id, type_intersect, plane_id_1_p, plane_id_2_p, start_point, constant_norma_vect, macro, surface_coordinate, load_type, model_type, plane, rotation, nodal_load_force, surface_load_gl_all, surface_mass, load_distribution, dir, proj, mass_conversion, vless_x, point_in_plane, mesh, fileTR, area_surface_par, area_pressure, surface_original_area, surface_original_area_orig, area_surface, area_pressure_2, direction_load, global_axis_down);
                                        break;
                                    }
                                    #endregion Free artibrary polygon load
                                    //Load across the whole element
                                    if (!proj.HasValue || (proj.HasValue && proj.Value == projection.Element))
                                    {
                                        // Reached when the element's area in the current plane is
                                        // below the threshold. Only the no-projection and Element
                                        // cases continue; Projection ends the element at the outer
                                        // else.
                                        sy(surface_coordinate, plane_id_1_p, plane_id_2_p, out List<double[]> points, out direction? direc);
                                        int type_intersect = -1;
                                        // pruliniec intersects the polygon with the points
                                        // returned by sy. Its intersection output is used below as
                                        // the middle of a segment of the given length.
                                        cfunction.pruliniec(plane_id_1_p, plane_id_2_p, coordinate_polygon.Values.ToList(), points, out type_intersect, out double length, out double[] intersection);
                                        double[] teziste = SolverMc.Functions.teziste(surface_coordinate);
                                        #region Area pressure
                                        // Same sx call as above, but starting from the teziste of
                                        // the current coordinates and from the line intersection
                                        // point.
                                        sx(teziste, intersection, teziste_2d, user_value, first_point, third_point, arbitrary_direction, user_geometry, x, y, z, start_value, coordinate_polygon, arbitrary_direction_polygon, ref type_intersect, out area_pressure, out area_pressure_2, ref fl);
                                        #endregion Area pressure
                                        // Type 1 puts the load on the whole element as one area
                                        // pressure, after which the element is finished.
                                        if (type_intersect == 1)
                                        {
                                            loadacrossfullelement(i, l, macro, area_pressure, surface_elem_id, null, constant_norma_vect, rotation, dir, proj, mass_conversion, global_axis_down, load_type, model_type, surface_load_gl_all, surface_mass);
                                            break;
                                        }
                                        else if (type_intersect == 2 || type_intersect == 3)
                                        {
                                            // Rebuilds the segment ends around intersection along
                                            // the unit direction from the first to the last point.
                                            // For example, points (0,0) and (4,0) give distance 4
                                            // and unit vector (1,0); with intersection (2,0) and
                                            // length 2 this yields min (1,0) and max (3,0).
                                            double[] first = points.First();
                                            double[] second = points.Last();
                                            double distance = Mesh.CalcDistanceTwoPoints(first, second, x, y, z);
                                            double x_vect = (second[plane_id_1_p] - first[plane_id_1_p]) / distance;
                                            double y_vect = (second[plane_id_2_p] - first[plane_id_2_p]) / distance;
                                            double[] intersection_min = new double[3];
                                            intersection_min[plane_id_1_p] = intersection[plane_id_1_p] - x_vect * length / 2;
                                            intersection_min[plane_id_2_p] = intersection[plane_id_2_p] - y_vect * length / 2;
                                            double[] intersection_max = new double[3];
                                            intersection_max[plane_id_1_p] = intersection[plane_id_1_p] + x_vect * length / 2;
                                            intersection_max[plane_id_2_p] = intersection[plane_id_2_p] + y_vect * length / 2;

                                            #region UserArbitraryPolygons
                                            // All three area flags are set true and then exactly
                                            // one is cleared per case. This selects the new plane
                                            // for the next pass's area.
                                            x_dir = true;
                                            y_dir = true;
                                            z_dir = true;
                                            int controll_plane = -1;
                                            int size_arb_polygons = arbitrary_direction_polygon.Count();
                                            // Pads the polygon copy with zero points up to four
                                            // vertices, because every case below writes indices 0
                                            // to 3. Extra vertices beyond four keep their old
                                            // values.
                                            if (!(size_arb_polygons == 4 || size_arb_polygons > 4))
                                            {
                                                for (; size_arb_polygons < 4; size_arb_polygons++)
                                                {
                                                    arbitrary_direction_polygon.Add(new double[3]);
                                                }
                                            }
                                            // The axis indices from before the switch are saved.
                                            // intersection_min and intersection_max were filled on
                                            // these axes and are read through them after the
                                            // switch.
                                            int plane_id_1_o = plane_id_1_p;
                                            int plane_id_2_o = plane_id_2_p;
                                            // An extent below 1e-5 on the first in-plane axis
                                            // means the segment runs along the second axis. That
                                            // decides which perpendicular plane replaces the
                                            // current one.
                                            double epsilon = 0.00001;
                                            // The polygon is rebuilt as a rectangle in a
                                            // perpendicular plane. One axis spans the segment with
                                            // vertex order min, max, max, min; the control axis
                                            // spans the element's coordinate range with order min,
                                            // min, max, max. Together these give (min,min),
                                            // (max,min), (max,max), (min,max).
                                            switch (plane_id)
                                            {
                                                case 1:
                                                    // The segment is parallel to the second axis, so the
                                                    // code moves to plane 3 on axes 1 and 2 and turns
                                                    // off the x contribution to the area.
                                                    if (intersection_max[plane_id_1_p] - intersection_min[plane_id_1_p] < epsilon)
                                                    {
                                                        plane_id = 3;
                                                        x_dir = false;
                                                        plane_id_1_p = 1;
                                                        plane_id_2_p = 2;
                                                        arbitrary_direction_polygon[0][plane_id_1_p] = intersection_min[plane_id_2_o];
                                                        arbitrary_direction_polygon[1][plane_id_1_p] = intersection_max[plane_id_2_o];
                                                        arbitrary_direction_polygon[2][plane_id_1_p] = intersection_max[plane_id_2_o];
                                                        arbitrary_direction_polygon[3][plane_id_1_p] = intersection_min[plane_id_2_o];
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the code moves to plane 2 on axes 0 and
                                                        // 2 and spans the segment's extent on the first
                                                        // original axis.
                                                        plane_id = 2;
                                                        y_dir = false;
                                                        plane_id_1_p = 0;
                                                        plane_id_2_p = 2;
                                                        arbitrary_direction_polygon[0][plane_id_1_p] = intersection_min[plane_id_1_o];
                                                        arbitrary_direction_polygon[1][plane_id_1_p] = intersection_max[plane_id_1_o];
                                                        arbitrary_direction_polygon[2][plane_id_1_p] = intersection_max[plane_id_1_o];
                                                        arbitrary_direction_polygon[3][plane_id_1_p] = intersection_min[plane_id_1_o];
                                                    }
                                                    // In both branches the element's own z range becomes
                                                    // the second side of the new rectangle. It is
                                                    // measured on the snapshot, not on the modified
                                                    // coordinates.
                                                    controll_plane = 2;
                                                    double coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                    double coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                    for (int j = 1; j < original_surface_for_arbitrary_direction_coordinate.Count; j++)
                                                    {
                                                        if (coordinate_max_1 < original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                        {
                                                            coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                        }
                                                        if (coordinate_min_1 > original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                        {
                                                            coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                        }
                                                    }
                                                    // For example, element z values 0.0, 0.0, 3.0 and
                                                    // 3.0 give vertices 0 and 1 at z 0.0 and vertices 2
                                                    // and 3 at z 3.0.
                                                    arbitrary_direction_polygon[0][controll_plane] = coordinate_min_1;
                                                    arbitrary_direction_polygon[1][controll_plane] = coordinate_min_1;
                                                    arbitrary_direction_polygon[2][controll_plane] = coordinate_max_1;
                                                    arbitrary_direction_polygon[3][controll_plane] = coordinate_max_1;
                                                    break;
                                                case 2:
                                                    // From plane 2, a segment that is narrow on the
                                                    // first axis switches to axes 1 and 2. It spans z
                                                    // from the segment and y from the element.
                                                    if (intersection_max[plane_id_1_p] - intersection_min[plane_id_1_p] < epsilon)
                                                    {
                                                        plane_id = 3;
                                                        x_dir = false;
                                                        plane_id_1_p = 1;
                                                        plane_id_2_p = 2;
                                                        arbitrary_direction_polygon[0][plane_id_2_p] = intersection_min[plane_id_2_o];
                                                        arbitrary_direction_polygon[1][plane_id_2_p] = intersection_max[plane_id_2_o];
                                                        arbitrary_direction_polygon[2][plane_id_2_p] = intersection_max[plane_id_2_o];
                                                        arbitrary_direction_polygon[3][plane_id_2_p] = intersection_min[plane_id_2_o];
                                                        controll_plane = 1;
                                                        coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                        coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                        for (int j = 1; j < original_surface_for_arbitrary_direction_coordinate.Count; j++)
                                                        {
                                                            if (coordinate_max_1 < original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                            {
                                                                coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                            }
                                                            if (coordinate_min_1 > original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                            {
                                                                coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                            }
                                                        }
                                                        arbitrary_direction_polygon[0][controll_plane] = coordinate_min_1;
                                                        arbitrary_direction_polygon[1][controll_plane] = coordinate_min_1;
                                                        arbitrary_direction_polygon[2][controll_plane] = coordinate_max_1;
                                                        arbitrary_direction_polygon[3][controll_plane] = coordinate_max_1;
                                                        break;
                                                    }
                                                    // A segment with width on the first axis switches to
                                                    // plane 1 on axes 0 and 1. It takes x from the
                                                    // segment and y from the element.
                                                    plane_id = 1;
                                                    z_dir = false;
                                                    plane_id_1_p = 0;
                                                    plane_id_2_p = 1;
                                                    arbitrary_direction_polygon[0][plane_id_1_p] = intersection_min[plane_id_1_o];
                                                    arbitrary_direction_polygon[1][plane_id_1_p] = intersection_max[plane_id_1_o];
                                                    arbitrary_direction_polygon[2][plane_id_1_p] = intersection_max[plane_id_1_o];
                                                    arbitrary_direction_polygon[3][plane_id_1_p] = intersection_min[plane_id_1_o];
                                                    controll_plane = 1;
                                                    coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                    coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                    for (int j = 1; j < original_surface_for_arbitrary_direction_coordinate.Count; j++)
                                                    {
                                                        if (coordinate_max_1 < original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                        {
                                                            coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                        }
                                                        if (coordinate_min_1 > original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                        {
                                                            coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                        }
                                                    }
                                                    arbitrary_direction_polygon[0][controll_plane] = coordinate_min_1;
                                                    arbitrary_direction_polygon[1][controll_plane] = coordinate_min_1;
                                                    arbitrary_direction_polygon[2][controll_plane] = coordinate_max_1;
                                                    arbitrary_direction_polygon[3][controll_plane] = coordinate_max_1;
                                                    break;
                                                case 3:
                                                    // From plane 3, a segment that is narrow on the
                                                    // first axis keeps axes 1 and 2. It writes z from
                                                    // the segment and y from the element.
                                                    if (intersection_max[plane_id_1_p] - intersection_min[plane_id_1_p] < epsilon)
                                                    {
                                                        plane_id = 2;
                                                        y_dir = false;
                                                        plane_id_1_p = 1;
                                                        plane_id_2_p = 2;
                                                        arbitrary_direction_polygon[0][plane_id_2_p] = intersection_min[plane_id_2_o];
                                                        arbitrary_direction_polygon[1][plane_id_2_p] = intersection_max[plane_id_2_o];
                                                        arbitrary_direction_polygon[2][plane_id_2_p] = intersection_max[plane_id_2_o];
                                                        arbitrary_direction_polygon[3][plane_id_2_p] = intersection_min[plane_id_2_o];
                                                        controll_plane = 1;
                                                        coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                        coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                        for (int j = 1; j < original_surface_for_arbitrary_direction_coordinate.Count; j++)
                                                        {
                                                            if (coordinate_max_1 < original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                            {
                                                                coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                            }
                                                            if (coordinate_min_1 > original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                            {
                                                                coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                            }
                                                        }
                                                        arbitrary_direction_polygon[0][controll_plane] = coordinate_min_1;
                                                        arbitrary_direction_polygon[1][controll_plane] = coordinate_min_1;
                                                        arbitrary_direction_polygon[2][controll_plane] = coordinate_max_1;
                                                        arbitrary_direction_polygon[3][controll_plane] = coordinate_max_1;
                                                        break;
                                                    }
                                                    // Otherwise the code moves to plane 1 on axes 0 and
                                                    // 1. Here the segment's first-axis extent goes onto
                                                    // axis 1 and the element's axis-0 range goes onto
                                                    // axis 0.
                                                    plane_id = 1;
                                                    z_dir = false;
                                                    plane_id_1_p = 0;
                                                    plane_id_2_p = 1;
                                                    arbitrary_direction_polygon[0][plane_id_2_p] = intersection_min[plane_id_1_o];
                                                    arbitrary_direction_polygon[1][plane_id_2_p] = intersection_max[plane_id_1_o];
                                                    arbitrary_direction_polygon[2][plane_id_2_p] = intersection_max[plane_id_1_o];
                                                    arbitrary_direction_polygon[3][plane_id_2_p] = intersection_min[plane_id_1_o];
                                                    controll_plane = 0;
                                                    coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                    coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[0][controll_plane];
                                                    for (int j = 1; j < original_surface_for_arbitrary_direction_coordinate.Count; j++)
                                                    {
                                                        if (coordinate_max_1 < original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                        {
                                                            coordinate_max_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                        }
                                                        if (coordinate_min_1 > original_surface_for_arbitrary_direction_coordinate[j][controll_plane])
                                                        {
                                                            coordinate_min_1 = original_surface_for_arbitrary_direction_coordinate[j][controll_plane];
                                                        }
                                                    }
                                                    // The axis-0 range is written through plane_id_1_p,
                                                    // which is 0 at this point, so it lands on the same
                                                    // axis it was measured on.
                                                    arbitrary_direction_polygon[0][plane_id_1_p] = coordinate_min_1;
                                                    arbitrary_direction_polygon[1][plane_id_1_p] = coordinate_min_1;
                                                    arbitrary_direction_polygon[2][plane_id_1_p] = coordinate_max_1;
                                                    arbitrary_direction_polygon[3][plane_id_1_p] = coordinate_max_1;
                                                    break;

                                                default:
                                                    break;
                                            }
                                            #endregion UserArbitraryPolygons
                                        }
                                        else
                                        {
                                            // Intersection types other than 1, 2 and 3 end the
                                            // element with no load.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // With Projection, an element below the area threshold
                                        // gets no load and no retry.
                                        break;
                                    }
                                    // Restores the snapshot coordinates so the next pass
                                    // recomputes the area and intersection in the newly chosen
                                    // plane.
                                    surface_coordinate = original_surface_for_arbitrary_direction_coordinate.DeepCloneList();
                                }
                                #endregion While cycle
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Distributes a single point force at the first polygon point onto the nodes of every
            /// element in the given surfaces that the point touches. The forces are added to
            /// nodal_load_force.
            /// </summary>
            public static void FreeConcentrateLoad(double value, direction? dir, projection? proj, Plane plane, Rotation rotation, SortedDictionary<Tuple<int, int>, double> nodal_load_force, Mesh mesh, VelkaData.Surface[] surfaces, FileTR fileTR, load_mass_conversion? mass_conversion = null, bool? global_axis_down = null)
            {
                if (surfaces.Length != 0)
                {
                    // With polygon_type.Concentrate no rectangle expansion happens. Only the first
                    // entry of coordinate_polygon is used as the load location below.
                    CreatePolygonLoad(plane, dir, polygon_type.Concentrate, out int plane_id_1, out int plane_id_2, out List<int> node_id, out List<double[]> coordinate, out Dictionary<int, double[]> coordinate_polygon);
                    GetPlane(plane, dir, out int plane_id, out bool x, out bool y, out bool z, out double[] norma_vect, out double[] elem_first_point, out bool constant_plane);

                    double[] constant_norma_vect = null;
                    if (!constant_plane)
                    {
                        constant_norma_vect = norma_vect;
                    }
                    // Shared across all elements of all surfaces in this call. It records nodes
                    // that have already received a node-position or edge-position share.
                    Dictionary<int, int> id_nodes_support_link = new Dictionary<int, int>();
                    for (int i = 0; i < surfaces.Length; i++)
                    {
                        mesh.mto.macro2d.TryGetValue(surfaces[i].id, out VelkaData.Mesh.Mto.Macro2d macro);
                        for (int j = 0; j < macro.lastElem - macro.firstElem + 1; j++)
                        {
                            int surface_elem_id = macro.firstElem + j;

                            LXFunction.GetCoordinateSurfaceNodesXYZ(surface_elem_id, mesh, out List<double[]> surface_coordinate, false);
                            LXFunction.TryGetAreaSurface(surface_elem_id, null, mesh, out double surface_original_area, x, y, z);
                            if (LoadInIntervalPlaneDefinable(plane, ref surface_coordinate, norma_vect))
                            {
                                // Decides whether the load point lies on a node, on an edge or
                                // inside the element. That choice controls de-duplication below.
                                pozition_force pozition = LXFunction.PozitionOnSurface(plane_id_1, plane_id_2, coordinate_polygon.First().Value, surface_coordinate);

                                #region Rozlozeni    
                                // nodes_id and nodes_relative_value are parallel lists. Entry p
                                // gives the node and its share of value.
                                LXFunction.TryRozloz(plane_id_1, plane_id_2, surface_elem_id, coordinate_polygon.First().Value, surface_coordinate, value, pozition, mesh, out List<int> nodes_id, out List<double> nodes_relative_value);
                                #endregion Rozlozeni

                                #region Matrix trasforamtion
                                double[] rotation_surface = null;
                                // Element-local transformation is used only when no projection is
                                // set. Otherwise rotation_surface stays null.
                                if (!proj.HasValue)
                                {
                                    rotation_surface = fileTR.GetTrMatrixOf2dElement(surface_elem_id);
                                }
                                #endregion Matrix trasforamtion

                                if (pozition == pozition_force.Node || pozition == pozition_force.Edge)
                                {
                                    for (int p = 0; p < nodes_id.Count; p++)
                                    {
                                        // A node shared by neighbouring elements is loaded once.
                                        // For example, a point on the edge shared by elements 10
                                        // and 11 is reported by both, and the second report is
                                        // skipped. Only the share from the first element that
                                        // lists the node is applied.
                                        if (!id_nodes_support_link.TryGetValue(nodes_id[p], out int id))
                                        {
                                            id_nodes_support_link.Add(nodes_id[p], nodes_id[p]);
                                            LXFunction.AddForceAtNode(nodes_id[p], nodes_relative_value[p], dir, proj, rotation, rotation_surface, constant_norma_vect, nodal_load_force, mass_conversion, global_axis_down);
                                        }
                                    }
                                }
                                else if (pozition == pozition_force.Element)
                                {
                                    // A point inside an element belongs to that element alone, so
                                    // every node share is added without de-duplication.
                                    for (int p = 0; p < nodes_id.Count; p++)
                                    {
                                        LXFunction.AddForceAtNode(nodes_id[p], nodes_relative_value[p], dir, proj, rotation, rotation_surface, constant_norma_vect, nodal_load_force, mass_conversion, global_axis_down);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Applies one area-pressure value to a whole element, either as a surface force or as
            /// an element mass. The parameters i, j, macro and elem_matrix do not affect the
            /// result.
            /// </summary>
            public static void loadacrossfullelement(int i, int j, VelkaData.Mesh.Mto.Macro2d macro, double value_work, int elem_id, double[] elem_matrix, double[] plane_rotation, Rotation rotation, direction? dir, projection? proj, load_mass_conversion? mass_conversion, bool? global_axis_down, LoadType load_type, model_type model_type, SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_load_gl_all, SortedDictionary<int, double> surface_mass)
            {
                // Turns the scalar value into a 3-component vector according to dir.
                double[] array_value = SolidLoad.SolidLoadBase.SolidLoadForceValue(value_work, dir, 3);
                // The plane rotation applies only when both a rotation vector and a projection are
                // given. FreePolygonLoad passes null here for constant planes.
                if (plane_rotation != null && proj.HasValue)
                {
                    array_value = SolverMc.Functions.MatrixXVector(plane_rotation, array_value);
                }
                // The user rotation is applied after the plane rotation. It uses the array from
                // AssignRotationMatrixArray(false).
                if (rotation != null)
                {
                    array_value = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(false), array_value);
                }
                // Load types other than Force and Mass fall through, and nothing is added.
                switch (load_type)
                {
                    case LoadType.Force:
                        // The slot layout of the force array depends on the model type and on
                        // whether a projection is set.
                        int[] size = SurfaceLoad.GetSizeForceAndDeformationArray(model_type, proj);
                        SurfaceLoad.SurfaceLoadBase.AddLoad(elem_id, size, array_value, null, surface_load_gl_all);
                        break;
                    case LoadType.Mass:
                        double mass_value = 0;
                        if (mass_conversion.HasValue)
                        {
                            // Whenever mass_conversion has a value, global_axis_down must have one
                            // too, because .Value on an empty nullable throws
                            // InvalidOperationException.
                            mass_value = MassLoad.LoadMassBase.MassLocalConvertion(array_value, mass_conversion.Value, global_axis_down.Value, true);
                        }
                        // Without a mass conversion, a mass value of zero is still passed to
                        // AddValue for this element.
                        MassLoad.LoadMassBase.AddValue(elem_id, mass_value, surface_mass);
                        break;
                }
            }
        }
    }
}
