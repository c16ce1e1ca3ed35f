/*
 * Builds the stiffness record of a 2D finite element from its surface section and material, and
 * rebuilds such a record from a packed byte buffer. The first GetStiffness overload takes the
 * thickness from the caller, runs CalcStiffness2D, tags the record for nonlinear handling and
 * applies any stiffness modification. The second overload branches on the section kind. For
 * laminated sections it gathers per-layer thicknesses, positions, angles and material
 * coefficients, then asks SolverMc.FemPnLin for the integrated laminate stiffness and the unit
 * stresses at each integration point, and returns the stresses through a LaminateUnit. In both
 * overloads a nonzero nonlinearity argument overrides NONSTIFF as the last step. The byte-array
 * constructor decodes a fixed sequence of fields chosen by the model type.
 */
namespace SolverM
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static SolverM.Errors;
    using SolverMc;
    using static SolverM.VelkaData;
    using static SolverM.VelkaData.Sections;
    using static SolverM.VelkaData.StructureModification;

    public partial class FilPXDS
    {
        public partial class Elements_2D
        {
            public partial class Stiffness
            {
                

                #region metody
                /// <summary>
                /// Builds a stiffness for a section whose thickness the caller passes in. With a
                /// null material no stiffness is computed: only NCSS_s and the physical property
                /// list are filled, and an unknown section type still throws. A NaN thickness
                /// throws before any stiffness terms are set.
                /// </summary>
                public static Stiffness GetStiffness(VelkaData.SurfaceSection section, double thickness, Surface_standard.e_nonlinearity nonlinearity, Material material, Materials materials, int elem_id, bool phase_section= false)
                {
                    Stiffness sf = new Stiffness();
                    StructureModification.SurfaceModification modification = null;
                    sf.NCSS_s = section.id;
                    double E;
                    double Mi;
                    double G;
                    double alfaT;
                    if (material != null)
                    {

                        // mOrto stays null for the other materials, and that null is what
                        // CalcStiffness2D receives as its orthotropic argument.
                        Material mOrto = null;
                        if (material is Material_orthotropic_linear_elastic_stiffness_matrix_layer ||
                            material is Material_orthotropic_plastic_tsai_wu_surface ||
                            material is Material_orthotropic_plastic_rankine_hill_surface ||
                            material is Material_orthotropic_membrane_nonlinear_elastic_surface)
                        {
                            mOrto = material;
                            if (material is Material_orthotropic_membrane_nonlinear_elastic_surface)
                            {
                                Material_orthotropic_membrane_nonlinear_elastic_surface materialNonlinear = (Material_orthotropic_membrane_nonlinear_elastic_surface)mOrto;
                                // RVE takes the hash code of the weave pattern, which for an
                                // int-based enum is its numeric value; HRVE takes the
                                // length-to-height ratio.
                                sf.RVE = materialNonlinear.weave_pattern.GetHashCode();
                                sf.HRVE = materialNonlinear.length_height_ratio;
                            }
                        }

                        // Fills E, Mi, G, the thermal coefficient array and the modification
                        // factors from the material; only alfatherm[0] is kept on the record.
                        material.TryGetMaterialParametres(out E, out Mi, out G, out double[] alfatherm, out alfaT, out modification);

                        if (!double.IsNaN(thickness))
                        {
                            // AlfaT is set only on this path, so with a null material it keeps its
                            // default.
                            sf.AlfaT = alfatherm[0];
                            #region vypocet inkrementalni matice tuhosti
                            sf.CalcStiffness2D(thickness, E, G, Mi, mOrto, elem_id);
                            #endregion vypocet inkrementalni matice tuhosti
                        }
                        else
                        {
                            throw new Exception("Wrong stiffness thickness \" !!");
                        }

                        // Materials that are given directly as stiffness matrices skip nonlinear
                        // tagging, so NONSTIFF stays as set elsewhere unless the nonlinearity
                        // argument overrides it below.
                        if (material != null && !(material is  Material_orthotropic_linear_elastic_surface_stiffness_matrix) && !(material is Material_orthotropic_linear_elastic_solid_stiffness_matrix) && !(material is Material_orthotropic_linear_elastic_stiffness_matrix_layer) && !(material is Material_isotropic_linear_elastic_stiffness_matrix))
                        {
                            // Code 8 marks an XFEM discontinuity. The FemPnLin check below runs
                            // afterwards, so a material that meets both conditions ends with 7.
                            // NCSS copies the section id only when one of these codes is assigned.
                            if (material.XFemDiscontinuity)
                            {
                                sf.NCSS = section.id;
                                sf.NONSTIFF = 8;
                            }
                            // The record counts as FemPnLin when the material reports it, when the
                            // caller flags a phase section, or when the section reports it against
                            // the material list.
                            if (material.IsFempnlinNonlinear() | phase_section || section.IsFemPnLinSection(materials))
                            {
                                sf.NCSS = section.id;
                                sf.NONSTIFF = 7;
                            }
                        }

                        // Sections other than laminated ones apply the modification here, before
                        // their physical properties are listed; laminated sections wait until
                        // after their layers are added.
                        if ((modification != null) && (sf != null) && !(section is SurfaceSection_laminated))
                        {
                            sf.Modify(modification);
                        }

                        // A nonzero nonlinearity replaces any 7 or 8 chosen above. Math.Abs turns
                        // a negative value into its magnitude, so -3 is stored as 3.
                        if (nonlinearity != 0)
                        {
                            sf.NONSTIFF = Math.Abs((int)nonlinearity);
                        }
                    }

                    // Rigid sections add no physical properties. Each entry pairs an id with a
                    // properties object: single-material sections use id 1, and laminated sections
                    // use each layer's own id in layer order.
                    if (!(section is SurfaceSection_rigid))
                    {
                        if (section is SurfaceSection_uniform surface_Uniform)
                        {
                            sf.physical_properties.Add((1, surface_Uniform.physical_properties));
                        }
                        else if (section is SurfaceSection_variable surface_Variable)
                        {
                            sf.physical_properties.Add((1, surface_Variable.physical_properties));
                        }

                        else if (section is SurfaceSection_circle surface_Circle)
                        {
                            sf.physical_properties.Add((1, surface_Circle.physical_properties));
                        }
                        else if (section is SurfaceSection_matrix surface_Matrix)
                        {
                            sf.physical_properties.Add((1, surface_Matrix.physical_properties));
                        }
                        else if (section is SurfaceSection_laminated surface_Laminated)
                        {
                            for (int i = 0; i < surface_Laminated.layers.Count(); i++)
                            {
                                sf.physical_properties.Add((surface_Laminated.layers[i].id, surface_Laminated.layers[i].physical_properties));
                            }
                        }
                        else
                        {
                            // Reached for any section class not listed, whether or not a material
                            // was given.
                            throw new Exception("Unknown surface section \"" + section.GetType().ToString() + "\".");

                        }
                    }



                    // The laminated modification runs only after the layer properties have been
                    // added, because it sits outside the material block.
                    if ((modification != null) && (sf != null) && (section is SurfaceSection_laminated))
                    {
                        sf.Modify(modification);
                    }
                    return sf;
                }

                /// <summary>
                /// Builds the stiffness by section kind without a caller-supplied thickness.
                /// lam_unit is non-null only for laminated sections. number_integration_node_lam
                /// sets the starting point count per layer when some layer is nonlinear.
                /// surface_quadrature_type is the fallback for layers that have no quadrature of
                /// their own. length_beam reaches the laminate routine only when automatic shear
                /// stiffness is on.
                /// </summary>
                public static Stiffness GetStiffness(int elem_id, SurfaceSection Isection, Surface_standard.e_nonlinearity nonlinearity, Material material, Materials materials, int number_integration_node_lam, int surface_quadrature_type,
                    out LaminateUnit lam_unit, double length_beam = 0, bool phase_section = false)
                {
                    SurfaceSection section = Isection;
                    Stiffness sf = new Stiffness();
                    lam_unit = null;
                    Material mOrto = null;
                    bool _section_matrix = false;
                    double E = 0;
                    double Mi = 0;
                    double G = 0;
                    double alfaT = 0;
                    // Preset to three zeros so that branches reading alfatherm[0] get 0 when the
                    // material is null.
                    double[] alfatherm = new double[3];
                    StructureModification.SurfaceModification modification = null;
                    int id = 0;
                    if (material != null)
                    {
                        // For the orthotropic kinds the material is also kept in mOrto for
                        // CalcStiffness2D, and the nonlinear membrane material stores its weave
                        // data exactly as in the first overload.
                        if (material is Material_orthotropic_linear_elastic_stiffness_matrix_layer ||
                            material is Material_orthotropic_plastic_tsai_wu_surface ||
                            material is Material_orthotropic_plastic_rankine_hill_surface ||
                            material is Material_orthotropic_membrane_nonlinear_elastic_surface)
                        {
                            mOrto = material;
                            modification = mOrto.modification;
                            mOrto.TryGetMaterialParametres(out E, out Mi, out G, out alfatherm, out alfaT, out modification);
                            if (material is Material_orthotropic_membrane_nonlinear_elastic_surface)
                            {
                                Material_orthotropic_membrane_nonlinear_elastic_surface materialNonlinear = (Material_orthotropic_membrane_nonlinear_elastic_surface)mOrto;
                                sf.RVE = materialNonlinear.weave_pattern.GetHashCode();
                                sf.HRVE = materialNonlinear.length_height_ratio;
                            }
                        }
                        else
                        {
                            material.TryGetMaterialParametres(out E, out Mi, out G, out alfatherm, out alfaT, out modification);
                        }

                    }



                    // Stays true for all sections that are not laminated, so the !nonLinMemb test
                    // further down never fires for them. For laminated sections it becomes true
                    // only when no layer material is FemPnLin nonlinear.
                    bool nonLinMemb = true;

                    // surface laminated
                    if (section is SurfaceSection_laminated surface_Laminated)
                    {

                        nonLinMemb = false;

                        id = surface_Laminated.id;
                        List<bool> layerDeact = new List<bool>();
                        List<bool> isFemPnLinLayer = new List<bool>();


                        List<int> iNLayer = new List<int>();
                        List<int> pnMCounts = new List<int>();
                        List<int> quadratureTypes1 = new List<int>();
                        List<int> quadratureTypes2 = new List<int>();
                        int pnLocCount = number_integration_node_lam;

                        int layerCount = surface_Laminated.layers.Count;
                        int layerCountActive = 0;
                        // First pass over all layers, including deactivated ones. It records the
                        // deactivation flags, counts the active layers, asks each layer's material
                        // for its FemPnLin status and adds every layer's properties to the list.
                        for (int ii = 0; ii < layerCount; ii++)
                        {

                            layerDeact.Add(surface_Laminated.IsLayerDeactivation(ii));
                            if (!layerDeact.Last())
                            {
                                layerCountActive += 1;
                            }

                            isFemPnLinLayer.Add(surface_Laminated.layers.ElementAt(ii).physical_properties.GetMaterial(materials).IsFempnlinNonlinear());
                            sf.physical_properties.Add((surface_Laminated.layers[ii].id, surface_Laminated.layers[ii].physical_properties));
                        }

                        nonLinMemb = !isFemPnLinLayer.Any(x => x);

                        // When no layer is nonlinear, every layer gets exactly 3 through-thickness
                        // points and the per-layer integration_points are ignored.
                        if (nonLinMemb) pnLocCount = 3;

                        #region predpripravy laminatu

                        // Arrays of length layerCountActive are filled, in order, only for active
                        // layers through counter. direction_angles covers every layer for the
                        // LaminateUnit. cl holds six blocks and ct three blocks of
                        // layerCountActive entries each.
                        double[] thicknesses_lam = new double[layerCountActive];
                        double[] z_locations = new double[layerCountActive];
                        double[] cl = new double[layerCountActive * 6];
                        double[] ct = new double[layerCountActive * 3];
                        double[] direction_angles_lam = new double[layerCountActive];
                        double[] direction_angles = new double[layerCount];

                        List<double> zIntPoints = new List<double>();

                        double z_min_r = 0;
                        double z_max_r = 0;
                        double z_min = 0;
                        double z_max = 0;

                        List<double> iAlfas = new List<double>();

                        // This call needs a non-null material. Its outputs are overwritten for
                        // each active layer below, so after the loop E, G, alfatherm and
                        // modification hold the values of the last active layer.
                        material.TryGetMaterialParametres(out E, out Mi, out G, out alfatherm, out alfaT, out modification);


                        int counter = 0;

                        for (int iu = 0; iu < layerCount; iu++)
                        {


                            // pnLocCount is not reset for each layer, so a count set by one layer
                            // carries over to later layers that set none.
                            if (nonLinMemb == false)
                            {
                                if (surface_Laminated.layers[iu].integration_points != null)
                                    pnLocCount = (int)surface_Laminated.layers[iu].integration_points;
                            }


                            pnMCounts.Add(pnLocCount);
                            // A layer without its own quadrature type uses
                            // surface_quadrature_type. The list for all layers is kept here, while
                            // quadratureTypes2 holds only the active ones and is what the laminate
                            // routine receives.
                            quadratureTypes1.Add((surface_Laminated.layers[iu].quadrature_type ?? (quadrature_type)surface_quadrature_type).GetHashCode());

                            // Layer angles are stored in radians and converted to degrees here.
                            direction_angles[iu] = (surface_Laminated.layers[iu].direction_angle * 180 / Math.PI);


                            var ttt_ = surface_Laminated.layers[iu].thickness;
                            double low__ = surface_Laminated.layers[iu].z_location - ((ttt_) / 2);

                            for (int ic = 0; ic < pnLocCount; ic++)
                            {
                                // Spreads the points evenly from the bottom face to the top face,
                                // both included. For example, z_location 0.01, thickness 0.02 and
                                // 3 points give z = 0, 0.01 and 0.02.
                                var z_pos = low__ + (((ttt_) / (pnLocCount - 1)) * ic);
                                zIntPoints.Add(z_pos);

                            }


                            double low_r = surface_Laminated.layers[iu].z_location - surface_Laminated.layers[iu].thickness / 2;
                            double high_r = surface_Laminated.layers[iu].z_location + surface_Laminated.layers[iu].thickness / 2;

                            // The extremes start at 0, so the range always contains the reference
                            // plane. The _r pair spans all layers, while z_min and z_max below
                            // span only active layers.
                            z_min_r = low_r < z_min_r ? low_r : z_min_r;
                            z_max_r = high_r > z_max_r ? high_r : z_max_r;


                            // The property arrays and the thermal sum take only active layers.
                            // Deactivated layers still have their points and bounds recorded
                            // above.
                            if (!layerDeact[iu])
                            {

                                surface_Laminated.layers[iu].physical_properties.GetMaterial(materials).TryGetMaterialParametres(out E, out Mi, out G, out alfatherm, out alfaT, out modification);
                                // Each layer's thermal coefficient is weighted by its thickness,
                                // so the division further down gives a thickness-weighted mean.
                                iAlfas.Add(alfatherm[0] * surface_Laminated.layers[iu].thickness);
                                iNLayer.Add(pnLocCount);

                                quadratureTypes2.Add((surface_Laminated.layers[iu].quadrature_type ?? (quadrature_type)surface_quadrature_type).GetHashCode());

                                z_min = low_r < z_min ? low_r : z_min;
                                z_max = high_r > z_max ? high_r : z_max;



                                thicknesses_lam[counter] = surface_Laminated.layers[iu].thickness;
                                z_locations[counter] = surface_Laminated.layers[iu].z_location;
                                direction_angles_lam[counter] = (surface_Laminated.layers[iu].direction_angle * 180 / Math.PI);

                                // When the material returns no lambda, this layer's slots in cl
                                // and ct remain zero.
                                surface_Laminated.layers[iu].physical_properties.GetMaterial(materials).TryGetMaterialParametresLaminate(out double[] lambda, out double[] ksi, out StructureModification.SurfaceModification mod);
                                if (lambda != null)
                                {
                                    // Component-major layout: component k of active layer c goes
                                    // to cl[c + k * n], where n is the active count. lambda
                                    // entries are placed in the order 0, 3, 5, 1, 2, 4. For
                                    // example, with n = 2, lambda[3] of the second active layer
                                    // lands in cl[1 + 2] = cl[3].
                                    cl[counter] = lambda[0];
                                    cl[counter + layerCountActive] = lambda[3];
                                    cl[counter + (2 * layerCountActive)] = lambda[5];

                                    cl[counter + (3 * layerCountActive)] = lambda[1];
                                    cl[counter + (4 * layerCountActive)] = lambda[2];
                                    cl[counter + (5 * layerCountActive)] = lambda[4];

                                    // ct follows the same blocked layout with its three ksi values
                                    // taken in their own order.
                                    ct[counter] = ksi[0];
                                    ct[counter + (1 * layerCountActive)] = ksi[1];
                                    ct[counter + (2 * layerCountActive)] = ksi[2];
                                }

                                counter = counter + 1;

                            }
                        }

                        int ielem_id = 0; // mohlo by se pouzit na vypocet korigovane prile

                        // Example: coefficients 1e-5 over 0.01 and 2e-5 over 0.03 give (1e-7 +
                        // 6e-7) / 0.04 = 1.75e-5. With no active layers this is 0/0, which yields
                        // NaN.
                        sf.AlfaT = iAlfas.Sum() / thicknesses_lam.Sum();


                        int icalclam = 1; // smyk jakoby tady nebyl

                        // A zero length_beam is passed when the section does not ask for automatic
                        // shear stiffness.
                        if (!surface_Laminated.automatic_shear_stiffness)
                        {
                            length_beam = 0;
                        }

                        // temp holds the integrated laminate terms. The assignments below show its
                        // layout: 0–5 and 11–13 go to the DB terms, 6–9, 14 and 15 go to the DS
                        // terms, and 16–21 go to the z coupling terms.
                        double[] temp = SolverMc.FemPnLin.Laminate_C_total_orto(icalclam, 1, length_beam, layerCountActive,
                                            thicknesses_lam, z_locations, cl, ct, direction_angles_lam, ielem_id, out var wlt);

                        double[] sigma;
                        double[] pointsOut;
                        // On success, sigma holds 22 values for each integration point of the
                        // active layers, in layer order, and pointsOut holds the z of each point.
                        // A false return aborts with an exception.
                        if (!SolverMc.FemPnLin.LaminateSigmaUnit_IP(elem_id, layerCountActive, iNLayer.Sum(), quadratureTypes2.ToArray(), iNLayer.ToArray(),
                                                                    thicknesses_lam, z_locations, cl, ct, temp, direction_angles_lam, icalclam, ielem_id,
                                                                    out pointsOut, out sigma))
                        {
                            throw new Exception("Any problem with unit sigma laminate.");
                        }
                        double[] sigmaPostprod = sigma;
                        double[] points = pointsOut;

                        // The routine only saw active layers, so its output is expanded to cover
                        // all layers. Example: 3 layers of 3 points each, with the middle layer
                        // deactivated, turn 6 × 22 = 132 values into 9 × 22 = 198, and entries 66
                        // to 131 stay zero.
                        if (layerDeact.Any(x => x))
                        {
                            int no_points = 22;
                            sigmaPostprod = new double[pnMCounts.Sum() * no_points];
                            points = new double[pnMCounts.Sum()];

                            int sigi1 = 0;
                            int sigi2 = 0;
                            int z1 = 0;
                            int z2 = 0;


                            for (int jj = 0; jj < layerCount; jj++)
                            {
                                if (!layerDeact[jj])
                                {
                                    for (int kk = 0; kk < pnMCounts[jj]; kk++)
                                    {
                                        for (int qq = 0; qq < no_points; qq++)
                                        {

                                            // Active layers copy their blocks in order, so sigi1
                                            // advances only through the compact source while sigi2
                                            // runs through the full target.
                                            sigmaPostprod[sigi2] = sigma[sigi1];

                                            sigi1++;
                                            sigi2++;

                                        }

                                        points[z2] = pointsOut[z1];
                                        z1++;
                                        z2++;
                                    }
                                }
                                else
                                {
                                    for (int kk = 0; kk < pnMCounts[jj]; kk++)
                                    {

                                        // A deactivated layer takes its z positions from
                                        // zIntPoints at the same overall index and leaves its
                                        // stress block as zeros by skipping sigi2 forward.
                                        points[z2] = zIntPoints[z2];
                                        z2++;

                                    }
                                    sigi2 += no_points * pnMCounts[jj];
                                }

                            }
                        }


                        // The unit stresses come from temp before the modification factors below
                        // are applied. nonLinMemb.GetHashCode() passes 1 for true and 0 for false.
                        lam_unit = new LaminateUnit(0, nonLinMemb.GetHashCode(), layerCount, pnMCounts, points.ToArray(), direction_angles, sigmaPostprod);

                        // Each factor scales the temp slot that is later copied to the term of the
                        // same name; for example k45 scales temp[13], which becomes DB45. Because
                        // the factors are applied here, the laminated section is excluded from
                        // Modify further down.
                        if (modification != null)
                        {
                            if (sf != null)
                            {
                                temp[0] *= modification.k11;
                                temp[1] *= modification.k22;
                                temp[2] *= modification.k33;
                                temp[3] *= modification.k44;
                                temp[4] *= modification.k55;
                                temp[5] *= modification.k12;
                                temp[11] *= modification.k13;
                                temp[12] *= modification.k23;
                                temp[13] *= modification.k45;
                                temp[6] *= modification.k66;
                                temp[7] *= modification.k77;
                                temp[8] *= modification.k88;
                                temp[9] *= modification.k67;
                                temp[14] *= modification.k68;
                                temp[15] *= modification.k78;
                                temp[16] *= modification.k16;
                                temp[17] *= modification.k27;
                                temp[18] *= modification.k38;
                                temp[19] *= modification.k17;
                                temp[20] *= modification.k18;
                                temp[21] *= modification.k28;
                                // sf.E and sf.G are scaled as well, by the first bending and the
                                // first shear-type factor.
                                sf.E *= modification.k11;
                                sf.G *= modification.k44;
                            }

                        }

                        sf.DB11 = temp[0];
                        sf.DB22 = temp[1];
                        sf.DB33 = temp[2];
                        sf.DB44 = temp[3];
                        sf.DB55 = temp[4];
                        sf.DB12 = temp[5];
                        sf.DB13 = temp[11];
                        sf.DB23 = temp[12];
                        sf.DB45 = temp[13];

                        sf.DS11 = temp[6];
                        sf.DS22 = temp[7];
                        sf.DS33 = temp[8];
                        sf.DS12 = temp[9];
                        sf.DS13 = temp[14];
                        sf.DS23 = temp[15];

                        sf.z11 = temp[16];
                        sf.z22 = temp[17];
                        sf.z33 = temp[18];
                        sf.z12 = temp[19];
                        sf.z13 = temp[20];
                        sf.z23 = temp[21];
                        // H_ecc spans every layer, and H spans only the active ones; both include
                        // z = 0. For example, a single active layer from 0.01 to 0.03 gives H = 0
                        // + 0.03 = 0.03.
                        sf.H_ecc = Math.Abs(z_min_r) + Math.Abs(z_max_r);
                        sf.H = Math.Abs(z_min) + Math.Abs(z_max);


                        // The full matrix built from the DB, DS and z terms must be positive
                        // definite. Otherwise the element fails with error code 10400, and its
                        // element id is passed in both id lists of the error.
                        if (!SolverMc.Functions.IsPositiveDefinite(CreateFullMatrixFromStiffness(sf), true))
                        {
                            int errorCode = 10400;
                            string errorMessage = "Stiffness matrix is not positive definite! \n" + 
                                                  " 2D member FE No. " + elem_id.ToString() + "\".";
                            SolverTaskError ste =
                                new SolverTaskError(Guid.Empty, errorCode,
                                new List<int>(1) { elem_id}, errorMessage,
                                null, null,
                                new int[] { elem_id });
                            throw new BaseException(errorCode, ste, errorMessage);
                        }

                        #endregion predpripravy laminatu
                    }
                    else if (section is SurfaceSection_matrix surface_Matrix)
                    {
                        // Setting _section_matrix keeps matrix and rigid sections out of the
                        // NONSTIFF 7/8 tagging below.
                        _section_matrix = true;

                        id = surface_Matrix.id;
                        sf.AlfaT = alfatherm[0];
                        // The 21 matrix entries form three packed blocks: 0–8 for DB (11, 12, 13,
                        // 22, 23, 33, 44, 45, 55), 9–14 for DS and 15–20 for z (both 11, 12, 13,
                        // 22, 23, 33).
                        sf.DB11 = surface_Matrix.matrix[0];
                        sf.DB22 = surface_Matrix.matrix[3];
                        sf.DB33 = surface_Matrix.matrix[5];
                        sf.DB44 = surface_Matrix.matrix[6];
                        sf.DB55 = surface_Matrix.matrix[8];
                        sf.DB12 = surface_Matrix.matrix[1];
                        sf.DB13 = surface_Matrix.matrix[2];
                        sf.DB23 = surface_Matrix.matrix[4];
                        sf.DB45 = surface_Matrix.matrix[7];

                        sf.DS11 = surface_Matrix.matrix[9];
                        sf.DS22 = surface_Matrix.matrix[12];
                        sf.DS33 = surface_Matrix.matrix[14];
                        sf.DS12 = surface_Matrix.matrix[10];
                        sf.DS13 = surface_Matrix.matrix[11];
                        sf.DS23 = surface_Matrix.matrix[13];

                        sf.z11 = surface_Matrix.matrix[15];
                        sf.z22 = surface_Matrix.matrix[18];
                        sf.z33 = surface_Matrix.matrix[20];
                        sf.z12 = surface_Matrix.matrix[16];
                        sf.z13 = surface_Matrix.matrix[17];
                        sf.z23 = surface_Matrix.matrix[19];
                        // The axis rotation is converted from radians to degrees. The given
                        // self_thickness serves as both H and H_ecc.
                        sf.Alfa12 = surface_Matrix.rotation_z_axis / Math.PI * 180.0;
                        sf.H = surface_Matrix.self_thickness;
                        sf.H_ecc = surface_Matrix.self_thickness;
                        sf.AlfaT = alfatherm[0];

                        sf.physical_properties.Add((1, surface_Matrix.physical_properties));
                    }
                    else if (section is SurfaceSection_rigid surface_Rigid)
                    {
                        // A rigid section gets fixed large stiffness terms, zero thickness and no
                        // physical properties. Its AlfaT is the material's coefficient, or 0 when
                        // the material is null.
                        _section_matrix = true;

                        id = surface_Rigid.id;
                        sf.DB11 = 10e9;
                        sf.DB22 = 10e9;
                        sf.DB33 = 5e9;
                        sf.DB44 = 50e9;
                        sf.DB55 = 50e9;
                        sf.DS11 = 100e9;
                        sf.DS22 = 100e9;
                        sf.DS33 = 50e9;
                        sf.H = 0;
                        sf.AlfaT = alfatherm[0];
                    }
                    else if (section is SurfaceSection_uniform surface_Uniform)
                    {

                        id = surface_Uniform.id;
                        sf.AlfaT = alfatherm[0];
                        // Uses E, G and Mi from the material call above. These stay 0 when the
                        // material is null.
                        sf.CalcStiffness2D(surface_Uniform.thickness, E, G, Mi, mOrto, elem_id);

                        sf.physical_properties.Add((1, surface_Uniform.physical_properties));
                    }
                    else if (section is SurfaceSection_variable surface_Variable)
                    {

                        id = surface_Variable.id;
                        sf.AlfaT = alfatherm[0];
                        // Only the first entry of the thickness array is used for the stiffness.
                        sf.CalcStiffness2D(surface_Variable.thickness[0], E, G, Mi, mOrto, elem_id);

                        sf.physical_properties.Add((1, surface_Variable.physical_properties));
                    }
                    else
                    {
                        throw new Exception("Unknown surface section \"" + section.GetType().ToString() + "\".");
                    }

                    // NCSS_s always takes the section id, while NCSS is set only when a nonlinear
                    // code is assigned below.
                    sf.NCSS_s = section.id;

                    if (material != null && !_section_matrix && !(material is Material_orthotropic_linear_elastic_surface_stiffness_matrix) && !(material is Material_orthotropic_linear_elastic_solid_stiffness_matrix) && !(material is Material_orthotropic_linear_elastic_stiffness_matrix_layer) && !(material is Material_isotropic_linear_elastic_stiffness_matrix))
                    {
                        if (material.XFemDiscontinuity)
                        {
                            sf.NCSS = id;
                            sf.NONSTIFF = 8;
                        }

                        // !nonLinMemb is true only for a laminated section in which some layer
                        // material is FemPnLin nonlinear. Code 7 is assigned after 8, so 7 wins
                        // when both apply.
                        if (material.IsFempnlinNonlinear() | phase_section || !nonLinMemb || section.IsFemPnLinSection(materials))
                        {
                            sf.NCSS = id;
                            sf.NONSTIFF = 7;
                        }
                    }


                    // Applies the modification only to sections that are not laminated, since
                    // laminated sections had their factors applied directly to temp.
                    if ((modification != null) && (sf != null) && !(section is SurfaceSection_laminated))
                    {
                        sf.Modify(modification);
                    }

                    // A nonzero nonlinearity overrides any code chosen above, as in the first
                    // overload.
                    if (nonlinearity != 0)
                    {
                        sf.NONSTIFF = Math.Abs((int)nonlinearity);
                    }

                    return sf;
                }

                /// <summary>
                /// Constructor for reading strU
                /// </summary>
                /// <param name="model_type"></param>
                /// <param name="array"></param>
                public Stiffness(model_type model_type, byte[] array, int start_index)
                {
                    // Reads fields in a fixed order with BitConverter, using the platform byte
                    // order, starting at start_index. The advanced index is not returned, so a
                    // caller reading consecutive records must step by the block sizes given for
                    // each case. A buffer too short for the chosen layout makes BitConverter
                    // throw.
                    switch (model_type)
                    {
                        case model_type.PLATE:
                            // Every layout starts with four 32-bit integers: NONSTIFF, NCSS and
                            // two reserve slots. The second reserve value overwrites the first.
                            this.NONSTIFF = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.NCSS = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;

                            // The PLATE block holds 19 doubles after the integers, so a record is
                            // 16 + 152 = 168 bytes; it has no DS or z terms.
                            this.H = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB11 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB22 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB33 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB44 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB55 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB13 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB23 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB45 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Alfa12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.E = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Mi = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.G = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.AlfaT = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.T = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            break;
                        case model_type.WALL_XY:
                            this.NONSTIFF = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.NCSS = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;

                            // The WALL_XY block holds 17 doubles, including the two wall stresses,
                            // so a record is 16 + 136 = 152 bytes; it has no DB or z terms.
                            this.H = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS11 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS22 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS33 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS13 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS23 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Alfa12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.E = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Mi = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.G = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.AlfaT = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.T = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.wall_sigma_1 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.wall_sigma_2 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            break;
                        case model_type.SHELL:
                        case model_type.WARPING:

                            this.NONSTIFF = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.NCSS = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;

                            // SHELL and WARPING share one layout of 32 doubles with all DB, DS and
                            // z terms, so a record is 16 + 256 = 272 bytes.
                            this.H = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB11 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB22 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB33 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB44 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB55 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB13 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB23 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DB45 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS11 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS22 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS33 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS13 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS23 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.z11 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.z22 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.z33 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.z12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.z13 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.z23 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Alfa12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.E = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Mi = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.G = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.AlfaT = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.T = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            break;
                        case model_type.MEMBRANE:
                            this.NONSTIFF = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.NCSS = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;
                            this.reserve_int = BitConverter.ToInt32(array, start_index); start_index += 4;

                            // The MEMBRANE block holds 14 doubles with only the DS terms, so a
                            // record is 16 + 112 = 128 bytes.
                            this.H = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS11 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS22 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS33 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS13 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.DS23 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Alfa12 = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.E = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.Mi = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.G = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.AlfaT = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.T = BitConverter.ToDouble(array, start_index); start_index += 8;
                            this.reserve_double = BitConverter.ToDouble(array, start_index); start_index += 8;
                            break;

                        default:
                            // Any other model type throws, and the object is left without any of
                            // its values set.
                            throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                    }
                    // NCSS_s mirrors the NCSS value just read, because the buffer does not store
                    // the section id separately.
                    NCSS_s = NCSS;

                }
                #endregion metody
            }
        }
    }
}
