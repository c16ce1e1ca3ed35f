/*
 * Holds the load, mass and damper records for one LX binary file and moves them between the
 * solver's model data and disk. The creation paths build a FileLX, fill its collections and then
 * stamp the 64-int header with FillHeader. They fill through FillData, through nodal-load helpers,
 * or through the displacement branch of an accelerogram. TryRead works the other way: it reads the
 * header from the first 256 bytes and picks a static or mass reading from the file extension. It
 * then fills the same collections from table positions and counts stored in the header. Member
 * loads read back are rescaled by ModifAllMemberLoad, which needs strain_temp_coef to be loaded
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData;

namespace SolverM
{
    /// <summary>
    /// Данные для формирования LX файла
    /// </summary>
    public partial class FileLX
    {
        /// <summary>
        /// Модели расчета
        /// </summary>
        public model_type model_type { get; private set; }
        /// <summary>
        /// Set only in TryRead, from the file extension. It decides whether the shared header
        /// tables are read as forces and deformations or as masses and dampers.
        /// </summary>
        public load_type type_load { get; set; }
        /// <summary>
        /// Has 64 slots, which is the 256 bytes TryRead takes from the start of the file and the
        /// value FillHeader writes into ZX_DIMIX. Slots are addressed by Header.e_ix enum values,
        /// and TryRead replaces the whole array with the one it converts from the file.
        /// </summary>
        public int[] header_array = new int[64];
        /// <summary>
        /// SortedDictionary enumerates in ascending key order, and Tuple compares its first item
        /// and then its second. The accelerogram path adds spring-support forces here.
        /// </summary>
        public SortedDictionary<Tuple<int, int>, double> nodal_load_force { get; private set; } = new SortedDictionary<Tuple<int, int>, double>();
        /// <summary>
        /// Read only in the static branch, and the reader also receives the model dimension NDIM.
        /// </summary>
        public SortedDictionary<Tuple<int, int, int>, (double[] load, double rotation)> nodal_load_force_ecc { get; private set; } = new SortedDictionary<Tuple<int, int, int>, (double[], double)>();
        /// <summary>
        /// Filled by the accelerogram path for rigid supports, by the per-node TryCreate overload,
        /// and by the static branch of TryRead.
        /// </summary>
        public SortedDictionary<Tuple<int, int>, double> nodal_load_deformation { get; private set; } = new SortedDictionary<Tuple<int, int>, double>();
        /// <summary>
        /// Filled only by the mass branch of TryRead, from the same header table that the static
        /// branch reads into nodal_load_force.
        /// </summary>
        public SortedDictionary<Tuple<int, int>, double> nodal_load_mass { get; private set; } = new SortedDictionary<Tuple<int, int>, double>();
        public SortedDictionary<Tuple<int, int>, double> nodal_load_damper { get; private set; } = new SortedDictionary<Tuple<int, int>, double>();
        public List<MemberLoad.MemberLoadBase> member_load { get; private set; } = new List<MemberLoad.MemberLoadBase>();
        /// <summary>
        /// Read with 0 in place of a SPRUT table position and never rescaled by ModifAllMemberLoad.
        /// </summary>
        public List<MemberLoad.MemberLoadBase> member_imperfection { get; private set; } = new List<MemberLoad.MemberLoadBase>();
        public List<MemberLoad.MemberLoadBase> member_load_ecc { get; private set; } = new List<MemberLoad.MemberLoadBase>();
        public SortedDictionary<int, double> member_mass { get; private set; } = new SortedDictionary<int, double>();
        /// <summary>
        /// Holds coefficients by element number, which ModifAllMemberLoad uses as divisors. TryRead
        /// clears them afterwards unless delete_strain_temp_coef is false.
        /// </summary>
        public SortedDictionary<int, double> strain_temp_coef { get; private set; } = new SortedDictionary<int, double>();
        /// <summary>
        /// Keyed by a pair of ints, unlike member_mass, which is keyed by element number alone.
        /// </summary>
        public SortedDictionary<(int, int), MassLoad.LoadMassCompoment> member_mass_component { get; private set; } = new SortedDictionary<(int, int), MassLoad.LoadMassCompoment>();
        public SortedDictionary<int, double> member_damper { get; private set; } = new SortedDictionary<int, double>();
        public SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_load_local { get; private set; } = new SortedDictionary<int, SurfaceLoad.SurfaceLoadBase>();
        public SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_load_global { get; private set; } = new SortedDictionary<int, SurfaceLoad.SurfaceLoadBase>();
        public SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_load_global_projection { get; private set; } = new SortedDictionary<int, SurfaceLoad.SurfaceLoadBase>();
        public SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> surface_load_nonlinear { get; private set; } = new SortedDictionary<int, SurfaceLoad.SurfaceLoadBase>();
        public SortedDictionary<int, double> surface_mass { get; private set; } = new SortedDictionary<int, double>();
        public SortedDictionary<(int, int), MassLoad.LoadMassCompoment> surface_mass_component { get; private set; } = new SortedDictionary<(int, int), MassLoad.LoadMassCompoment>();
        public SortedDictionary<int, double> surface_damper { get; private set; } = new SortedDictionary<int, double>();
        public SortedDictionary<int, SurfaceLoad.SurfaceLoadBase> solid_load { get; private set; } = new SortedDictionary<int, SurfaceLoad.SurfaceLoadBase>();
        public SortedDictionary<int, double> solid_mass { get; private set; } = new SortedDictionary<int, double>();
        public SortedDictionary<(int, int), MassLoad.LoadMassCompoment> solid_mass_component { get; private set; } = new SortedDictionary<(int, int), MassLoad.LoadMassCompoment>();
        public SortedDictionary<int, double> solid_damper { get; private set; } = new SortedDictionary<int, double>();
        /// <summary>
        /// These two are plain Dictionary, not SortedDictionary, so their enumeration order is not
        /// defined.
        /// </summary>
        public Dictionary<(int, int, int), (int lx, Material_initial_strain loadtype)> shrinkage_1D { get; private set; } = new Dictionary<(int, int, int), (int lx, Material_initial_strain loadtype)>();
        public Dictionary<(int, int, int), (int lx, Material_initial_strain loadtype)> shrinkage_2D { get; private set; } = new Dictionary<(int, int, int), (int lx, Material_initial_strain loadtype)>();
        /// <summary>
        /// Stays null unless TryRead finds a positive ZX_AN_REF entry in the header.
        /// </summary>
        public PushOverLoad.PushOverLoadBase push_over { get; private set; }
        //-----------------------static-------------------------------------------
        /// <summary>
        /// Заполнение части данных в массив заголовка
        /// </summary>
        private static void FillHeader(int[] header_array, HeaderFile header)
        {
            // For an enum, GetHashCode returns its underlying integer, so each e_ix member acts as
            // a slot index into header_array.
            header_array[Header.e_ix.ZX_VERZIA.GetHashCode()] = header.version;
            header_array[Header.e_ix.ZX_SUBVERZIA.GetHashCode()] = header.sub_version;
            header_array[Header.e_ix.ZX_MODEL.GetHashCode()] = header.model;
            header_array[Header.e_ix.ZX_NDIM.GetHashCode()] = header.dimension;
            header_array[Header.e_ix.ZX_JF.GetHashCode()] = header.DOF;
            header_array[Header.e_ix.ZX_NN.GetHashCode()] = header.number_nodes;
            header_array[Header.e_ix.ZX_NBEAM.GetHashCode()] = header.number_beam;
            header_array[Header.e_ix.ZX_NELEM.GetHashCode()] = header.number_element;
            header_array[Header.e_ix.ZX_NBRIK.GetHashCode()] = header.number_brick;
            // GetHashCode turns these header values into the integer stored in the slot.
            header_array[Header.e_ix.ZX_KONT.GetHashCode()] = header.subsoil_surface.GetHashCode();
            header_array[Header.e_ix.ZX_KONTB.GetHashCode()] = header.subsoil_member.GetHashCode();
            header_array[Header.e_ix.ZX_SUP_NREC.GetHashCode()] = header.number_support_parametrs;
            header_array[Header.e_ix.ZX_NGEOM.GetHashCode()] =header.nonlinearity_geometric.GetHashCode();
            header_array[Header.e_ix.ZX_NPHYS.GetHashCode()] = header.nonlinearity_physical.GetHashCode();
            header_array[Header.e_ix.ZX_RAD.GetHashCode()] = header.order_calculation;
            // Every table position slot is reset to -1 here, except ZX_2_MEM_H2O_TAB, which gets
            // 0. These are the same TAB slots that TryRead hands to the block readers.
            header_array[Header.e_ix.ZX_0S_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_0D_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_1_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_2_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_3_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_1IM_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_1EXC_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_1IM_SPRUT_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_2_GSS_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_2_GSS_PRM_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_2_MEM_H2O_TAB.GetHashCode()] = 0;
            header_array[Header.e_ix.ZX_1L_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_2L_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_3L_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_2D_SHR_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.ZX_1D_SHR_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.CX_0_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.CX_1_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.CX_2_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.CX_3_TAB.GetHashCode()] = -1;
            // Records the header length, which matches the 64 slots of header_array.
            header_array[Header.e_ix.ZX_DIMIX.GetHashCode()] = 64;
        }

        /// <summary>
        /// Создать данные для записи в LX для акселерограммы
        /// </summary>
        public static bool TryCreateAccelerogram(VelkaData VD, List <Loads> loads, MinorTask.TaskInfo taskInfo, SolverMc.FilesMy input, ElementsSpecialChar ESC, FilPXDS filPXDS, FileTR fileTR, FileSUPX fileSUPX, HeaderFile header, CFunctions cfunction, VelkaData.AnalysisTask task, out List<FileLX> lx)
        {
            bool is_correct = false;
            lx=new List<FileLX>();
            // A null or empty list leaves lx as an empty list.
            if (loads != null && loads != null && loads.Count > 0) 
            {
                for (int i = 0; i < loads.Count; i++)
                {
                    // Only accelerograms applied as displacements are turned into LX data; all
                    // other loads in the list are skipped.
                    if (loads[i] is AccelerogramLoads tempLoad && tempLoad.apply_as == AccelerogramLoads.application.Displacements)
                    {
                        // Only whether each axis multiplier is non-zero is used below; its size
                        // does not enter any load value.
                        var tempArray = new double[] { tempLoad.ax_multiplier, tempLoad.ay_multiplier, tempLoad.az_multiplier };
                        for (int j = 0; j < 3; j++)
                        {
                            // Each non-zero axis gets its own FileLX, so a load with all three
                            // multipliers non-zero adds three entries to lx, in x, y, z order.
                            if (tempArray[j] != 0) 
                            {
                                var tempFileLX = new FileLX();
                                tempFileLX.model_type = VD.globalStructureSettings.model;
                                FileLX.FillHeader(tempFileLX.header_array, header);
                                for (int patternIndex = 0; patternIndex < fileSUPX.support.Count; patternIndex++)
                                {
                                    // A support takes part when its NPAR equals j+1 (1, 2 or 3 for
                                    // x, y, z). A support with a non-zero ISUR takes part for
                                    // every axis.
                                    if(fileSUPX.support[patternIndex].NPAR == j+1 || fileSUPX.support[patternIndex].ISUR != 0)
                                    {
                                        // A fresh six-slot array for each support keeps a value
                                        // from an earlier support or axis from carrying over. Only
                                        // slot j is set.
                                        var tempDataArray = new double[6];
                                        var loadFactor = 0.001;
                                        // The diagonal entry 3*j+j of the flat 3x3 matrix is index
                                        // 0, 4 or 8 for x, y or z. With no matrix, loadFactor
                                        // stays 0.001.
                                        var tempMatrixArray = fileSUPX.GetTransformationMatrixByValue(fileSUPX.support[patternIndex].ISUR);
                                        if(tempMatrixArray != null)
                                        {
                                            // The entry itself multiplies the factor, not just its
                                            // sign. For example, y with a diagonal of -1 gives
                                            // -0.001, and a diagonal of 0.5 would give 0.0005.
                                            var sign = tempMatrixArray[3*j+j];
                                            loadFactor *= sign;
                                        }
                                        // Only ITYP 0 produces loads; ITYP 1 and any other value
                                        // add nothing.
                                        switch (fileSUPX.support[patternIndex].ITYP)
                                        {
                                            case 0:
                                                switch(fileSUPX.support[patternIndex].KSUPP)
                                                {
                                                    case 0:
                                                        // KSUPP 0 imposes loadFactor directly as a nodal
                                                        // deformation in direction j.
                                                        tempDataArray[j] = loadFactor;
                                                        FileLX.NodalLoad.NodalLoadBase.FillOrAddNodalLoadFMD(FileLX.LoadType.Deformation, fileSUPX, tempFileLX.nodal_load_deformation, null, null, new List<int>() { fileSUPX.support[patternIndex].node_id}, tempDataArray, VD.mesh);
                                                    break;
                                                    case 1:
                                                        // KSUPP 1 turns the displacement into a force
                                                        // through the spring constant. For example,
                                                        // loadFactor 0.001 and CSPRING 2000 give 2.0.
                                                        tempDataArray[j] = loadFactor * fileSUPX.support[patternIndex].CSPRING;
                                                        FileLX.NodalLoad.NodalLoadBase.FillOrAddNodalLoadFMD(FileLX.LoadType.Force, fileSUPX, tempFileLX.nodal_load_force, null, null, new List<int>() { fileSUPX.support[patternIndex].node_id}, tempDataArray, VD.mesh);
                                                    break;
                                                    default:
                                                    break;
                                                }
                                                break;
                                            case 1:
                                            break;
                                            default:
                                            break;
                                        }
                                    }
                                }
                                // Added even when no support matched, so an axis can contribute a
                                // FileLX that has only a header.
                                lx.Add(tempFileLX);
                            }
                        }
                    }
                }
            }
            return is_correct;
        }
        /// <summary>
        /// Создать данные для записи в LX
        /// </summary>
        public static bool TryCreate(VelkaData VD, List<Loads> loads, MinorTask.TaskInfo taskInfo, SolverMc.FilesMy input, ElementsSpecialChar ESC, FilPXDS filPXDS, FileTR fileTR, FileSUPX fileSUPX, HeaderFile header, CFunctions cfunction, VelkaData.AnalysisTask task, string numberString, out FileLX lx)
        {
            bool is_correct = false;
            lx = null;
            // With null loads, lx stays null and nothing is filled.
            if (loads != null)
            {
                lx = new FileLX();
                // FillData fills the collections from the whole model. FillHeader runs after it,
                // so FillHeader's values are the final ones in the slots it writes.
                FillData(ref lx, loads, VD.mesh, VD.globalStructureSettings.acceleration_of_gravity, VD.globalStructureSettings.globalAxisDown, VD.globalStructureSettings.model, filPXDS, fileTR, fileSUPX, VD.members.member, VD.surfaces.surface, VD.solids.solid, VD.solids, cfunction, ESC, VD.materials, VD.sections, VD.supports.line_support, VD.materialShrinkageParameters, taskInfo.system, VD.set, taskInfo, VD.analyses, numberString);
                FillHeader(lx.header_array, header);
            }
            return is_correct;
        }
        
        /// <summary>
        /// Builds a deformation-only LX from per-node values in a single load case.
        /// </summary>
        public static bool TryCreate(List<int> nodes, VelkaData.Geotechnical_models.SurfaceGroup.SoilDataValueType data_type, List<double> values, FileSUPX fileSUPX,HeaderFile header, out FileLX lx)
        {
            bool is_correct = false;
            lx = null;
            // values is indexed in step with nodes, so it needs at least nodes.Count entries or
            // the loop throws.
            if (nodes!=null&&values!=null) 
            {
                lx = new FileLX();
                var loadcase = 1;
                var count = nodes.Count();
                for (int i = 0; i < count; i++)
                {
                    // The key comes from FindIndexForDef for the node in load case 1, and AddValue
                    // stores values[i] under it in nodal_load_deformation.
                    NodalLoad.NodalLoadBase.AddValue(fileSUPX.FindIndexForDef(0, 0, nodes[i], loadcase), loadcase, values[i], lx.nodal_load_deformation);
                }
                FileLX.FillHeader(lx.header_array, header);
                // Reported true whenever both lists are non-null, even when nodes is empty.
                is_correct = true;
            }

            return is_correct;
        }

        /// <summary>
        /// Прочитать данные из LX
        /// </summary>
        public static bool TryRead(String folder_file, out FileLX read_lx, bool delete_strain_temp_coef = true)
        {
            bool isRead = true;
            read_lx = new FileLX();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(folder_file);
            // String.Contains is ordinal and case-sensitive, so only an upper-case D in the
            // extension selects mass data. For example, ".LXD" is read as mass, while ".lxd" and
            // ".LX" are read as static.
            if (!fileInfo.Extension.Contains("D")) { read_lx.type_load = FileLX.load_type.StaticalLoad; }
            else { read_lx.type_load = FileLX.load_type.MassLoad; }
            byte[] input_byte = SolverMc.Functions.ReadBinaryFile(folder_file, System.IO.FileShare.ReadWrite, null);
            // Only the first 256 bytes go into the header. The whole byte array is kept for the
            // block readers, which locate their tables through header slots.
            read_lx.header_array = SolverMc.Functions.ConvertByteToArrayInt(input_byte.Take(256).ToArray());
            read_lx.model_type = FilPXDS.ReadData.GetModelTypeByInt(read_lx.header_array[Header.e_ix.ZX_MODEL.GetHashCode()]);
            // If slot 0 holds less than 572, no blocks are read: the result has only header, model
            // type and type_load, and isRead is still true.
            if (read_lx.header_array[0] >= 572) 
            {
                // ModifAllMemberLoad depends on strain_temp_coef, and this is the only earlier
                // call that receives the FileLX itself rather than a single collection.
                read_lx.ReadLoadInfoBlock(input_byte,read_lx.header_array[17]);
                switch (read_lx.type_load)
                {
                    case load_type.StaticalLoad:
                        // Each reader gets a TAB slot and its matching POC slot from the header,
                        // and fills one collection.
                        NodalLoad.ReadNodalLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_0S_TAB.GetHashCode()],read_lx.header_array[Header.e_ix.ZX_0S_POC.GetHashCode()], read_lx.nodal_load_force);
                        NodalLoad.ReadNodalEccLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_0S_EXC_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_0S_EXC_POC.GetHashCode()], read_lx.nodal_load_force_ecc, read_lx.header_array[Header.e_ix.ZX_NDIM.GetHashCode()]);
                        NodalLoad.ReadNodalLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_0D_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_0D_POC.GetHashCode()], read_lx.nodal_load_deformation);
                        // Member and eccentric member readers also get a SPRUT table slot. The
                        // imperfection reader gets 0 in that place.
                        MemberLoad.ReadMemberLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_1_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_1_POC.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_1F_SPRUT_TAB.GetHashCode()], read_lx.member_load, MemberLoad.load_type.MemberLoad);
                        MemberLoad.ReadMemberLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_1IM_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_1IM_POC.GetHashCode()], 0, read_lx.member_imperfection, MemberLoad.load_type.MemberLoadIMP);
                        MemberLoad.ReadMemberLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_1EXC_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_1EXC_POC.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_1FEXC_SPRUT_TAB.GetHashCode()], read_lx.member_load_ecc, MemberLoad.load_type.MemberLoadECC);
                        // Must follow the member reads and ReadLoadInfoBlock, because it rescales
                        // records already in member_load and member_load_ecc.
                        ModifAllMemberLoad(read_lx);
                        // The value array sizes depend on the model type, and the global and
                        // projected surface tables use the element-projection sizes.
                        SurfaceLoad.ReadSurfaceLoad(input_byte, SurfaceLoad.GetSizeForceAndDeformationArray(read_lx.model_type), read_lx.header_array[Header.e_ix.ZX_2_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_2_POC.GetHashCode()], read_lx.surface_load_local);
                        SurfaceLoad.ReadSurfaceLoad(input_byte, SurfaceLoad.GetSizeForceAndDeformationArray(read_lx.model_type, projection.Element), read_lx.header_array[Header.e_ix.ZX_2_GSS_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_2_GSS_POC.GetHashCode()], read_lx.surface_load_global);
                        SurfaceLoad.ReadSurfaceLoad(input_byte, SurfaceLoad.GetSizeForceAndDeformationArray(read_lx.model_type, projection.Element), read_lx.header_array[Header.e_ix.ZX_2_GSS_PRM_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_2_GSS_PRM_POC.GetHashCode()], read_lx.surface_load_global_projection);
                        SurfaceLoad.ReadSurfaceNonlinearLoad(input_byte, new int[] { 2, 2, 4 }, read_lx.header_array[Header.e_ix.ZX_2_MEM_H2O_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_2_MEM_H2O_POC.GetHashCode()], read_lx.surface_load_nonlinear);
                        SurfaceLoad.ReadSurfaceLoad(input_byte, new int[] { 3, 3 }, read_lx.header_array[Header.e_ix.ZX_3_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_3_POC.GetHashCode()], read_lx.solid_load);
                        var readPushOverIndex = read_lx.header_array[Header.e_ix.ZX_AN_REF.GetHashCode()];
                        // push_over stays null when ZX_AN_REF is zero or negative.
                        if(readPushOverIndex > 0)
                        {
                            read_lx.push_over = new PushOverLoad.PushOverLoadBase(input_byte, readPushOverIndex);
                        }
                        break;
                    case load_type.MassLoad:
                        // The ZX_0S, ZX_1, ZX_2 and ZX_3 tables that the static branch reads as
                        // loads are read here as masses. The CX tables supply dampers.
                        NodalLoad.ReadNodalLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_0S_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_0S_POC.GetHashCode()], read_lx.nodal_load_mass);
                        NodalLoad.ReadNodalLoad(input_byte, read_lx.header_array[Header.e_ix.CX_0_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.CX_0_POC.GetHashCode()], read_lx.nodal_load_damper);
                        MassLoad.LoadMassBase.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_1_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_1_POC.GetHashCode()], read_lx.member_mass);
                        // The component readers fill collections keyed by an int pair, and take
                        // their count from the slot given here.
                        MassLoad.LoadMassCompoment.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_1L_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_0HEAT_POC.GetHashCode()], read_lx.member_mass_component);
                        MassLoad.LoadMassBase.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.CX_1_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.CX_1_POC.GetHashCode()], read_lx.member_damper);
                        MassLoad.LoadMassBase.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_2_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_2_POC.GetHashCode()], read_lx.surface_mass);
                        MassLoad.LoadMassCompoment.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_2L_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_2L_POC.GetHashCode()], read_lx.surface_mass_component);
                        MassLoad.LoadMassBase.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.CX_2_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.CX_2_POC.GetHashCode()], read_lx.surface_damper);
                        MassLoad.LoadMassBase.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_3_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_3_POC.GetHashCode()], read_lx.solid_mass);
                        MassLoad.LoadMassCompoment.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.ZX_3L_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.ZX_0HEAT_FL_POC.GetHashCode()], read_lx.solid_mass_component);
                        MassLoad.LoadMassBase.ReadMassLoad(input_byte, read_lx.header_array[Header.e_ix.CX_3_TAB.GetHashCode()], read_lx.header_array[Header.e_ix.CX_3_POC.GetHashCode()], read_lx.solid_damper);

                        break;
                    default:
                        break;
                }
                // The default true drops the coefficients once they have been used; passing false
                // keeps them on the result. This step is reached only for files whose slot 0 is at
                // least 572.
                if (delete_strain_temp_coef)
                {
                    read_lx.strain_temp_coef.Clear();
                }
            }
            return isRead;
        }
        
        /// <summary>
        /// модификация всех температурных нагрузок добавкой температурного коэффициента 1/a, чтобы при чтении файла LX задвоилось расширение
        /// </summary>
        private static void ModifAllMemberLoad(FileLX read_lx)
        {
            // This local function shares the outer name and reaches read_lx through the closure,
            // so both lists use the same coefficient table.
            void ModifAllMemberLoad(List<MemberLoad.MemberLoadBase> loadRead)
            {
                for (int j = 0; j < loadRead.Count; j++)
                {
                    double temp;
                    // Only records with load_type 1 whose element_number has a coefficient are
                    // changed; every other record keeps its read values.
                    if (loadRead[j].load_type == 1 && read_lx.strain_temp_coef.TryGetValue(loadRead[j].element_number, out temp))
                    {
                        // Divides by the coefficient. For example, a coefficient of 1.2e-5
                        // multiplies the values by about 83333, and a coefficient of 0 makes the
                        // factor infinite.
                        loadRead[j].MultiplyValues(1.0 / temp);
                    }
                }
            }
            // Only these two lists are rescaled, and member_imperfection is left as read.
            ModifAllMemberLoad(read_lx.member_load);
            ModifAllMemberLoad(read_lx.member_load_ecc);
        }
    }
}
