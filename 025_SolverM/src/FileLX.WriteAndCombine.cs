/*
 * Serializes a load model (FileLX) to its binary layout and builds combined load files as weighted
 * sums of existing ones. TryWrite reserves header space at the start of a memory stream and writes
 * the load sections for the model's load type. Each section records its location in header_array.
 * It then appends the strain/temperature coefficient info block and finally writes the filled
 * header at offset zero. The combine overloads resolve input file names, read each file, scale
 * every load category by its factor into one result, merge and apply the coefficients, and hand
 * the result to TryWrite. The rest are helpers: reading the info block back, transferring
 * displacements along a rigid offset, a byte-array comparer, and LXFunction routines for
 * surface-load selection, varying-load interpolation and polygon area.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolverMc;
using static SolverM.VelkaData;
using System.Security.Cryptography;
using SolverMi;
using static SolverMc.Functions;
using static SolverM.FilPXDS;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.Security.Policy;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FileLX
    {
        #region Public_Memebers

        #region Load_type_function   

        /// <summary>
        /// Serializes lx into a memory buffer, then either adds it to the given FilesMy container
        /// or writes it out at once through a fresh container. Returns false only when lx is null;
        /// once writing starts the result is true. Errors inside the write calls are not caught
        /// here and propagate to the caller.
        /// </summary>
        public static bool TryWrite(FileLX lx, string file_name, int set_manager, FilesMy input)
        {
            bool succ = false;

            if (lx != null)
            {


                string file = file_name;
                succ = true;
                // A debug backup of any existing target file is attempted before the new content
                // is produced; the "99999" marker is passed through unchanged.
                CommonFunctions.TryFileBackupInDebugString(file, set_manager, "99999");

                using (MemoryStream ms=new MemoryStream())
                {
                    using (BinaryWriter bw=new BinaryWriter(ms))
                    {
                        // Skips past the header area, four bytes per header_array entry, so the
                        // load sections start right after it. The header itself can only be
                        // written at the end, because each Write* call below stores its table
                        // position and count into header_array through the ref argument.
                        bw.Seek(lx.header_array.Length * 4, SeekOrigin.Begin);



                        // Only the two known load types write data sections. Any other type skips
                        // straight to the info block and header, so the file then holds just
                        // those.
                        switch (lx.type_load)
                        {
                            // Each call gets a TAB/POC pair of header indices, which are the enum
                            // values converted through GetHashCode, and fills those two header
                            // slots for its section.
                            case load_type.StaticalLoad:
                                NodalLoad.WriteNodalLoad(bw, ref lx.header_array, Header.e_ix.ZX_0S_TAB.GetHashCode(), Header.e_ix.ZX_0S_POC.GetHashCode(), lx.nodal_load_force, false, lx.model_type);
                                // Eccentric nodal loads also need the dimension count already
                                // stored in the ZX_NDIM header slot.
                                NodalLoad.WriteNodalEccLoad(bw, ref lx.header_array, Header.e_ix.ZX_0S_EXC_TAB.GetHashCode(), Header.e_ix.ZX_0S_EXC_POC.GetHashCode(), lx.nodal_load_force_ecc, false, lx.model_type, lx.header_array[Header.e_ix.ZX_NDIM.GetHashCode()]);
                                NodalLoad.WriteNodalLoadDeformation(bw, ref lx.header_array, Header.e_ix.ZX_0D_TAB.GetHashCode(), Header.e_ix.ZX_0D_POC.GetHashCode(), lx.nodal_load_deformation, lx.model_type);
                                // Plain and eccentric member loads receive the strain/temperature
                                // coefficient map and an extra header index. Imperfections pass 0
                                // and null for these.
                                MemberLoad.WriteMemberLoad(bw, ref lx.header_array, Header.e_ix.ZX_1_TAB.GetHashCode(), Header.e_ix.ZX_1_POC.GetHashCode(), Header.e_ix.ZX_1F_SPRUT_TAB.GetHashCode(), lx.member_load, MemberLoad.load_type.MemberLoad, lx.strain_temp_coef);
                                MemberLoad.WriteMemberLoad(bw, ref lx.header_array, Header.e_ix.ZX_1IM_TAB.GetHashCode(), Header.e_ix.ZX_1IM_POC.GetHashCode(), 0, lx.member_imperfection, MemberLoad.load_type.MemberLoadIMP, null);
                                MemberLoad.WriteMemberLoad(bw, ref lx.header_array, Header.e_ix.ZX_1EXC_TAB.GetHashCode(), Header.e_ix.ZX_1EXC_POC.GetHashCode(), Header.e_ix.ZX_1FEXC_SPRUT_TAB.GetHashCode(), lx.member_load_ecc, MemberLoad.load_type.MemberLoadECC, lx.strain_temp_coef);
                                // Local surface loads size their value arrays with no projection.
                                // The global and projected variants use projection.Element for
                                // sizing.
                                SurfaceLoad.WriteSurfaceLoad(bw, SurfaceLoad.GetSizeForceAndDeformationArray(lx.model_type, null), ref lx.header_array, Header.e_ix.ZX_2_TAB.GetHashCode(), Header.e_ix.ZX_2_POC.GetHashCode(), lx.surface_load_local);
                                SurfaceLoad.WriteSurfaceLoad(bw, SurfaceLoad.GetSizeForceAndDeformationArray(lx.model_type, projection.Element), ref lx.header_array, Header.e_ix.ZX_2_GSS_TAB.GetHashCode(), Header.e_ix.ZX_2_GSS_POC.GetHashCode(), lx.surface_load_global);
                                SurfaceLoad.WriteSurfaceLoad(bw, SurfaceLoad.GetSizeForceAndDeformationArray(lx.model_type, projection.Element), ref lx.header_array, Header.e_ix.ZX_2_GSS_PRM_TAB.GetHashCode(), Header.e_ix.ZX_2_GSS_PRM_POC.GetHashCode(), lx.surface_load_global_projection);
                                // Nonlinear surface loads and solid loads use fixed size arrays
                                // ({2,2,4} and {3,3}) instead of sizes derived from the model
                                // type.
                                SurfaceLoad.WriteSurfaceNonlinearLoad(bw, new int[] { 2, 2, 4 }, ref lx.header_array, Header.e_ix.ZX_2_MEM_H2O_TAB.GetHashCode(), Header.e_ix.ZX_2_MEM_H2O_POC.GetHashCode(), lx.surface_load_nonlinear);
                                SurfaceLoad.WriteSurfaceLoad(bw, new int[] { 3, 3 }, ref lx.header_array, Header.e_ix.ZX_3_TAB.GetHashCode(), Header.e_ix.ZX_3_POC.GetHashCode(), lx.solid_load);
                                Shrinkage.WriteLoad(bw, ref lx.header_array, Header.e_ix.ZX_1D_SHR_TAB.GetHashCode(), Header.e_ix.ZX_1D_SHR_POC.GetHashCode(), lx.shrinkage_1D);
                                Shrinkage.WriteLoad(bw, ref lx.header_array, Header.e_ix.ZX_2D_SHR_TAB.GetHashCode(), Header.e_ix.ZX_2D_SHR_POC.GetHashCode(), lx.shrinkage_2D);

                                // Push-over data takes a single header index, ZX_AN_REF, rather
                                // than a TAB/POC pair.
                                PushOverLoad.PushOverLoadBase.WritePushOverLoad(bw, ref lx.header_array, Header.e_ix.ZX_AN_REF.GetHashCode(), lx.push_over);

                                break;
                            case load_type.MassLoad:
                                // Mass files reuse several header slots of static files, such as
                                // ZX_0S and ZX_1 through ZX_3. The load type decides which meaning
                                // those slots carry, so one file never holds both static and mass
                                // data.
                                NodalLoad.WriteNodalLoad(bw, ref lx.header_array, Header.e_ix.ZX_0S_TAB.GetHashCode(), Header.e_ix.ZX_0S_POC.GetHashCode(), lx.nodal_load_mass, true, lx.model_type);
                                NodalLoad.WriteNodalLoad(bw, ref lx.header_array, Header.e_ix.CX_0_TAB.GetHashCode(), Header.e_ix.CX_0_POC.GetHashCode(), lx.nodal_load_damper, true, lx.model_type);

                                MassLoad.LoadMassBase.WriteMass(bw, ref lx.header_array, Header.e_ix.ZX_1_TAB.GetHashCode(), Header.e_ix.ZX_1_POC.GetHashCode(), lx.member_mass);
                                MassLoad.LoadMassCompoment.WriteMass(bw, ref lx.header_array, Header.e_ix.ZX_1L_TAB.GetHashCode(), Header.e_ix.ZX_0HEAT_POC.GetHashCode(), lx.member_mass_component);
                                MassLoad.LoadMassBase.WriteMass(bw, ref lx.header_array, Header.e_ix.CX_1_TAB.GetHashCode(), Header.e_ix.CX_1_POC.GetHashCode(), lx.member_damper);

                                MassLoad.LoadMassBase.WriteMass(bw, ref lx.header_array, Header.e_ix.ZX_2_TAB.GetHashCode(), Header.e_ix.ZX_2_POC.GetHashCode(), lx.surface_mass);
                                MassLoad.LoadMassCompoment.WriteMass(bw, ref lx.header_array, Header.e_ix.ZX_2L_TAB.GetHashCode(), Header.e_ix.ZX_2L_POC.GetHashCode(), lx.surface_mass_component);
                                MassLoad.LoadMassBase.WriteMass(bw, ref lx.header_array, Header.e_ix.CX_2_TAB.GetHashCode(), Header.e_ix.CX_2_POC.GetHashCode(), lx.surface_damper);

                                MassLoad.LoadMassBase.WriteMass(bw, ref lx.header_array, Header.e_ix.ZX_3_TAB.GetHashCode(), Header.e_ix.ZX_3_POC.GetHashCode(), lx.solid_mass);
                                MassLoad.LoadMassCompoment.WriteMass(bw, ref lx.header_array, Header.e_ix.ZX_3L_TAB.GetHashCode(), Header.e_ix.ZX_0HEAT_FL_POC.GetHashCode(), lx.solid_mass_component);
                                MassLoad.LoadMassBase.WriteMass(bw, ref lx.header_array, Header.e_ix.CX_3_TAB.GetHashCode(), Header.e_ix.CX_3_POC.GetHashCode(), lx.solid_damper);

                                break;
                            default:
                                break;
                        }


                        // The info block must be written before the header, because it stores its
                        // own start offset into header_array[17].
                        lx.WriteLoadInfoBlock(bw);


                        // Rewinds to offset zero and overwrites the reserved area with the now
                        // complete header.
                        bw.Seek(0, SeekOrigin.Begin);
                        Functions.Write(bw, lx.header_array);


                        // Flushes so that ms.ToArray below sees every byte the writer has
                        // produced.
                        bw.Flush();

                        // With a container supplied, the bytes are only queued and the caller
                        // decides when files hit disk. Without one, a temporary container is
                        // created just to write this one file immediately.
                        if (input != null)
                        {
                            input.AddFile(new FilesMy.File(file, ms.ToArray()));

                        }
                        else
                        {
                            FilesMy input_2 = new FilesMy(String.Empty);
                            input_2.AddFile(new FilesMy.File(file, ms.ToArray()));
                            input_2.WriteAllFiles(true);
                        }
                    }
                }
            }



            return succ;
        }

        #region Uniwersal_combine_lx



        /// <summary>
        /// Builds the input list for a combination from analysis results in per-analysis folders.
        /// Each analysisId entry pairs an analysis number with its factor, and femBaseType and
        /// ifolder are read at the same index i. An unknown job type or a missing result file
        /// throws instead of returning false. The output is written to folder/name + ext.
        /// </summary>
        public static bool TryCombinateLxAndWriteResultLx(string folder, string name,  List<(int,double)> analysisId, List<string> ifolder, List<int> femBaseType, MinorTask.TaskInfo taskInfo, FilesMy input, string ext, double? nonlinStabMult =null, bool IignoreMemberDefEcc = false)
        {

            List<string> ifile = new List<string>(analysisId.Count);
            List<double> fact_list = new List<double>(analysisId.Count);

            List<bool> ignoreMemberDefEccList = new List<bool>(analysisId.Count);

            string ofile = Path.Combine(folder, name);


            // Search order for a previous-load file: the LXNF extension first, then LXN, then LX.
            List<string> task_type = new List<string>() { "LXNF", "LXN", "LX" };
            for (int i = 0; i < analysisId.Count; i++)
            {                
                int job_type = femBaseType[i];

                string file_ext;
                // Linear (1) and dynamic (8) jobs read .LX files, while nonlinear (3) and seismic
                // (16) jobs read .LXN.
                switch (job_type)
                {
                    case 1: // linear
                        file_ext = ".LX";
                        break;
                    case 3: // nonlinear
                        file_ext = ".LXN";
                        break;
                    case 8: // dynamic
                        file_ext = ".LX";
                        break;
                    case 16: // seismic resistent
                        file_ext = ".LXN";
                        break;
                    default:
                        throw new Exception("Unsopported type of load calculation.");
                }

                ofile = Path.Combine(ifolder[i], name);
                // File name = folder/name + extension + analysis number formatted with
                // nDigitsFormat. For example, if nDigitsFormat were "000", name "M" and analysis 5
                // with type 1 would give "M.LX005".
                string str = ofile + file_ext + analysisId[i].Item1.ToString(taskInfo.nDigitsFormat);
                if (!File.Exists(str))
                {
                    throw new Exception("Unsopported type of load calculation. Unable to find file " + str);
                }


                ifile.Add(ofile + file_ext + analysisId[i].Item1.ToString(taskInfo.nDigitsFormat));
                // The factor is the analysis factor times nonlinStabMult, or times 1 when that is
                // null. For example, 1.2 × 1.5 gives 1.8.
                fact_list.Add((nonlinStabMult ?? 1) * analysisId[i].Item2);
                ignoreMemberDefEccList.Add(IignoreMemberDefEcc);

                bool oldLoadFound = false;

                // The .PRO file of the same analysis may name an earlier load via its OLDLOAD
                // line. That old load is added as an extra input.
                string führungsfile = Path.Combine(ifolder[i], name + ".PRO" + analysisId[i].Item1.ToString(taskInfo.nDigitsFormat)); ;
                string iLX = null;

                // Any failed parse step (line missing, value missing, no integer part) silently
                // skips the old load.
                if (Functions.TryGetProLine(führungsfile, "OLDLOAD", out var value))
                    if (Functions.TryGetProValue(value , out var value2))
                        if( Functions.TryGetProValueIntegerNumericPart(value2, out var back))
                        {
                            for (int j = 0; j < task_type.Count; j++)
                            {

                                // Candidate name is name + "." + extension + the parsed number.
                                // The first candidate that exists on disk is used.
                                iLX = Path.Combine(ifolder[i], name + "." + task_type[j] + back);

                                if (File.Exists(iLX))
                                {
                                    oldLoadFound = true;
                                    break;
                                }

                            }
                        }

                // The old load is combined with the bare analysis factor, without the
                // nonlinStabMult multiplier applied to the main file.
                if (oldLoadFound)
                {
                    ifile.Add(iLX);
                    fact_list.Add(analysisId[i].Item2);
                    ignoreMemberDefEccList.Add(IignoreMemberDefEcc);
                }





            }
            ofile = Path.Combine(folder, name) + ext;


            // No ignoreStrainTempCoef list is passed, so every input file is read with that flag
            // set to true.
            return TryCombinateLxAndWriteResultLx(ifile, fact_list, ofile, taskInfo.set,input, ignoreMemberDefEccList);

        }

        /// <summary>
        ///  Try Combine LX and write it to the original file 
        /// </summary>
        /// <param name="file_lx_pathI">Files to combine </param>
        /// <param name="lx_factorI"> Factors for combine</param>
        /// <param name="result_file_path">Original file to combine </param>
        /// <returns></returns>
        public static UInt32 TryCombineAndWriteLx(string[] file_lx_pathI, double[] lx_factorI, string result_file_path)
        {
            // Array-based entry point returning 1 on success and 0 on failure. Passing set 0 and a
            // null container makes TryWrite write the result file directly.
            List<string> file_lx_path = file_lx_pathI.ToList();
            List<double> lx_factor = lx_factorI.ToList();

            if (!TryCombinateLxAndWriteResultLx(file_lx_path,lx_factor,result_file_path,0,null))
            {
                return 0;
            }

            return 1;
            

        }

        /// <summary>
        /// Reads every file, scales each load category by its factor and accumulates it into a
        /// fresh FileLX, then writes it to result_file_path. Null lists or an empty or null path
        /// return false without writing. The combination runs only when the file and factor lists
        /// have equal length. The optional lists are indexed in parallel with file_lx_path.
        /// </summary>
        public static bool TryCombinateLxAndWriteResultLx(List<string> file_lx_path, 
            List<double> lx_factor, 
            string result_file_path,
            int set,
            FilesMy input, List<bool> ignoreMemberDefEcc=null, List<bool> ignoreStrainTempCoef=null
            )
        {
            bool succ = false;
            if (file_lx_path != null && lx_factor != null && result_file_path != null && result_file_path != String.Empty)
            {
                int countLX = file_lx_path.Count;
                int countMul = lx_factor.Count;
                FileLX result_lx = new FileLX();

                if (countLX == countMul)
                {
                    List<FileLX> lxles = new List<FileLX>();
                    for (int j = 0; j < countLX; j++)
                    {
                        // A null ignoreStrainTempCoef list, or a list entry other than false,
                        // reads the file with the flag true. Only an explicit false passes false.
                        TryRead(file_lx_path[j], out FileLX lx, ignoreStrainTempCoef?[j]==false? false: true );

                        #region Deleting_Ecc_from_member_Def

                        // For files marked true, eccentric member loads of load_type 1 have their
                        // eccentricity removed through DeleteEcc before they enter the sum.
                        if (ignoreMemberDefEcc?[j] == true)
                        {
                            for (int i = 0; i < lx.member_load_ecc.Count; i++)
                            {
                                if (lx.member_load_ecc[i].load_type == 1)
                                {
                                    lx.member_load_ecc[i].DeleteEcc();
                                }
                            }
                        }

                        #endregion


                        lxles.Add(lx);

                        #region Calc_header

                        // The result header, including model type, dimension, node and element
                        // counts and the other copied fields, comes from the first file only. The
                        // other files contribute loads but no header values.
                        if (j == 0)
                        {
                            result_lx.model_type = ReadData.GetModelTypeByInt(lx.header_array[Header.e_ix.ZX_MODEL.GetHashCode()]);
                            result_lx.header_array[Header.e_ix.ZX_VERZIA.GetHashCode()] = lx.header_array[Header.e_ix.ZX_VERZIA.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_SUBVERZIA.GetHashCode()] = lx.header_array[Header.e_ix.ZX_SUBVERZIA.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_MODEL.GetHashCode()] = lx.header_array[Header.e_ix.ZX_MODEL.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_NDIM.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NDIM.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_JF.GetHashCode()] = lx.header_array[Header.e_ix.ZX_JF.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_NN.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NN.GetHashCode()];

                            result_lx.header_array[Header.e_ix.ZX_NBEAM.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NBEAM.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_NELEM.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NELEM.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_NBRIK.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NBRIK.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_KONT.GetHashCode()] = lx.header_array[Header.e_ix.ZX_KONT.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_KONTB.GetHashCode()] = lx.header_array[Header.e_ix.ZX_KONTB.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_SUP_NREC.GetHashCode()] = lx.header_array[Header.e_ix.ZX_SUP_NREC.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_NGEOM.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NGEOM.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_NPHYS.GetHashCode()] = lx.header_array[Header.e_ix.ZX_NPHYS.GetHashCode()];

                            result_lx.header_array[Header.e_ix.ZX_RAD.GetHashCode()] = lx.header_array[Header.e_ix.ZX_RAD.GetHashCode()];
                            result_lx.header_array[Header.e_ix.ZX_DIMIX.GetHashCode()] = lx.header_array[Header.e_ix.ZX_DIMIX.GetHashCode()];
                        }


                        #endregion
                    }

                    // Second pass, run after every file is read. Each category of file j is
                    // multiplied by lx_factor[j] and added into the matching result collection.
                    // For example, factors 1.35 and 1.5 on nodal forces 10 and 4 at the same node
                    // would give 13.5 + 6 = 19.5.
                    for (int j = 0; j < countLX; j++)
                    {
                        NodalLoad.CombinateNodalLoad(lx_factor[j], lxles[j].nodal_load_force, result_lx.nodal_load_force);
                        NodalLoad.CombinateNodalEccLoad(lx_factor[j], lxles[j].nodal_load_force_ecc, result_lx.nodal_load_force_ecc);                        
                        NodalLoad.CombinateNodalLoad(lx_factor[j], lxles[j].nodal_load_deformation, result_lx.nodal_load_deformation);
                        NodalLoad.CombinateNodalLoad(lx_factor[j], lxles[j].nodal_load_mass, result_lx.nodal_load_mass);
                        NodalLoad.CombinateNodalLoad(lx_factor[j], lxles[j].nodal_load_damper, result_lx.nodal_load_damper);

                        MemberLoad.CombinateMemberLoad(lx_factor[j], lxles[j].member_load, result_lx.member_load);
                        MemberLoad.CombinateMemberLoad(lx_factor[j], lxles[j].member_imperfection, result_lx.member_imperfection);
                        MemberLoad.CombinateMemberLoad(lx_factor[j], lxles[j].member_load_ecc, result_lx.member_load_ecc);
                        MassLoad.LoadMassBase.CombinateMassLoad(lx_factor[j], lxles[j].member_mass, result_lx.member_mass);
                        MassLoad.LoadMassCompoment.CombinateMassLoad(lx_factor[j], lxles[j].member_mass_component, result_lx.member_mass_component);
                        MassLoad.LoadMassBase.CombinateMassLoad(lx_factor[j], lxles[j].member_damper, result_lx.member_damper);

                        SurfaceLoad.CombinateLoad(lx_factor[j], lxles[j].surface_load_local, result_lx.surface_load_local);
                        SurfaceLoad.CombinateLoad(lx_factor[j], lxles[j].surface_load_global, result_lx.surface_load_global);
                        SurfaceLoad.CombinateLoad(lx_factor[j], lxles[j].surface_load_global_projection, result_lx.surface_load_global_projection);
                        SurfaceLoad.CombinateNonlinearLoad(lx_factor[j], lxles[j].surface_load_nonlinear, result_lx.surface_load_nonlinear);
                        MassLoad.LoadMassBase.CombinateMassLoad(lx_factor[j], lxles[j].surface_mass, result_lx.surface_mass);
                        MassLoad.LoadMassCompoment.CombinateMassLoad(lx_factor[j], lxles[j].surface_mass_component, result_lx.surface_mass_component);
                        MassLoad.LoadMassBase.CombinateMassLoad(lx_factor[j], lxles[j].surface_damper, result_lx.surface_damper);

                        SurfaceLoad.CombinateLoad(lx_factor[j], lxles[j].solid_load, result_lx.solid_load);
                        MassLoad.LoadMassBase.CombinateMassLoad(lx_factor[j], lxles[j].solid_mass, result_lx.solid_mass);
                        MassLoad.LoadMassCompoment.CombinateMassLoad(lx_factor[j], lxles[j].solid_mass_component, result_lx.solid_mass_component);
                        MassLoad.LoadMassBase.CombinateMassLoad(lx_factor[j], lxles[j].solid_damper, result_lx.solid_damper);

                        // Push-over data is combined without a factor. The call receives the
                        // source and result headers instead.
                        PushOverLoad.PushOverLoadBase.CombinatePushOverLoad(lxles[j].push_over, result_lx, lxles[j].header_array, result_lx.header_array);


                        // Coefficients are merged per file. On a duplicate member number, the
                        // value from the earliest file is kept.
                        result_lx.MergeStrainTempCoef(lxles[j].strain_temp_coef);
                    }

                    // Coefficients are applied once, after all loads have been summed, so each
                    // load_type 1 member load is scaled exactly once.
                    result_lx.UseStrainTempCoef();
                }

                succ = TryWrite(result_lx, result_file_path,set, input);

            }

            return succ;
        }

        #endregion

        /// <summary>
        /// Reads the complementary info block, puth it on strain_temp_coef=> if found
        /// </summary>
        /// <param name="array">All array</param>
        /// <param name="adress">adress of the record</param>
        public void ReadLoadInfoBlock(byte[] array, int adress)
        {

            // An address of zero or below means the file has no info block, and nothing is read.
            if (adress > 0)
            {
                int FilePosition = adress;
                long blockType = BitConverter.ToInt64(array, FilePosition);
                FilePosition += 8;

                // Only block type 1 is understood; any other type throws.
                if (blockType == 1)
                {
                    long blockLength = BitConverter.ToInt64(array, FilePosition);
                    FilePosition += 8;

                    
                    // The block opens with a descriptor of longs: [0] the type, [1] the descriptor
                    // length, [2] the absolute position of the coefficient container. This matches
                    // what WriteLoadInfoBlock produces.
                    List<long> longBlocks = Functions.ConvertByteToLongList(array, adress,(int)blockLength);


                    // A non-positive container position means there are no coefficients to load.
                    if (longBlocks[2] > 0)
                    {
                        //try to find strain/temp subres..
                        FilePosition = checked((int)longBlocks[2]);
                        //Type of container
                        BitConverter.ToInt32(array, FilePosition);
                        // The container type integer is read but not used; it is skipped.
                        FilePosition += 4;
                        Int32 itemsCount = BitConverter.ToInt32(array, FilePosition);
                        FilePosition += 4;
                        // itemsLength is the byte stride between items. Each item is an int member
                        // number followed by its double coefficient at +4, so the writer's stride
                        // of 12 packs items back to back.
                        Int32 itemsLength = BitConverter.ToInt32(array, FilePosition);
                        FilePosition += 4;
                        for (int i = 0; i < itemsCount; i++)
                        { 
                            Int32 member_number = BitConverter.ToInt32(array, FilePosition);
                            double coeff = BitConverter.ToDouble(array, FilePosition + 4);
                            // Coefficients already present in the map keep their value; the file's
                            // value is ignored for that member.
                            if (!strain_temp_coef.ContainsKey(member_number))
                            {
                                strain_temp_coef.Add(member_number, coeff);
                            }
                            FilePosition += itemsLength;
                        }
                    }
                }
                else
                    throw new Exception("Unsupported version of the LoadFile info block, some old calculation data are not from the compatible versions of the software!");

            }

        }
        /// <summary>
        /// write the complementaty info block (from strain_temp_coef)
        /// </summary>
        /// <param name="bw">BinaryWriter</param>
        public void WriteLoadInfoBlock(BinaryWriter bw)
        {
            // Records where the block starts, so the header can point to it. Nothing is written
            // and the header stays untouched when the map is null or empty.
            long startPos = bw.BaseStream.Position;

            if (strain_temp_coef?.Count > 0)
            {
                List<KeyValuePair<int, double>> strain_temp_coefList = strain_temp_coef.ToList();
                // Descriptor: type 1, length 4, and two slots set to -1. Slot 2 is a placeholder
                // for the container position, which is only known after the descriptor is written.
                long[] dataSize = new long[4];
                dataSize[0] = 1;
                dataSize[1] = dataSize.Length;
                dataSize[2] = -1;
                dataSize[3] = -1;

                
                long startPosTmp = bw.BaseStream.Position;
                Functions.Write(bw, dataSize);
                // The stream position right after the descriptor is where the container begins.
                dataSize[2]= bw.BaseStream.Position;
                //first container is type 1=== Sorted dictionary
                bw.Write((int)1);
                bw.Write((Int32)strain_temp_coefList.Count);
                // Stride written as 4 + 8 = 12 bytes, the size of one int key and one double
                // value.
                bw.Write((Int32)(sizeof(Int32)+sizeof(double)));
                for (int i = 0; i < strain_temp_coefList.Count; i++)
                {
                    bw.Write(strain_temp_coefList[i].Key);
                    bw.Write(strain_temp_coefList[i].Value);
                }

                // Rewrites the descriptor at its start with the real container position in slot 2.
                Functions.WriteToPos(bw, startPosTmp, dataSize);

                // Header slot 17 stores the block start. The checked cast throws OverflowException
                // if the position no longer fits an int.
                header_array[17] = checked((int)startPos);



            }

        }
        /// <summary>
        /// Merging strain toemp coefs other load cases
        /// </summary>
        /// <param name="input_strain_temp_coef"></param>
        public void  MergeStrainTempCoef(SortedDictionary<int,double> input_strain_temp_coef)
        {
            // Adds only member numbers not yet in the map, so on duplicates the first merged value
            // wins.
            foreach (var item in input_strain_temp_coef)
            {
                if (!strain_temp_coef.ContainsKey(item.Key))
                    strain_temp_coef.Add(item.Key, item.Value);
            }
        }


        /// <summary>
        /// Using sain_temp_coef on member load=1.
        /// </summary>
        public void UseStrainTempCoef()
        {
            // Scales every load_type 1 member load, plain or eccentric, by the coefficient of its
            // element number through MultiplyValues. For example, coefficient 0.5 on member 7
            // turns a value of 10 into 5. Members without a coefficient are left unchanged.
            if (strain_temp_coef.Count > 0)
            {
                for (int i = 0; i < member_load.Count; i++)
                {
                    if (member_load[i].load_type==1)
                    {
                        if (strain_temp_coef.TryGetValue(member_load[i].element_number, out double v))
                        {
                            member_load[i].MultiplyValues(v);
                        }
                    }
                }
                for (int i = 0; i < member_load_ecc.Count; i++)
                {
                    if (member_load_ecc[i].load_type == 1)
                    {
                        if (strain_temp_coef.TryGetValue(member_load_ecc[i].element_number, out double v))
                        {
                            member_load_ecc[i].MultiplyValues(v);
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Rotation dislacement on new coordinate axes
        /// </summary>
        /// <param name="V">velocity on point</param>
        /// <param name="xr">Coordinate formulation point of stiffid beam</param>
        /// <param name="xrt">Another point of stiffid beam</param>
        /// <returns></returns>
        internal static double[] qp(double[] V, double[] xr, double[] xrt)
        {
            // Transfers a six-component vector, three translations and three rotations, from point
            // xr to point xrt of a rigid link. Translations become u + θ × x, where x = xrt − xr,
            // and rotations are copied unchanged. For example, V = (0,0,0,0,0,1) with x = (1,0,0)
            // gives xV[1] = 1 and zeros for the other translations.
            double[] xV = new double[6];
            double[] x = new double[3];

            for (int i = 0; i < 3; i++)
            {
                x[i] = xrt[i] - xr[i];
            }

            xV[0] = V[0] + x[2] * V[4] - x[1] * V[5];//UY
            xV[1] = V[1] - x[2] * V[3] + x[0] * V[5];//UX
            xV[2] = V[2] + x[1] * V[3] - x[0] * V[4];//UZ
            xV[3] = V[3];//UFI1
            xV[4] = V[4];//UFI2
            xV[5] = V[5];//UFI3


            return xV;
        }

        /// <summary>
        /// Comparer for Byte arrays used in Dictionaries
        /// </summary>
        public class ByteArrayKeyComparer : IEqualityComparer<byte[]>
        {

            #region IComparer

            /// <summary>
            /// Compares two byte arrays
            /// </summary>
            /// <param name="k1">Byte array to compare</param>
            /// <param name="k2">Byte array to compare</param>
            /// <returns>Returns true if the arrays are equal, else false.</returns>
            public Boolean Equals(byte[] k1, byte[] k2)
            => Functions.CompareTwoArrays(k1, k2);
            #endregion
            /// <summary>
            /// Returne hash Code
            /// </summary>
            /// <param name="obj">hash of</param>
            /// <returns></returns>
            public int GetHashCode(byte[] obj)
            => Functions.GetHashes(obj, 17, 31);

            /// <summary>
            /// Lexicographic byte-by-byte ordering. It is not part of IEqualityComparer and is only
            /// available when called directly. Null sorts before any array. When one array is a
            /// prefix of the other, the shorter one is smaller, so {1,2} before {1,2,0} gives -1.
            /// </summary>
            public int Compare(byte[] x, byte[] y)
            {
                // Null checks
                if (ReferenceEquals(x, y)) return 0;  // handles nulls or same reference
                if (x is null) return -1;
                if (y is null) return 1;


                int n = Math.Min(x.Length, y.Length);
                for (int i = 0; i < n; i++)
                {
                    byte xi = x[i], yi = y[i];
                    // Bytes compare numerically as unsigned values, so 200 is greater than 10.
                    int cmp = Comparer<byte>.Default.Compare(xi, yi);
                    if (cmp != 0)
                        return cmp;
                }

                // All compared elements are equal
                if (x.Length == y.Length) return 0;          // truly equal
                return x.Length < y.Length ? -1 : 1;         // longer array is "greater"
            }
        }


        #endregion

        /// <summary>
        /// LX builder when hasvy to selct - surface, member, nodal laod - by the type
        /// </summary>
        public partial class LXFunction
        {
            /// <summary>
            /// Selct type from laod type, projection type
            /// </summary>
            /// <param name="projection"></param>
            /// <param name="LX"></param>
            /// <returns></returns>
            public static SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_type(projection? projection, FileLX LX)
            {
                // A null projection, or a value other than Element or Projection, selects the
                // local surface-load map. The returned dictionary is the FileLX's own instance,
                // not a copy.
                var tmp = LX.surface_load_local;
                if (projection != null)
                {
                    if (projection == VelkaData.projection.Element)
                    {
                        tmp = LX.surface_load_global;
                    }
                    else if (projection == VelkaData.projection.Projection)
                    {
                        tmp = LX.surface_load_global_projection;
                    }


                }

                return tmp;
            }

            #region Varying_load_function
            /// <summary>
            /// Value of the varing load along axis in gravity konker of surface load
            /// </summary>
            /// <param name="v"></param>
            /// <param name="gravity_center"></param>
            /// <returns></returns>
            public static double ValueOfVaryingLoadInDirectionOnGravityCenter(VaryingLoad_in_direction v, double[] gravity_center)
            {
                // Returns the coefficient at the gravity centre's coordinate along the load
                // direction by linear interpolation between tabulated points. It returns 0 when
                // nothing matches.
                double value = 0;
                double axis = gravity_center[DirectionPozition(v.direction)];


                // The bracket test below expects coordinates in descending order. For example,
                // with coordinates {10, 0}, coefficients {2, 4} and axis 5, the result is 2 +
                // (10−5)·(4−2)/(10−0) = 3.
                if (v.coordinate_dis.First() >= axis || v.coordinate_dis.Last() <= axis)
                {
                    int i = 0; bool center = false;
                    // The loop stops at the first exact match or bracketing pair.
                    while (i < v.coordinate_dis.Length - 1 && center == false)
                    {
                        if (v.coordinate_dis[i] == axis)
                        {
                            value = v.coef[i];
                            center = true;
                        }

                        if (v.coordinate_dis[i] > axis && v.coordinate_dis[i + 1] < axis)
                        {
                            value = v.coef[i] +
                                (v.coordinate_dis[i] - axis)
                                * (v.coef[i + 1] - v.coef[i]) /
                                (v.coordinate_dis[i] - v.coordinate_dis[i + 1]);
                            center = true;
                        }
                        i++;
                    }
                }
                return value;

            }
            /// <summary>
            /// Value of the varing load along perimetr in gravity konker od surface - not tested
            /// </summary>
            /// <param name="v"></param>
            /// <param name="TEZ"></param>
            /// <returns></returns>
            public static double ValueOfVaryingLoadAlongPerimeterOnGravityCenter(VaryingLoad_along_perimeter v, double[] TEZ)
            {
                // Finds the angle of point TEZ around the axis through axisnode1 and axisnode2,
                // measured from start_angle, and interpolates alfa_coeff over the alfa table at
                // that angle. An axis with no z extent (Zrel == 0) returns 0.
                double val = 0.0, pruc = 0.0;
                double[] point1 = v.axisnode1;//coordinates of rotaitn axis point
                double[] point2 = v.axisnode2;// another point
                double alfa_start = v.start_angle;//start rotation


                double Zrel = point2[2] - point1[2];
                double[] TEZ_rel = new double[3];

                if (Zrel != 0)
                {
                    TEZ_rel[2] = TEZ[2];

                    // TEZ_rel is the point on the axis line at TEZ's height, found by moving from
                    // point2 along the line in proportion to the height difference.
                    TEZ_rel[0] = point2[0] - (point2[0] - point1[0]) / Zrel * (point2[2] - TEZ_rel[2]);
                    TEZ_rel[1] = point2[1] - (point2[1] - point1[1]) / Zrel * (point2[2] - TEZ_rel[2]);

                    double VzdusednutiTEZS = Mesh.CalcDistanceTwoPoints(TEZ, TEZ_rel, true, true, false);


                    // Sine and cosine both divide by the same distance, so Atan2 yields the
                    // direction from the axis point to TEZ in the x–y plane.
                    double uhelSin = (TEZ[1] - TEZ_rel[1]) / VzdusednutiTEZS;
                    double uhelCos = (TEZ[0] - TEZ_rel[0]) / VzdusednutiTEZS;

                    double uhel = Math.Atan2(uhelSin, uhelCos) - alfa_start;
                    double PI = Math.PI;
                    // Normalizes the angle into [0, 2π]. For example, −π/2 rounds to zero turns,
                    // so nothing is subtracted, and 2π is then added to give 3π/2.
                    while (uhel > 2 * PI || uhel < 0)
                    {
                        double pi2 = Math.Round((uhel / (2 * PI)), MidpointRounding.ToEven);
                        uhel -= pi2 * 2 * PI;
                        if (uhel < 0) uhel += 2 * PI;
                    }

                    int i = 0; bool center = false;
                    while (i < v.alfa.Length - 1 && center == false)
                    {
                        if (v.alfa[i] == uhel)
                        {
                            val = v.alfa_coeff[i];
                            center = true;
                        }

                        // Here the angle table is ascending. For example, alfa {0, π} with
                        // coefficients {1, 3} at angle π/2 gives 1 + (0−π/2)·(3−1)/(0−π) = 2.
                        if (v.alfa[i] < uhel && v.alfa[i + 1] > uhel)
                        {
                            val = v.alfa_coeff[i] + (v.alfa[i] - uhel) * (v.alfa_coeff[i + 1] - v.alfa_coeff[i]) / (v.alfa[i] - v.alfa[i + 1]);
                            center = true;
                        }
                        i++;
                    }
                }


                return val;
            }
            /// <summary>
            /// Coordianate of variable laod an element 
            /// </summary>
            /// <param name="nodes"></param>
            /// <param name="mesh"></param>
            /// <param name="coordinate_free_load"></param>
            /// <returns></returns>
            public static List<double[]> VariableLoadCoordinateNodes(int [] nodes, Mesh mesh, Dictionary<int, double[]> coordinate_free_load = null)
            {
                // Three sources of coordinates. Without a free-load map, each node's mesh
                // coordinate is used. With a map and nodes, each node is looked up in the map.
                // With a map and no nodes, every map value is returned. Null nodes and a null map
                // give an empty list.
                List<double[]> coordinate = new List<double[]>();
                if (coordinate_free_load == null)
                {
                    if (nodes != null)
                    {
                        for (int j = 0; j < nodes.Length; j++)
                        {
                            coordinate.Add(mesh.GetNodeCoordinate(nodes[j], true));
                        }
                    }

                }
                else if (nodes != null)
                {
                    for (int j = 0; j < nodes.Length; j++)
                    {
                        // Free-load points are keyed by negative ids, so node 3 is looked up as
                        // key −3. A missing key throws with the node id.
                        if (!coordinate_free_load.TryGetValue(-nodes[j], out double[] coord))
                        {
                            throw new Exception("Wrong node id on freeload!!! node id:" + nodes[j]);
                        }
                        coordinate.Add(coord);

                    }
                }
                else
                {
                    coordinate = coordinate_free_load.Values.ToList();
                }
                return coordinate;
            }

            /// <summary>
            /// Reading coordinates on plane 
            /// </summary>
            /// <param name="plane_1"></param>
            /// <param name="plane_2"></param>
            /// <param name="coordinate"></param>
            /// <param name="coordinate_1"></param>
            /// <param name="coordinate_2"></param>
            /// <returns></returns>
            public static bool TryGetCoordinatePlane(int plane_1, int plane_2, List<double[]> coordinate, out double[] coordinate_1, out double[] coordinate_2)
            {
                // Splits the points into two parallel arrays holding components plane_1 and
                // plane_2. It always returns true, and an empty list yields two empty arrays.
                bool succ = true;
                int element_lenghy = coordinate.Count;
                coordinate_1 = new double[element_lenghy];
                coordinate_2 = new double[element_lenghy];
                for (int i = 0; i < element_lenghy; i++)
                {
                    coordinate_1[i] = coordinate[i][plane_1];
                    coordinate_2[i] = coordinate[i][plane_2];

                }

                return succ;
            }

            /// <summary>
            /// Area form coordinate FROM Gauss's area formula (shoelace formula)
            /// </summary>
            /// <param name="coordinate"></param>
            /// <param name="pozice_1"></param>
            /// <param name="pozice_2"></param>
            /// <returns></returns>
            public static double AreaFromPolygonNodes(List<double[]> coordinate, int pozice_1, int pozice_2)
            {
                // Sums (x[i+1]−x[i])·(y[i+1]+y[i]) over consecutive points and halves it. The
                // closing edge counts only if the list ends with its first point repeated. The
                // sign follows orientation: the counterclockwise unit square
                // (0,0),(1,0),(1,1),(0,1),(0,0) gives −2·0.5 = −1.
                double area = 0.0;
                int end = coordinate.Count - 1;
                for (int i = 0; i < end; i++)
                {
                    area += (coordinate[i + 1][pozice_1] - coordinate[i][pozice_1]) * (coordinate[i + 1][pozice_2] + coordinate[i][pozice_2]);
                }
                area *= 0.5;


                return area;
            }

            #endregion




        }







    }
}
