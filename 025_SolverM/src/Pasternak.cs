/*
 * Drives a Pasternak soil step. It reads the ISB data, gets the boundary turn angles from FileSP,
 * and computes per-element C1 and C2x. When the values differ from the previous step's by more
 * than 2%, it rewrites the PXDS and SUPX inputs. The FileSP0 passed by reference carries the
 * previous results from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection.Emit;
using System.Security;
using SolverM;
using SolverMc;
using static SolverM.FilPXDS.Elements_2D;

namespace SolverM
{
    public class Pasternak
    {
        public FileISB fileISB { get; private set; }
        public System.Collections.Generic.List<(int node_id, double angle)> node_angle { get; private set; }
        public System.Collections.Generic.Dictionary<int, double> height_deformation { get; private set; }
        public FileSP0 fileSP0_compare { get; private set; }

        /// <summary>
        /// Reads ISB, gets node angles from the mesh edge data and runs PasternakCall once with
        /// iteration 0. It passes null heights, so every layer is kept, and a null previous result,
        /// so the files are always rewritten.
        /// </summary>
        public static bool TryReadData(string working_folder, string name, SoilinData.Data data, out Pasternak data_pasternak)
        {
            data_pasternak = new Pasternak();
            // Reads and save ISB //VYCHAZI ZE V CELE PODOBLASTI JEDNA IZOLINIE
            FileISB.TryRead(Path.Combine(working_folder, name + ".ISB" + data.ext), out var isb);
            // Creates information about vectors anmd directions for add pasternak. data (Pasternak, SudsoilIn, Soilliners)
            SolverM.FileSP.PreperNodeDataPasternak(data.mesh, data.margin_elem, out var positive_angle_is_inner, out var node_angle);
            // Define height
            System.Collections.Generic.Dictionary<int, double> deformation_height = SolverM.FileSP.deformation_height(8, data.list_macro_2d);
            data_pasternak.fileISB = isb;
            data_pasternak.node_angle = node_angle;
            #region Setting up data to pasternak
            FileSP0 fileSp0 = null;
            PasternakCall(working_folder,
                                                  name,
                                                  data.ext,
                                                  0,
                                                  data.mesh,
                                                  isb,
                                                  data.supx,
                                                  data.margin_elem,
                                                  node_angle,
                                                  null,
                                                  ref fileSp0,
                                                  out bool t);
            #endregion

            // Reports true when the ISB data and the angle list were both set.
            return data_pasternak.fileISB != null && data_pasternak.node_angle != null && deformation_height != null;
        }

        public static bool PasternakCall(string WorkingFolder, string name, string ext, int iter, VelkaData.Mesh mesh, FileISB fileISB, FileSUPX filesupxx, System.Collections.Generic.Dictionary<int, (System.Collections.Generic.List<FileSP.Dataa> line, int Macro)> margin_elem,
                                         System.Collections.Generic.List<(int node_id, double angle)> node_angle, 
                                         System.Collections.Generic.Dictionary<int, double> height_deformation, ref FileSP0 fileSPcompare, out bool end_calc)
        {
            bool ret = false;
            #region data
            // Works on a deep copy, so the caller's SUPX object stays as it was.
            var filesupx = VelkaData.DeepClone<FileSUPX>(filesupxx);
            // XML name
            string file_name_PXDS = name + ".PXDS" + ext;
            string file_name_SUPX = name + ".SUPX" + ext;
            string name_file_add = "pasternak_origin";
            #endregion

            end_calc = false;

            var input = new SolverMc.FilesMy(WorkingFolder);
            var fileSP0 = FileSP.CalculatePasternakC(fileISB, height_deformation);
            #region porovnani pro jukoby
            // Jestli se C1 nezmenilo o maximalne [m]% tak fileSP0 se nemeni
            if (fileSPcompare != null)
            {
                // Counts as converged unless some element's C1 or C2x lies outside the open ±2%
                // band of the previous value; a previous C1 of 100 accepts only values strictly
                // between 98 and 102. Elements are matched by position in Values order.
                end_calc = true;
                int count = fileSP0.elem_stiffness_soil.Count;
                for (int o = 0; o < count; o++)
                {
                    var fileSP0_list = fileSP0.elem_stiffness_soil.Values.ToList();
                    var file_sp0compare_list = fileSPcompare.elem_stiffness_soil.Values.ToList();
                    double maximal_error = 0.02;
                    if (
                         fileSP0_list[o].C1 < (1 + maximal_error) * file_sp0compare_list[o].C1 &&
                         fileSP0_list[o].C1 > (1 - maximal_error) * file_sp0compare_list[o].C1 &&
                         fileSP0_list[o].C2x < (1 + maximal_error) * file_sp0compare_list[o].C2x &&
                         fileSP0_list[o].C2x > (1 - maximal_error) * file_sp0compare_list[o].C2x
                        )
                    { }
                    else
                    {
                         end_calc = false; // v celkove intarvalu alespon + - maximal_error se zmenily hodnoty tak by se mel updatovat
                         break;
                    }
                }
            }

            #endregion
            if (!end_calc)
            {
                // Replaces the caller's comparison data, so the next call measures change against
                // this step's results.
                fileSPcompare = fileSP0;

                // Modify PXDS
                FilPXDS.TryModifySubsoilPasternak(WorkingFolder, file_name_PXDS, name_file_add, fileSP0, input, 5);
                // Modify SUPX
                FileSUPX.TryAddPasternakSupports(ref filesupx, mesh, fileSP0, margin_elem, node_angle);
                FileSUPX.TryWrite(filesupx, WorkingFolder, file_name_SUPX, name_file_add, input, 5);
            }
            else
            {
                // ret is true only when the values did not move beyond the tolerance.
                ret = true;
            }

            // From iteration 5 on, end_calc is forced true, which caps the number of steps; ret
            // still reports only whether the values settled, and any files were already written
            // above.
            if(iter > 4)
            {
                end_calc = true;
            }

            return ret;
        }
    }
}
