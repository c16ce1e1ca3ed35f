/*
 * Builds the per-element stiffness, subsoil, eccentricity and type-id tables for 2D and 3D
 * elements. stiffness_2d_elements turns one surface section into a list of stiffness records, and
 * FillSurface takes such a list. The list holds either one record per element of the range, or a
 * single record shared by the range, in which case same_value_on_element is true. FillSurface
 * stores distinct records in element_2d lookup tables and maps element ids onto them. Elements_3D
 * does the same for solids and contact solids through AddElem3DStiffnessOnElem and
 * AddElem3DStiffness. Each lookup table numbers a new entry as Count + 1, so ids start at 1 and
 * follow first-seen order.
 */
using SolverMc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static SolverM.VelkaData;
using Functions = SolverMc.Functions;

namespace SolverM
{
    //Data for FilePXDS. Data are in [FillData] class.
#pragma warning disable CS0659 // Třída přepisuje Object.Equals(object o), ale nepřepisuje funkci Object.GetHashCode()
#pragma warning disable CS0661 // Třída definuje operátor ==, nebo operátor !=, ale nepřepisuje metodu Object.GetHashCode()
    public partial class FilPXDS
    {
        public partial class FillData
        {
            //Generates stiffness of 2D elements.
            public static List<Elements_2D.Stiffness> stiffness_2d_elements(Element_2D element_2d, FileTR fileTR, Mesh mesh, Materials mats, Sections sections, ElementsSpecialChar ET, SurfaceSection section, int surface_id, Surface_standard.e_nonlinearity nonlinearity, int number_integration_node_lam, int quadrature_type_lam, int first_elem, int last_elem, out bool same_value_on_element)
            {
                // The result holds either one entry per element from first_elem to last_elem in
                // that order, or exactly one entry that stands for the whole range.
                List<Elements_2D.Stiffness> stiffness = new List<Elements_2D.Stiffness>();
                // The out flag is set before the switch because the default cases throw. Each
                // per-element loop also sets it back to false, while each shared-record branch
                // sets it to true.
                same_value_on_element = false;

                // gradient is only assigned for a variable section with two nodes. Otherwise it
                // stays NaN and is not read.
                double gradient = double.NaN;
                // axis_x and axis_z are only assigned in the local_x/local_y branch of the
                // two-node variable section. The per-element loop further down reuses them for
                // every element.
                double[] axis_x = null;
                double[] axis_z = null;

                // The cases are type patterns tested from top to bottom, so the first section type
                // that matches picks the branch.
                switch (section)
                {
                    case var _ when section is SurfaceSection_circle afsp_circle:
                        // The loop runs last_elem - first_elem + 1 times, for example 5 times for
                        // elements 10 to 14. It does not run at all if last_elem is below
                        // first_elem.
                        for (int i = 0; i < last_elem - first_elem + 1; i++)
                        {
                            int elem = first_elem + i;
                            same_value_on_element = false;

                            // The element's node coordinates feed teziste_pxtyt, which returns the
                            // area and the three coordinates of the teziste point that the
                            // thickness is measured from.
                            FileLX.LXFunction.GetCoordinateSurfaceNodes(elem, mesh, out var x, out var y, out var z);
                            var teziste = new double[3];
                            Functions.teziste_pxtyt(x.Count(), x.ToArray(), y.ToArray(), z.ToArray(), out var area, out teziste[0], out teziste[1], out teziste[2]);

                            //Distance from centre to elment center - position.
                            var distance_from_centre = Mesh.CalcDistanceTwoPoints(afsp_circle.center, teziste, x: true, y: true, z: false);
                            // Thickness grows linearly with the in-plane distance, since z is
                            // excluded from the distance above. With thickness_center 0.2,
                            // gradient 0.01 and a distance of 5, the thickness is 0.25.
                            var thickness = afsp_circle.thickness_center + afsp_circle.gradient * distance_from_centre;

                            // The material may differ from the section's own material for this
                            // element, which is why the id comparison on the next line is needed.
                            var material = Material.TakeMaterial(2, elem, afsp_circle.physical_properties.GetMaterial(mats), mats, ref ET, ET.surface_temperature_water);

                            // The first argument is true only when the element's material id
                            // differs from the section's material id, so a section specific to
                            // this element is requested.
                            var section_elem = SurfaceSection.GetSurfaceSection(afsp_circle.physical_properties.GetMaterialId() != material.id, elem, material, afsp_circle, sections, ref ET, mats);

                            // This GetStiffness overload takes the computed thickness directly, so
                            // every element can get its own record.
                            stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(section_elem, thickness, nonlinearity, material, mats, elem, false));
                        }
                        break;
                    case var _ when section is SurfaceSection_laminated afsp_laminated:
                        {
                            //Zjištění jestli tam je termomateriál (kvůli časové náročnosti).
                            List<int> node_with_estimated_height = mesh.GetMacro2dNodes(surface_id).ToList();
                            // The minimum and maximum coordinates of the surface's macro nodes
                            // span a box around the surface.
                            mesh.TryGetCoordinateMinMaxNodes(node_with_estimated_height, out var minima, out var maxima);
                            var rozdil = Functions.Mathematical.AbsArray(Functions.CreateVectorAB(minima, maxima));
                            Array.Sort(rozdil);
                            // The absolute box extents are sorted in ascending order and the
                            // middle one is kept. For extents (10, 0.3, 4) the sorted order is
                            // (0.3, 4, 10), so estimated_height is 4. This value is only passed on
                            // to the laminate GetStiffness calls.
                            var estimated_height = rozdil[1];

                            // Per-element work is done only if at least one layer uses a thermal
                            // material. Otherwise the single shared record in the else branch is
                            // used.
                            if (afsp_laminated.layers.Any(x => x.physical_properties.GetMaterial(mats).GetType() == typeof(Material_thermal)))
                            {
                                for (int i = 0; i < last_elem - first_elem + 1; i++)
                                {
                                    int elem = first_elem + i;
                                    same_value_on_element = false;

                                    // Each thermal layer is interpolated for this element through
                                    // the ref ET parameter. The out material is discarded, and
                                    // this happens before the lookup below.
                                    for (int j = 0; j < afsp_laminated.layers.Count; j++)
                                    {
                                        if (afsp_laminated.layers[j].physical_properties.GetMaterial(mats) is Material_thermal layer_thermal)
                                        {
                                            _ = Material.TryGetInterpolateThermalMaterial(2, elem, ref ET, layer_thermal, ET.surface_temperature_water, mats, out var new_material);
                                        }
                                    }

                                    // The lookup key is a tuple of the first layer's material id,
                                    // the element's temperature and the element's water value. The
                                    // bool result is ignored.
                                    _ = ET.material_temperature_water_data.TryGetValue(Tuple.Create(afsp_laminated.layers.First().physical_properties.GetMaterialId(), ElementsSpecialChar.GetTemperature(elem, ET.reference_temperature, ET.surface_temperature_water), ElementsSpecialChar.GetWater(elem, ET.surface_temperature_water)), out var new_new_material);

                                    // The first argument is always true here, so the laminated
                                    // branch always requests a section specific to the element.
                                    var section_elem = SurfaceSection.GetSurfaceSection(true, elem, new_new_material, afsp_laminated, sections, ref ET, mats);

                                    // The laminate overload receives the first layer's base
                                    // material, not the looked-up one, together with the estimated
                                    // height and phase_section. It also returns the sigma data for
                                    // the laminate through lam_for_sigma_data.
                                    stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(elem, section_elem, nonlinearity, afsp_laminated.layers.First().physical_properties.GetMaterial(mats), mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data, estimated_height, afsp_laminated.phase_section));

                                    if (lam_for_sigma_data != null)
                                    {
                                        // Equal sigma data share one id. A new entry gets Count +
                                        // 1, so the first two distinct entries get 1 and 2.
                                        if (!element_2d.laminate_sigma_unit.TryGetValue(lam_for_sigma_data, out int lam_type_id))
                                        {
                                            lam_type_id = element_2d.laminate_sigma_unit.Count + 1;
                                            element_2d.laminate_sigma_unit.Add(lam_for_sigma_data, lam_type_id);
                                        }

                                        // Unlike the stiffness maps in FillSurface, this element
                                        // map overwrites an existing entry instead of adding a
                                        // second one.
                                        if (element_2d.laminate_sigma_unit_type_id.TryGetValue(elem, out _))
                                            element_2d.laminate_sigma_unit_type_id[elem] = lam_type_id;
                                        else
                                            element_2d.laminate_sigma_unit_type_id.Add(elem, lam_type_id);
                                    }
                                }
                            }
                            else
                            {
                                // Without thermal layers, every element in the range shares one
                                // laminate record, built for first_elem from the whole section.
                                same_value_on_element = true;

                                stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(first_elem, section, nonlinearity, afsp_laminated.layers.First().physical_properties.GetMaterial(mats), mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data1, estimated_height, afsp_laminated.phase_section));
                                if (lam_for_sigma_data1 != null)
                                {
                                    if (!element_2d.laminate_sigma_unit.TryGetValue(lam_for_sigma_data1, out int lam_type_id1))
                                    {
                                        lam_type_id1 = element_2d.laminate_sigma_unit.Count + 1;
                                        element_2d.laminate_sigma_unit.Add(lam_for_sigma_data1, lam_type_id1);
                                    }

                                    // The shared sigma id is written for every element in the
                                    // range, again overwriting any earlier value.
                                    for (int i = 0; i < last_elem - first_elem + 1; i++)
                                    {
                                        int elem = first_elem + i;
                                        if (element_2d.laminate_sigma_unit_type_id.TryGetValue(elem, out _))
                                            element_2d.laminate_sigma_unit_type_id[elem] = lam_type_id1;
                                        else
                                            element_2d.laminate_sigma_unit_type_id.Add(elem, lam_type_id1);
                                    }
                                }
                            }
                        }
                        break;
                    case var _ when section is SurfaceSection_matrix afsp_matrix:
                        {
                            // The test compares exact types, so a subclass of Material_thermal
                            // would take the shared-record branch.
                            if (afsp_matrix.physical_properties.GetMaterial(mats).GetType() == typeof(Material_thermal))
                            {
                                for (int i = 0; i < last_elem - first_elem + 1; i++)
                                {
                                    int elem = first_elem + i;
                                    same_value_on_element = false;

                                    // The cast matches the exact type check above. The
                                    // interpolated material replaces the base material for this
                                    // element, and the bool result is ignored.
                                    _ = Material.TryGetInterpolateThermalMaterial(2, elem, ref ET, (Material_thermal)afsp_matrix.physical_properties.GetMaterial(mats), ET.surface_temperature_water, mats, out var new_material);

                                    // A section specific to the element is requested only when
                                    // interpolation produced a material with a different id.
                                    var section_elem = SurfaceSection.GetSurfaceSection(afsp_matrix.physical_properties.GetMaterialId() != new_material.id, elem, new_material, afsp_matrix, sections, ref ET, mats);

                                    // Matrix sections pass 0 as the estimated height and false as
                                    // the last argument, where the laminated branch passes
                                    // estimated_height and phase_section. The sigma data is not
                                    // recorded.
                                    stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(elem, section_elem, nonlinearity, new_material, mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data, 0, false));
                                }
                            }
                            else
                            {
                                // A non-thermal matrix section gives one record for first_elem
                                // that stands for every element in the range.
                                same_value_on_element = true;
                                stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(first_elem, section, nonlinearity, afsp_matrix.physical_properties.GetMaterial(mats), mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data1, 0, false));
                            }
                        }
                        break;
                    case var _ when section is SurfaceSection_rigid afsp_rigid:
                        // A rigid section always gives one shared record and passes no material.
                        same_value_on_element = true;
                        stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(first_elem, section, nonlinearity, null, mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data2, 0, false));
                        break;
                    case var _ when section is SurfaceSection_uniform afsp_uniform:
                        {
                            // The uniform branch follows the matrix branch: per-element records
                            // for an exact Material_thermal, one shared record otherwise.
                            if (afsp_uniform.physical_properties.GetMaterial(mats).GetType() == typeof(Material_thermal))
                            {
                                for (int i = 0; i < last_elem - first_elem + 1; i++)
                                {
                                    int elem = first_elem + i;
                                    same_value_on_element = false;

                                    _ = Material.TryGetInterpolateThermalMaterial(2, elem, ref ET, (Material_thermal)afsp_uniform.physical_properties.GetMaterial(mats), ET.surface_temperature_water, mats, out var new_material);

                                    var section_elem = SurfaceSection.GetSurfaceSection(afsp_uniform.physical_properties.GetMaterialId() != new_material.id, elem, new_material, afsp_uniform, sections, ref ET, mats);

                                    stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(elem, section_elem, nonlinearity, new_material, mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data, 0, false));
                                }
                            }
                            else
                            {
                                same_value_on_element = true;

                                stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(first_elem, section, nonlinearity, afsp_uniform.physical_properties.GetMaterial(mats), mats, number_integration_node_lam, quadrature_type_lam, out var lam_for_sigma_data1, 0, false));
                            }
                        }
                        break;
                    case var _ when section is SurfaceSection_variable afsp_variable:
                        {
                            // The number of defining nodes selects the thickness interpolation: 2
                            // nodes give a linear variation along a direction, 3 give a plane
                            // through three points, and 4 use element data from elem2d_thickness.
                            int node_count = afsp_variable.nodes.Count();
                            switch (node_count)
                            {
                                // Only the two-node case needs a value that is the same for all
                                // elements. The three- and four-node cases compute everything
                                // inside the element loop.
                                case 2:
                                    double difference = 0;
                                    switch (afsp_variable.direction)
                                    {
                                        case plate_thickness_direction.x:
                                            // Node ids start at 1, so one is subtracted to reach
                                            // the row of xyz.node. The column picks the global x,
                                            // y or z coordinate.
                                            difference = mesh.xyz.node[afsp_variable.nodes[1] - 1, 0] - mesh.xyz.node[afsp_variable.nodes[0] - 1, 0];
                                            break;
                                        case plate_thickness_direction.y:
                                            difference = mesh.xyz.node[afsp_variable.nodes[1] - 1, 1] - mesh.xyz.node[afsp_variable.nodes[0] - 1, 1];
                                            break;
                                        case plate_thickness_direction.z:
                                            difference = mesh.xyz.node[afsp_variable.nodes[1] - 1, 2] - mesh.xyz.node[afsp_variable.nodes[0] - 1, 2];
                                            break;
                                        case plate_thickness_direction.local_x:
                                        case plate_thickness_direction.local_y:
                                            // Both axes come from the transformation matrix of
                                            // first_elem only, so every element of the range is
                                            // measured in that element's local frame.
                                            axis_x = fileTR.GetTrMatrixOf2dElement(first_elem);
                                            axis_z = new double[3];
                                            var node1 = FileLX.LXFunction.TransformatinToGlobalCoordinate(mesh.xyz.GetNodeXYZ(afsp_variable.nodes[0]), axis_z, axis_x);
                                            var node2 = FileLX.LXFunction.TransformatinToGlobalCoordinate(mesh.xyz.GetNodeXYZ(afsp_variable.nodes[1]), axis_z, axis_x);
                                            // The distance is taken along the chosen local axis
                                            // only, with z excluded.
                                            difference = Mesh.CalcDistanceTwoPoints(node1, node2, z: false, x: afsp_variable.direction == plate_thickness_direction.local_x, y: afsp_variable.direction == plate_thickness_direction.local_y);
                                            break;
                                        default:
                                            break;
                                    }
                                    // gradient is the thickness change per unit length.
                                    // Thicknesses 0.2 and 0.4 over a difference of 4 give 0.05.
                                    gradient = (afsp_variable.thickness[1] - afsp_variable.thickness[0]) / difference;
                                    break;
                                case 3:
                                    break;
                                case 4:
                                    break;
                            }

                            for (int i = 0; i < last_elem - first_elem + 1; i++)
                            {
                                int elem = first_elem + i;
                                same_value_on_element = false;

                                // The element's teziste point is computed in the same way as for
                                // circular sections.
                                FileLX.LXFunction.GetCoordinateSurfaceNodes(elem, mesh, out var x, out var y, out var z);
                                var teziste = new double[3];
                                Functions.teziste_pxtyt(x.Count(), x.ToArray(), y.ToArray(), z.ToArray(), out var area, out teziste[0], out teziste[1], out teziste[2]);

                                double thickness1 = double.NaN;
                                //Distance from centre to elment center - position.
                                switch (node_count)
                                {
                                    case 2:
                                        double distance_form_centre = 0;
                                        switch (afsp_variable.direction)
                                        {
                                            case plate_thickness_direction.x:
                                                // The distance is the signed offset of the teziste
                                                // point from the first defining node along the
                                                // chosen global axis.
                                                distance_form_centre = teziste[0] - mesh.xyz.node[afsp_variable.nodes[0] - 1, 0];
                                                break;
                                            case plate_thickness_direction.y:
                                                distance_form_centre = teziste[1] - mesh.xyz.node[afsp_variable.nodes[0] - 1, 1];
                                                break;
                                            case plate_thickness_direction.z:
                                                distance_form_centre = teziste[2] - mesh.xyz.node[afsp_variable.nodes[0] - 1, 2];
                                                break;
                                            case plate_thickness_direction.local_x:
                                            case plate_thickness_direction.local_y:
                                                // The teziste point and the first node are moved
                                                // into the frame built once from first_elem, so
                                                // local distances agree with the difference used for
                                                // gradient.
                                                var node1 = FileLX.LXFunction.TransformatinToGlobalCoordinate(teziste, axis_z, axis_x);
                                                var node2 = FileLX.LXFunction.TransformatinToGlobalCoordinate(mesh.xyz.GetNodeXYZ(afsp_variable.nodes[0]), axis_z, axis_x);
                                                distance_form_centre = Mesh.CalcDistanceTwoPoints(node1, node2, z: false, x: afsp_variable.direction == plate_thickness_direction.local_x, y: afsp_variable.direction == plate_thickness_direction.local_y);
                                                break;
                                            default:
                                                break;
                                        }
                                        // With thickness[0] = 0.2, gradient 0.05 and an offset of
                                        // 1, thickness1 is 0.25.
                                        thickness1 = afsp_variable.thickness[0] + gradient * distance_form_centre;
                                        break;
                                    case 3:
                                        //To be able to calculate the thickness on elements with 3 nodes, we need to have a plane
                                        //defined by each of its nodes. Subsequently, look if the element lies in the plane defined 
                                        //by coordinates x, y, or z. Then get plane coordinates, which will define the co-planar 
                                        //coordinates, and assign our plane to these two dimensions
                                        var node1_coord = new double[3];
                                        var node2_coord = new double[3];
                                        var node3_coord = new double[3];
                                        // The coordinates of the three defining nodes take the
                                        // place of the arrays allocated above.
                                        node1_coord = mesh.GetNodeCoordinate(afsp_variable.nodes[0]);
                                        node2_coord = mesh.GetNodeCoordinate(afsp_variable.nodes[1]);
                                        node3_coord = mesh.GetNodeCoordinate(afsp_variable.nodes[2]);

                                        //nejprve by se to mělo zjistit na ose x, pak y a pak z
                                        var sum_x = node1_coord[0] + node2_coord[0] + node3_coord[0];

                                        // Each sum divided by 3 is the mean of that coordinate
                                        // over the three nodes. If every node lies within 1e-12 of
                                        // the mean, the three nodes share that coordinate.
                                        var sum_y = node1_coord[1] + node2_coord[1] + node3_coord[1];

                                        var sum_z = node1_coord[2] + node2_coord[2] + node3_coord[2];

                                        // The axes are checked in the order x, y, z, and only the
                                        // first shared coordinate is replaced with the teziste
                                        // coordinate on that axis. The other two coordinates are
                                        // left unchanged.
                                        if (Math.Abs(sum_x / 3 - node1_coord[0]) < 0.000000000001 && Math.Abs(sum_x / 3 - node2_coord[0]) < 0.000000000001 && Math.Abs(sum_x / 3 - node3_coord[0]) < 0.000000000001)
                                        {
                                            //pokud je element vertikální v prostoru
                                            node1_coord[0] = teziste[0];
                                            node2_coord[0] = teziste[0];
                                            node3_coord[0] = teziste[0];
                                        }
                                        else if (Math.Abs(sum_y / 3 - node1_coord[1]) < 0.000000000001 && Math.Abs(sum_y / 3 - node2_coord[1]) < 0.000000000001 && Math.Abs(sum_y / 3 - node3_coord[1]) < 0.000000000001)
                                        {
                                            node1_coord[1] = teziste[1];
                                            node2_coord[1] = teziste[1];
                                            node3_coord[1] = teziste[1];
                                        }
                                        else if (Math.Abs(sum_z / 3 - node1_coord[2]) < 0.000000000001 && Math.Abs(sum_z / 3 - node2_coord[2]) < 0.000000000001 && Math.Abs(sum_z / 3 - node3_coord[2]) < 0.000000000001)
                                        {
                                            node1_coord[2] = teziste[2];
                                            node2_coord[2] = teziste[2];
                                            node3_coord[2] = teziste[2];
                                        }

                                        // Three coefficients are fitted from the three points and
                                        // the three thickness values, and the teziste point is
                                        // then evaluated with them. The bool result of the fit is
                                        // ignored.
                                        _ = FileLX.SurfaceLoad.SurfaceLoadBase.TryGetDataForceOnSurface3Points(node1_coord, node2_coord, node3_coord, afsp_variable.thickness, out var koeficient_a, out var koeficient_b, out var koeficient_c);
                                        thickness1 = FileLX.SurfaceLoad.SurfaceLoadBase.GetValueForSurfaceLoad3Node(teziste, koeficient_a, koeficient_b, koeficient_c);
                                        break;
                                    case 4:
                                        // If the element has no entry in elem2d_thickness,
                                        // thickness1 stays NaN and is passed on in that state.
                                        if (mesh.elem2d_thickness.elements_data.TryGetValue(elem, out var data_elm2dw))
                                        {
                                            // Only the first two coordinates of each of the four
                                            // stored nodes are used as the interpolation
                                            // coordinates.
                                            var x_pomoc = new[] { data_elm2dw.nodes[0][0], data_elm2dw.nodes[1][0], data_elm2dw.nodes[2][0], data_elm2dw.nodes[3][0] };
                                            var y_pomoc = new[] { data_elm2dw.nodes[0][1], data_elm2dw.nodes[1][1], data_elm2dw.nodes[2][1], data_elm2dw.nodes[3][1] };
                                            var thicknesses_pomoc = new[] { afsp_variable.thickness[0], afsp_variable.thickness[1], afsp_variable.thickness[2], afsp_variable.thickness[3] };

                                            var node_num_pomoc = mesh.elem2d.NumberNodeElement(elem);
                                            var thick_diff = new double[node_num_pomoc];
                                            // The loop runs once per node of the element as
                                            // reported by NumberNodeElement. The coordinate arrays
                                            // and the thickness array each have four entries.
                                            for (int k = 0; k < node_num_pomoc; k++)
                                            {
                                                // These are bilinear weights for the corners noted
                                                // at the right of each line. For a node at (0.5,
                                                // 0.5) each weight is 0.25, so corner thicknesses 1,
                                                // 2, 3 and 4 give 2.5.
                                                thick_diff[k] = (1 - x_pomoc[k] - y_pomoc[k] + x_pomoc[k] * y_pomoc[k]) * thicknesses_pomoc[0]      // 0, 0
                                                    + (x_pomoc[k] - x_pomoc[k] * y_pomoc[k]) * thicknesses_pomoc[1]                                 // 1, 0
                                                    + x_pomoc[k] * y_pomoc[k] * thicknesses_pomoc[2]                                                // 1, 1
                                                    + (y_pomoc[k] - x_pomoc[k] * y_pomoc[k]) * thicknesses_pomoc[3];                                // 0, 1
                                            }
                                            // The element thickness is the plain mean of the
                                            // interpolated node values.
                                            thickness1 = thick_diff.Sum() / node_num_pomoc;
                                        }
                                        break;
                                    default:
                                        // Node counts other than 2, 3 or 4 reach this throw only
                                        // when the range holds at least one element.
                                        throw new Exception("Unknown surface section variable type \"" + afsp_variable.GetType().ToString() + " nodes count: " + afsp_variable.nodes.Count().ToString() + "\".");
                                }

                                // From here on the branch follows the circular case: material for
                                // the element, section for the element, and a stiffness record
                                // built from thickness1.
                                var material = Material.TakeMaterial(2, elem, afsp_variable.physical_properties.GetMaterial(mats), mats, ref ET, ET.surface_temperature_water);

                                var section_elem = SurfaceSection.GetSurfaceSection(afsp_variable.physical_properties.GetMaterialId() != material.id, elem, material, afsp_variable, sections, ref ET, mats);

                                stiffness.Add(FilPXDS.Elements_2D.Stiffness.GetStiffness(section_elem, thickness1, nonlinearity, material, mats, elem, false));
                            }
                        }
                        break;
                    default:
                        // Any other section type is rejected with its runtime type name.
                        throw new Exception("Unknown surface section type \"" + section.GetType().ToString() + "\".");
                }

                return stiffness;
            }

            //Take input parameters, stiffness and surface upp to generate element inputs according to element from LX_X file.
            public static void FillSurface(VelkaData.Mesh.Mto.Macro2d macro, List<Elements_2D.Stiffness> stiffness, Element_2D element_2d, FileTR fileTR, SurfaceSubsoil subsoil, double? eccentricity, Surface.e_alignment? alignment_ecc, surface_geometry_type? geometry_type, FilPXDS filePXDS)
            {
                //Stiffness
                if (stiffness != null)
                {
                    // A single record is shared by the whole macro, from firstElem to lastElem
                    // inclusive.
                    if (stiffness.Count == 1)
                    {
                        int stiffness_id = 0;
                        // Records that count as equal keys in the dictionary reuse the existing
                        // id. A new record gets Count + 1.
                        if (!element_2d.stiffness.TryGetValue(stiffness[stiffness_id], out int stiffness_type_id))
                        {
                            stiffness_type_id = element_2d.stiffness.Count + 1;
                            element_2d.stiffness.Add(stiffness[stiffness_id], stiffness_type_id);
                        }

                        // Add throws if an element already has a stiffness id, so each element
                        // must pass through here only once.
                        for (int i = macro.firstElem; i < macro.lastElem + 1; i++)
                            element_2d.stiffness_type_id.Add(i, stiffness_type_id);
                    }
                    else
                    {
                        // stiffness[i] is assigned to element firstElem + i. This relies on the
                        // list being in element order starting at macro.firstElem, as
                        // stiffness_2d_elements produces it when first_elem equals firstElem.
                        for (int i = 0; i < stiffness.Count; i++)
                        {
                            if (!element_2d.stiffness.TryGetValue(stiffness[i], out int stiffness_type_id))
                            {
                                stiffness_type_id = element_2d.stiffness.Count + 1;
                                element_2d.stiffness.Add(stiffness[i], stiffness_type_id);
                            }

                            int elem = macro.firstElem + i;
                            element_2d.stiffness_type_id.Add(elem, stiffness_type_id);
                        }
                    }
                }

                //Subsoil
                if (subsoil != null)
                {
                    // A subsoil type is registered once per subsoil.id with the next id, Count +
                    // 1. Both branches then write subsoil.id for the macro's range into
                    // subsoil_type_id.
                    if (!element_2d.subsoil.TryGetValue(subsoil.id, out _))
                    {
                        int subsoil_type_id = element_2d.subsoil.Count() + 1;
                        element_2d.subsoil.Add(subsoil.id, new Elements_2D.Subsoil(subsoil.components, subsoil_type_id));

                        Function.Elements_write_type_macro_to_all_elements(macro.firstElem, macro.lastElem, subsoil.id, element_2d.subsoil_type_id);
                    }
                    else
                        Function.Elements_write_type_macro_to_all_elements(macro.firstElem, macro.lastElem, subsoil.id, element_2d.subsoil_type_id);
                }

                //Eccentricity
                if (eccentricity != null || alignment_ecc != null)
                {
                    // If only an alignment is given, the base offset is 0.
                    var ecc = (eccentricity ?? 0);
                    // The offset vector is expressed in the element's frame and is turned into a
                    // global vector by multiplying it with the element's transformation matrix.
                    var ecc_position = new[] { 0, 0, ecc };

                    // A general surface with no alignment, or with one shared stiffness record,
                    // uses a single eccentricity built from the matrix of firstElem for the whole
                    // macro.
                    if (geometry_type == surface_geometry_type.General && (alignment_ecc == null || stiffness.Count == 1))
                    {
                        if (alignment_ecc != null)
                        {
                            // H is 0 for NONSTIFF values 5 and 101. Otherwise it is H_ecc, or H
                            // when H_ecc is null.
                            double H = stiffness[0].NONSTIFF == 5 || stiffness[0].NONSTIFF == 101 ? 0 : stiffness[0].H_ecc ?? stiffness[0].H;
                            // Alignment 0 shifts the offset by half of H downward, any other value
                            // shifts it upward. With ecc 0.1 and H 0.3 the results are -0.05 and
                            // 0.25.
                            ecc_position[2] = (int)alignment_ecc == 0 ? ecc - (0.5 * H) : ecc + (0.5 * H);
                        }

                        var eccentricity_general = new Elements_2D.Eccentricity(Functions.MatrixXVector(fileTR.GetTrMatrixOf2dElement(macro.firstElem), ecc_position));
                        if (!element_2d.eccentricity.TryGetValue(eccentricity_general, out int eccentricity_type_id))
                        {
                            eccentricity_type_id = element_2d.eccentricity.Count + 1;
                            element_2d.eccentricity.Add(eccentricity_general, eccentricity_type_id);
                        }

                        for (int i = macro.firstElem; i < macro.lastElem + 1; i++)
                            element_2d.eccentricity_type_id.Add(i, eccentricity_type_id);
                    }
                    else
                    {
                        // In the per-element path i_pxfstiff stays 0 for a single stiffness
                        // record. Otherwise it counts 0, 1, 2 and so on in step with the elements,
                        // which pairs each element with its own record.
                        int i_pxfstiff = -1;
                        for (int i = macro.firstElem; i < macro.lastElem + 1; i++)
                        {
                            if (alignment_ecc != null)
                            {
                                i_pxfstiff = stiffness.Count() == 1 ? 0 : i_pxfstiff + 1;
                                var stiffness_h = stiffness[i_pxfstiff];
                                double H = stiffness_h.NONSTIFF == 5 || stiffness_h.NONSTIFF == 101 ? 0 : stiffness_h.H_ecc ?? stiffness_h.H;
                                ecc_position[2] = (int)alignment_ecc == 0 ? ecc - (0.5 * H) : ecc + (0.5 * H);
                            }

                            // Each element uses its own transformation matrix, so elements with
                            // different orientations can end up with different global
                            // eccentricities.
                            var eccentricity_general = new Elements_2D.Eccentricity(Functions.MatrixXVector(fileTR.GetTrMatrixOf2dElement(i), ecc_position));
                            if (!element_2d.eccentricity.TryGetValue(eccentricity_general, out int eccentricity_type_id))
                            {
                                eccentricity_type_id = element_2d.eccentricity.Count + 1;
                                element_2d.eccentricity.Add(eccentricity_general, eccentricity_type_id);
                            }

                            // Like the stiffness map, this Add expects each element to receive
                            // exactly one eccentricity id.
                            element_2d.eccentricity_type_id.Add(i, eccentricity_type_id);
                        }
                    }
                }
                //Non planar
                if (macro.geometry_type != null)
                {
                    // Only non_planar macros are recorded. They are added to non_planar_element
                    // and flagged through AddorSetData in type_and_deactivation.
                    switch (macro.geometry_type)
                    {
                        case VelkaData.Mesh.Mto.Macro2d.GeometryType.non_planar:
                            element_2d.non_planar_element.Add(macro.macro);
                            TypeAndDeactivation.AddorSetData(2, macro.macro, 1, TypeAndDeactivation.parametr.plocha_3d, filePXDS.type_and_deactivation);
                            break;
                        default:
                            break;
                    }
                }
            }

            //Creates stiffness for 3D elements.
            public static void Elements_3D(Dictionary<int, int> contact_solid_id, List<Solid> solid, Element_3D element_3d, FileTR fileTR, FilePKON.Contact2D contact_2d, Mesh mesh, Materials mat, VelkaData VD, ElementsSpecialChar ET, ref Dictionary<(int, int?), int> list_material_viscosity_id)
            {
                if (solid != null)
                {
                    // Solids whose id appears in contact_solid_id are skipped here, because the
                    // contact-solid part below assigns their stiffness.
                    for (int i = 0; i < solid.Count; i++)
                    {
                        if (!(contact_solid_id.TryGetValue(solid[i].id, out _)))
                        {
                            switch (solid[i])
                            {
                                case Solid_standard solid_st:
                                    {
                                        // The bool result of the macro lookup is ignored, and the
                                        // macro supplies the element range.
                                        _ = mesh.mto.macro3d.TryGetValue(solid[i].id, out var macro);

                                        // A solid with a non-thermal material gets one record for
                                        // all elements of its macro.
                                        if (solid_st.physical_properties.GetMaterial(mat).GetType() != typeof(Material_thermal))
                                            AddElem3DStiffnessOnElem(new Elements_3D.Stiffness(solid_st.physical_properties.GetMaterial(mat), solid_st.physical_properties.GetViscosityId(), FilPXDS.Elements_3D.Stiffness.stiffness_element_type.Standard, ref list_material_viscosity_id), macro, element_3d);
                                        else
                                        {
                                            // Thermal solids get records per element. An element
                                            // whose interpolation fails gets no stiffness id from
                                            // this loop.
                                            for (int ii_solid = macro.firstElem; ii_solid < macro.lastElem + 1; ii_solid++)
                                            {
                                                if (Material.TryGetInterpolateThermalMaterial(3, ii_solid, ref ET, (Material_thermal)solid_st.physical_properties.GetMaterial(mat), ET.solid_temperature_water, mat, out var new_material))
                                                {
                                                    var stiffness_filPXDS = new Elements_3D.Stiffness(new_material, solid_st.physical_properties.GetViscosityId(), FilPXDS.Elements_3D.Stiffness.stiffness_element_type.Standard, ref list_material_viscosity_id);

                                                    AddElem3DStiffness(stiffness_filPXDS, ii_solid, element_3d);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case Solid_gas solid_gas:
                                    // Gas solids without parameters add nothing.
                                    if (solid_gas.parameters != null)
                                    {
                                        _ = mesh.mto.macro3d.TryGetValue(solid[i].id, out var macro);

                                        AddElem3DStiffnessOnElem(new Elements_3D.Stiffness(solid_gas.parameters.presurre, solid_gas.parameters.temperature), macro, element_3d);
                                    }
                                    break;
                                // Contact solids are skipped in this loop and add no stiffness
                                // here.
                                case Solid_contact solid_contact:
                                    break;
                                default:
                                    throw new Exception("Unknown surface type \"" + solid[i].GetType() + "\".");
                            }
                        }
                    }
                }

                //Contact solid
                if (VD.contacts.contact_solid.Count() != 0)
                {
                    // Each contact solid takes its material id either from the contact itself or
                    // from its solid. Only the solid-based variant also supplies a viscosity id.
                    for (int i = 0; i < VD.contacts.contact_solid.Count(); i++)
                    {
                        int solid_id = 0;
                        int? material_id = null;
                        int? viscosity_id = null;

                        Material material = null;

                        switch (VD.contacts.contact_solid[i])
                        {
                            case ContactSolidBySurfaces csbs:
                                solid_id = csbs.solid.id;
                                material_id = csbs.material_id;
                                break;
                            case ContactSolidBySolid csbs:
                                solid_id = csbs.solid.id;
                                material_id = csbs.solid.physical_properties.GetMaterialId();
                                viscosity_id = csbs.solid.physical_properties.GetViscosityId();
                                break;
                            default:
                                break;
                        }
                        _ = mesh.mto.macro3d.TryGetValue(solid_id, out var macro);
                        // The contact data is looked up by the macro's start_member. Its from and
                        // to points give the distance used by the non-thermal record.
                        _ = mesh.elem0d.elements_0d_solid_contactr.TryGetValue(macro.start_member, out var contactr);

                        if (material_id != null)
                            material = mat.GetMaterialById((int)material_id);

                        // A thermal material gives per-element records for the elements that
                        // interpolate successfully. Any other material, or none, gives one record
                        // for the whole macro built from the contact and the distance.
                        if (material != null && material is Material_thermal material_thermal)
                        {
                            for (int ii_macro = macro.firstElem; ii_macro < macro.lastElem + 1; ii_macro++)
                            {
                                if (Material.TryGetInterpolateThermalMaterial(3, ii_macro, ref ET, material_thermal, ET.solid_temperature_water, mat, out var new_material))
                                {
                                    AddElem3DStiffness(new Elements_3D.Stiffness(new_material, viscosity_id, FilPXDS.Elements_3D.Stiffness.stiffness_element_type.Standard, ref list_material_viscosity_id), ii_macro, element_3d);
                                }
                            }
                        }
                        else
                            AddElem3DStiffnessOnElem(new Elements_3D.Stiffness(VD.contacts.contact_solid[i], mat, mesh.CalcDistance(contactr.from, contactr.to)), macro, element_3d);
                    }
                }
            }

            //Add stiffness on 3D elmenet
            public static void AddElem3DStiffnessOnElem(Elements_3D.Stiffness stiffness, VelkaData.Mesh.Mto.Macro3d elem, Element_3D element_3d)
            {
                // Equal records share one id, and a new one gets Count + 1. Every element in the
                // macro's inclusive range is then mapped to that id, and Add throws if an element
                // is already mapped.
                if (!element_3d.stiffness.TryGetValue(stiffness, out int stiffness_type_id))
                {
                    stiffness_type_id = element_3d.stiffness.Count + 1;
                    element_3d.stiffness.Add(stiffness, stiffness_type_id);
                }

                for (int ii_macro = elem.firstElem; ii_macro < elem.lastElem + 1; ii_macro++)
                    element_3d.stiffness_type_id.Add(ii_macro, stiffness_type_id);
            }

            //Add stiffness on 3D elmenet
            public static void AddElem3DStiffness(Elements_3D.Stiffness stiffness, int elem_id, Element_3D element_3d)
            {
                // This is the single-element form of the method above. A duplicate element id
                // makes Add throw.
                if (!element_3d.stiffness.TryGetValue(stiffness, out int stiffness_type_id))
                {
                    stiffness_type_id = element_3d.stiffness.Count + 1;
                    element_3d.stiffness.Add(stiffness, stiffness_type_id);
                }

                element_3d.stiffness_type_id.Add(elem_id, stiffness_type_id);
            }
        }
    }
#pragma warning restore CS0659 // Třída přepisuje Object.Equals(object o), ale nepřepisuje funkci Object.GetHashCode()
#pragma warning restore CS0661 // Třída definuje operátor ==, nebo operátor !=, ale nepřepisuje metodu Object.GetHashCode()
}
