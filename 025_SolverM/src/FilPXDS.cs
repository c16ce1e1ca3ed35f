/*
 * Builds, writes and reads a binary model data block made of a 256-entry integer header followed
 * by tables for 1D, 2D and 3D elements, form finding, constraints, hanging nodes and mass
 * reduction. One TryCreate fills an instance from the full model and analysis task through the
 * FillData helpers; the other builds only 2D surface stiffness from a bare mesh. TryWrite
 * serializes an instance into memory, hands header_array by ref to each table writer to record
 * offsets and counts, then writes the header last and adds the bytes as a named file. TryRead
 * loads the header and the 2D and 3D tables back from a file on disk.
 */
using Newtonsoft.Json;
using static SolverM.Errors;
using SolverMc;
using SolverMi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Math = System.Math;

namespace SolverM
{
    public partial class FilPXDS
    {
        /// <summary>
        /// Assigned only by TryRead, from the model slot of the header that was read.
        /// </summary>
        public VelkaData.model_type model_type { get; private set; }
        /// <summary>
        /// Set only by TryRead when the 1D read succeeds, so it stays null otherwise.
        /// </summary>
        public ReadData.ElementsR_1D elementR_1D { get; private set; }
        /// <summary>
        /// Passed to the second ReductionMasstoNodes call in TryWrite alongside the mass reduction
        /// list.
        /// </summary>
        public int[] reduction_data_node { get; private set; }

        /// <summary>
        /// Classifies a change between two values, with a fixed tolerance of 1e-13 treating tiny
        /// differences as none. For example, 1.0 against 1.0 + 5e-14 gives none, 1.0 against 2.0
        /// gives up, and 2.0 against 1.0 gives down.
        /// </summary>
        public static e_stiff_change Compare(double d_old, double d_new)
        {
            e_stiff_change result = e_stiff_change.none;
            double precision = 1e-13;

            if (Math.Abs(d_old - d_new) > precision)
            {
                if (d_old < d_new)
                {
                    result = e_stiff_change.up;
                }
                else if (d_old > d_new)
                {
                    result = e_stiff_change.down;
                }
            }

            return result;
        }

        /// <summary>
        /// Header slots are indexed by Header.e_ix values, and the header's 256 ints occupy the
        /// first 1024 bytes of the written file. It is a field rather than a property so it can be
        /// passed by ref to the writers, which store table offsets and counts in it.
        /// </summary>
        public int[] header_array = new int[256];

        public Element_1D element_1D { get; private set; } = new Element_1D();

        public Element_2D element_2D { get; private set; } = new Element_2D();

        public Element_3D element_3D { get; private set; } = new Element_3D();


        public FormFinding formfinding { get; private set; } = new FormFinding();
        public BlockData data { get; private set; } = new BlockData();

        public List<ReductionMasstoNode> reductionmasstonode { get; private set; } = new List<ReductionMasstoNode>();

        public List<VelkaData.NodalConstraint> nodalConstraints { get; private set; } = new List<VelkaData.NodalConstraint>();

        public VelkaData.HangingNodes hangingNodes { get; private set; } = new VelkaData.HangingNodes();

        /// <summary>
        /// Written only when the header sub-version exceeds the threshold checked in TryWrite, and
        /// filled in TryCreate under the same kind of check.
        /// </summary>
        public Dictionary<(int, int), TypeAndDeactivation> type_and_deactivation = new Dictionary<(int, int), TypeAndDeactivation>();


        /// <summary>
        /// Copies counts and settings from the header description into their header slots, using
        /// each enum index's hash code as its integer position. It runs after the element tables
        /// are filled, and it sets the sub-version that later version checks read. The two count
        /// parameters are not read here.
        /// </summary>
        private static void FillHeader(int[] header_array, HeaderFile header, int elem_2D_number, int brick_number_type)
        {
            header_array[Header.e_ix.PX_VERZIA.GetHashCode()] = header.version;
            header_array[Header.e_ix.PX_SUBVERZIA.GetHashCode()] = header.sub_version;
            header_array[Header.e_ix.PX_MODEL.GetHashCode()] = header.model;
            header_array[Header.e_ix.PX_NDIM.GetHashCode()] = header.dimension;
            header_array[Header.e_ix.PX_JF.GetHashCode()] = header.DOF;
            header_array[Header.e_ix.PX_NN.GetHashCode()] = header.number_nodes;
            header_array[Header.e_ix.PX_NBEAM.GetHashCode()] = header.number_beam;
            header_array[Header.e_ix.PX_NELEM.GetHashCode()] = header.number_element;
            header_array[Header.e_ix.PX_NBRIK.GetHashCode()] = header.number_brick;
            // Settings are stored through GetHashCode, which gives the underlying integer for enum
            // values and 1 or 0 for bools.
            header_array[Header.e_ix.PX_KONT.GetHashCode()] = header.subsoil_surface.GetHashCode();
            header_array[Header.e_ix.PX_KONTB.GetHashCode()] = header.subsoil_member.GetHashCode();
            header_array[Header.e_ix.PX_SUP_NREC.GetHashCode()] = header.number_support_parametrs;
            header_array[Header.e_ix.PX_NGEOM.GetHashCode()] = header.nonlinearity_geometric.GetHashCode();
            header_array[Header.e_ix.PX_NPHYS.GetHashCode()] = header.nonlinearity_physical.GetHashCode();
            header_array[Header.e_ix.PX_RAD.GetHashCode()] = header.order_calculation;
            header_array[Header.e_ix.PX_PLATEKIRCH.GetHashCode()] = header.plate_theory.GetHashCode();
            header_array[Header.e_ix.PX_UNILAT.GetHashCode()] = header.nonlinearity_supports.GetHashCode();
            header_array[Header.e_ix.PX_CONTACT.GetHashCode()] = header.contact_solids.GetHashCode();
            header_array[Header.e_ix.PX_NTYPELEM.GetHashCode()] = header.number_element;
            header_array[Header.e_ix.PX_NTYPBRIK.GetHashCode()] = header.number_brick;
            // Records the header length, which matches the 256-element header_array.
            header_array[Header.e_ix.PX_DIMIX.GetHashCode()] = 256;
        }

        /// <summary>
        /// Marks every table-offset slot with -1 before anything is filled or written, while the
        /// slots not listed keep 0 from array creation. Writers overwrite a slot only for tables
        /// they actually emit, so a table that is never written leaves -1 behind. The method always
        /// returns true.
        /// </summary>
        public static bool TryDefHeader(ref int[] header_array)
        {
            bool result = true;
            header_array[Header.e_ix.PX_1D_CAB1D_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_CAB1D_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_CAB2D_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_CAB2D_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_EXC_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_EXC_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_KLAD_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_KLAD_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_REL_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_REL_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_ROT_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_ROT_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_SUBS_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_SUBS_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_TUH_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_1D_TUH_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_ELEM_TYPE_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_EXC_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_EXC_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_REL_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_REL_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_SUBS_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_SUBS_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_TUH_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_TUH_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_2D_TYPE_ELEM_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_3D_ELEM_TYPE_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_3D_TUH_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_3D_TUH_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_3D_TYPE_ELEM_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_CONSTR_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_MAK_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_PULL_CABLE_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_PULL_GROUP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_CSS_CHANGE_TYP_TAB.GetHashCode()] = -1;
            header_array[Header.e_ix.PX_CSS_CHANGE_TAB.GetHashCode()] = -1;
            return result;
        }


        /// <summary>
        /// Builds a complete instance from the model, the analysis task and the mesh. The header
        /// defaults come first, then 1D, 2D and 3D elements, which also fill the contact lists in
        /// data. Releases, form finding, finite element data, section change, constraints, hanging
        /// nodes, geotechnical changes and mass reduction follow. The header values are copied
        /// last, and the deactivation data is added only for newer sub-versions. The method always
        /// returns true, and failures can only surface as exceptions from the helpers.
        /// </summary>
        public static bool TryCreate(VelkaData VD, VelkaData.AnalysisTask task, HeaderFile header, FileTR fileTR, ElementsSpecialChar specChar, Dictionary<(int, int?), int> list_material_viscosity_id, MinorTask.TaskInfo taskInfo, VelkaData.Geotechnical_models geo_model, VelkaData.mass_matrix_type? matrix_type, out FilPXDS pxds_read)
        {
            bool result = true;
            pxds_read = new FilPXDS();
            TryDefHeader(ref pxds_read.header_array);

            // The element fill calls put contact entries into data.contact_0d, contact_1d and
            // contact_2d, which Releases and the later MergeContactModifs read, so these calls
            // must stay ahead of those steps.
            FillData.Elements_1D(task.analysis, task.analysis.settings, VD.members, pxds_read.element_1D, fileTR, pxds_read.data.contact_0d, VD.mesh, VD.materials, specChar, taskInfo);

            FillData.Elements_2D(taskInfo, VD.surfaces, pxds_read.element_2D, fileTR, pxds_read.data.contact_1d, VD.mesh
                , VD.materials, VD.sections, specChar, geo_model, task.analysis.geotechnicalSettings, pxds_read);
            FillData.Elements_3D(VD.solids.contactSolidIds, VD.solids.solid, pxds_read.element_3D, fileTR, pxds_read.data.contact_2d, VD.mesh, VD.materials, VD, specChar, ref list_material_viscosity_id);

            FillData.Releases(fileTR, pxds_read.data, pxds_read, pxds_read.element_1D, pxds_read.element_2D, pxds_read.element_3D, VD.contacts, VD.mesh, VD);

            FillData.FormFinding(pxds_read.formfinding, task);
            FillData.FiniteElementData(task.analysis.finiteElementData, pxds_read, fileTR, VD.mesh, VD.materials, VD.sections, specChar, VD, pxds_read);
            // List.FindLast returns null when no dependency has type All, so SectionChange can
            // receive null here.
            FillData.SectionChange(task.analysis.dependency.FindLast((VelkaData.Dependency x) => x.typ == VelkaData.Dependency.type.All), taskInfo, VD.mesh, VD, pxds_read);
            FillData.NodalConstraint(VD.contacts, pxds_read.nodalConstraints, VD.mesh, taskInfo);
            FillData.HangingNodes(VD, fileTR, pxds_read.hangingNodes, VD.mesh, taskInfo);
            FillData.GeotechnicalModify(VD.geotechnical_models, task.analysis.geotechnicalSettings, VD.mesh, pxds_read);
            FillData.ReductionMasstoNode(task.analysis.reduction, matrix_type, VD.mesh, pxds_read);

            // FillHeader must run before the sub-version check below, because that check reads the
            // slot it sets.
            FillHeader(pxds_read.header_array, header, pxds_read.element_2D.stiffness.Count, pxds_read.element_3D.stiffness.Count);

            // Merges contact modifications from the task dependencies into all four contact lists
            // once every fill step has added its entries.
            FilePKON.MergeContactModifs(pxds_read.data.contact_0d, pxds_read.data.contact_1d, pxds_read.data.contact_2d, pxds_read.data.contact_3d, taskInfo, task.analysis.dependency);

            // Deactivation macros are built only when the header sub-version is strictly above
            // this threshold, the same test TryWrite uses before writing them.
            if (pxds_read.header_array[Header.e_ix.PX_SUBVERZIA.GetHashCode()] > 20230606)
            {
                TypeAndDeactivation.FillDeactivationMacro(VD, taskInfo, task, pxds_read);
            }
            return result;
        }

        /// <summary>
        /// Builds an instance with 2D stiffness only, one entry per surface, and throws when a
        /// surface has no macro in the mesh. No 1D or 3D data is created.
        /// </summary>
        public static bool TryCreate(HeaderFile header, VelkaData.Mesh mesh, FileTR fileTR, List<VelkaData.Surface> surface, out FilPXDS pxds_read)
        {
            bool result = true;
            pxds_read = new FilPXDS();
            TryDefHeader(ref pxds_read.header_array);
            // Tracks the per-axis extremes over all mesh nodes, with both arrays starting at zero.
            double[] min_xyz = new double[3];
            double[] max_xyz = new double[3];
            for (int i = 0; i < mesh.xyz.count; i++)
            {
                for (int axis = 0; axis < 3; axis++)
                {
                    if (min_xyz[axis] > mesh.xyz.node[i, axis])
                    {
                        min_xyz[axis] = mesh.xyz.node[i, axis];
                    }

                    if (max_xyz[axis] < mesh.xyz.node[i, axis])
                    {
                        max_xyz[axis] = mesh.xyz.node[i, axis];
                    }
                }
            }

            for (int j = 0; j < surface.Count; j++)
            {
                if (mesh.mto.macro2d.TryGetValue(surface[j].id, out var value))
                {
                    // The area is the xy extent of those node extremes and is the same for every
                    // surface. For example, x spanning 0 to 4 and y spanning 0 to 2.5 gives 10.
                    double area = Math.Abs((max_xyz[0] - min_xyz[0]) * (max_xyz[1] - min_xyz[1]));
                    Elements_2D.Stiffness item = new Elements_2D.Stiffness(area);
                    FillData.FillSurface(value, new List<Elements_2D.Stiffness>()
                    {
                    item
                    }, pxds_read.element_2D, fileTR, null, null, null, surface[j].geometry.geometry_type, pxds_read);
                    // A matched surface skips the error code below, so a missing macro is what
                    // reaches the throw.
                    continue;
                }

                // The first surface missing from macro2d stops the whole build with error 10402
                // naming that surface id.
                int surfaceId = surface[j].id;
                int errorId = 10402;
                var messageString = ($"Missing surface macro: {surfaceId} in mesh, check the surface geometry.\".");
                List<int> affectedSurfaceIds = new List<int>(1) { surfaceId };
                SolverTaskError error = new SolverTaskError(Guid.Empty, errorId, affectedSurfaceIds, messageString, null, null, affectedSurfaceIds.ToArray(), null, null, null, null, null, null, null);

                throw new BaseException(errorId, error, messageString);
            }



            // Copies the header counts after all surfaces are filled.
            FillHeader(pxds_read.header_array, header, pxds_read.element_2D.stiffness.Count, pxds_read.element_3D.stiffness.Count);


            return result;
        }

        /// <summary>
        /// Serializes an instance into a byte array and registers it under the given file name in
        /// input. The header area is reserved first, tables are appended in a fixed order, and each
        /// writer records its offset and count in header_array. The header is written into the
        /// reserved space at the end. The method always returns true.
        /// </summary>
        public static bool TryWrite(FilPXDS pxds_read, HeaderFile header, MinorTask.TaskInfo taskInfo, FilesMy input, string file, VelkaData.model_type model_type)
        {
            bool result = true;
            // Debug backup of the target file under the given suffix, made before the new content
            // is produced.
            CommonFunctions.TryFileBackupInDebugString(file, taskInfo.@set, "999");

            using (MemoryStream outputMemory = new MemoryStream())
            {
                using (BinaryWriter wfil = new BinaryWriter(outputMemory))
                {
                    // Skips 1024 bytes, that is 256 ints of 4 bytes each, so the header can be
                    // written there once all table offsets are known.
                    wfil.Seek(pxds_read.header_array.Length * 4, SeekOrigin.Begin);

                    // Each type-id table is written directly before its data table, and the ref
                    // header receives the position and count.
                    WriteData.DictValue(wfil, ref pxds_read.header_array, pxds_read.element_1D.stiffness_type_id, Header.e_ix.PX_1D_TUH_TYP_TAB.GetHashCode(), header.number_beam);
                    Elements_1D.Stiffness.Write(wfil, ref pxds_read.header_array, pxds_read.element_1D.stiffness.Keys.ToList(), model_type);
                    WriteData.DictKeyValue(wfil, ref pxds_read.header_array, pxds_read.element_1D.subsoil_type_id, Header.e_ix.PX_1D_SUBS_TYP_TAB.GetHashCode(), Header.e_ix.PX_1D_SUBS_TYP_POC.GetHashCode());
                    Elements_1D.Subsoil.Write(wfil, ref pxds_read.header_array, pxds_read.element_1D.subsoil, model_type);
                    Elements_1D.Release.Write(wfil, ref pxds_read.header_array, pxds_read.data.contact_0d, model_type);
                    WriteData.DictKeyValue(wfil, ref pxds_read.header_array, pxds_read.element_1D.eccentricity_type_id, Header.e_ix.PX_1D_EXC_TYP_TAB.GetHashCode(), Header.e_ix.PX_1D_EXC_TYP_POC.GetHashCode());
                    Elements_1D.Eccentricity.Write(wfil, ref pxds_read.header_array, pxds_read.element_1D.eccentricity.Keys.ToList(), model_type);
                    WriteData.DictKeyValue(wfil, ref pxds_read.header_array, pxds_read.element_1D.rotation_type_id, Header.e_ix.PX_1D_ROT_TYP_TAB.GetHashCode(), Header.e_ix.PX_1D_ROT_TYP_POC.GetHashCode());
                    Elements_1D.Rotation.Write(wfil, ref pxds_read.header_array, pxds_read.element_1D.rotation, model_type);
                    WriteData.DictValue(wfil, ref pxds_read.header_array, pxds_read.element_1D.section_change_type_id, Header.e_ix.PX_CSS_CHANGE_TYP_TAB.GetHashCode(), header.number_beam);
                    Elements_1D.Write(wfil, ref pxds_read.header_array, pxds_read.element_1D.element_1D_section_change.Values.ToList());

                    WriteData.DictValue(wfil, ref pxds_read.header_array, pxds_read.element_2D.stiffness_type_id, Header.e_ix.PX_2D_TUH_TYP_TAB.GetHashCode(), header.number_element);
                    Elements_2D.Stiffness.Write(wfil, ref pxds_read.header_array, pxds_read.element_2D.stiffness.Keys.ToList(), model_type);

                    // The 2D subsoil type table is written inline as pairs of key and subsoil ixx,
                    // recorded from the current stream position. Because the header was reserved
                    // first, this offset is at least 1024.
                    var initialOffset = wfil.BaseStream.Position;
                    var num_poc_2 = pxds_read.element_2D.subsoil_type_id.Count;

                    if (pxds_read.element_2D.subsoil_type_id != null && pxds_read.element_2D.subsoil_type_id.Count > 0 && initialOffset > 0)
                    {
                        foreach (var item in pxds_read.element_2D.subsoil_type_id)
                        {
                            wfil.Write(item.Key);
                            pxds_read.element_2D.subsoil.TryGetValue(item.Value, out var subsoilData);
                            wfil.Write(subsoilData.ixx);
                        }
                        // A checked cast throws OverflowException if the offset grows past the int
                        // range, instead of storing a wrapped value.
                        pxds_read.header_array[Header.e_ix.PX_2D_SUBS_TYP_TAB.GetHashCode()] = checked((int)initialOffset);
                        pxds_read.header_array[Header.e_ix.PX_2D_SUBS_POC.GetHashCode()] = num_poc_2;
                    }

                    // The count slot is set even when the table above was skipped, and it is then
                    // zero.
                    pxds_read.header_array[Header.e_ix.PX_2D_SUBS_TYP_POC.GetHashCode()] = pxds_read.element_2D.subsoil_type_id.Count;
                    Elements_2D.Subsoil.Write(wfil, ref pxds_read.header_array, pxds_read.element_2D.subsoil.Values.ToList(), model_type);

                    Elements_2D.Release.Write(wfil, ref pxds_read.header_array, pxds_read.data.contact_1d);
                    WriteData.DictKeyValue(wfil, ref pxds_read.header_array, pxds_read.element_2D.eccentricity_type_id, Header.e_ix.PX_2D_EXC_TYP_TAB.GetHashCode(), Header.e_ix.PX_2D_EXC_TYP_POC.GetHashCode());
                    Elements_2D.Eccentricity.Write(wfil, ref pxds_read.header_array, pxds_read.element_2D.eccentricity.Keys.ToList(), model_type);

                    WriteData.DictKeyValue(wfil, ref pxds_read.header_array, pxds_read.element_2D.laminate_sigma_unit_type_id, Header.e_ix.PX_2D_LAM_TYP_TAB.GetHashCode(), Header.e_ix.PX_2D_LAM_TYP_POC.GetHashCode());
                    Elements_2D.LaminateUnit.Write(wfil, ref pxds_read.header_array, pxds_read.element_2D.laminate_sigma_unit.Keys.ToList());
                    // Non-planar elements are written only for sub-versions below the threshold.
                    // When the sub-version equals the threshold, neither this block nor the
                    // deactivation block runs.
                    if (pxds_read.header_array[Header.e_ix.PX_SUBVERZIA.GetHashCode()] < 20230606)
                    {
                        Elements_2D.WriteNoNPlanarElements(wfil, ref pxds_read.header_array, pxds_read.element_2D.non_planar_element);
                    }

                    WriteData.DictValue(wfil, ref pxds_read.header_array, pxds_read.element_3D.stiffness_type_id, Header.e_ix.PX_3D_TUH_TYP_TAB.GetHashCode(), header.number_brick);
                    Elements_3D.Stiffness.Write(wfil, ref pxds_read.header_array, pxds_read.element_3D.stiffness.Keys.ToList());

                    FormFinding.Element_1D.Write(wfil, ref pxds_read.header_array, pxds_read.formfinding.formfinding_1d, pxds_read.formfinding.member_sets);
                    FormFinding.Element_2D.Write(wfil, ref pxds_read.header_array, pxds_read.formfinding.formfinding_2d, pxds_read.formfinding.surface_sets);
                    FormFinding.Element_3D.Write(wfil, ref pxds_read.header_array, pxds_read.formfinding.formfinding_3d, pxds_read.formfinding.solid_sets);
                    WriteData.NodalConstraint(wfil, ref pxds_read.header_array, pxds_read.nodalConstraints, model_type);
                    WriteData.HangingNodes(wfil, ref pxds_read.header_array, pxds_read.hangingNodes);
                    // In debug mode the hanging nodes are also dumped as indented JSON next to the
                    // task's working files.
                    if (SolverMc.GData.IsDebugFiles() && pxds_read.hangingNodes != null)
                    {
                        File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + "_HangingNodes") + ".json", JsonConvert.SerializeObject(pxds_read.hangingNodes, Newtonsoft.Json.Formatting.Indented));
                    }
                    // The same writer is called twice, the second call also receiving
                    // reduction_data_node, so both outputs land in the file one after the other.
                    WriteData.ReductionMasstoNodes(wfil, ref pxds_read.header_array, pxds_read.reductionmasstonode);
                    WriteData.ReductionMasstoNodes(wfil, ref pxds_read.header_array, pxds_read.reductionmasstonode, pxds_read.reduction_data_node);
                    if (pxds_read.header_array[Header.e_ix.PX_SUBVERZIA.GetHashCode()] > 20230606)
                    {
                        TypeAndDeactivation.TryWrite(wfil, ref pxds_read.header_array, pxds_read.type_and_deactivation);
                    }

                    // Returns to the reserved area at the stream start to write the header now
                    // that the offsets are filled.
                    wfil.Seek(0, SeekOrigin.Begin);
                    // Only the entries up to and including the PX_DE_REGION_TAB index are written,
                    // and any later reserved bytes stay zero.
                    for (int i = 0; i < Header.e_ix.PX_DE_REGION_TAB.GetHashCode() + 1; i++)
                    {
                        wfil.Write(pxds_read.header_array[i]);
                    }
                    wfil.Flush();
                    // Flush comes before ToArray so any buffered writer data reaches the memory
                    // stream before the bytes are copied.
                    input.AddFile(new FilesMy.File(file, outputMemory.ToArray()));
                }

            }
            return result;
        }



        /// <summary>
        /// Reads a file written in this format, loading the header, the model type and, when the
        /// first header entry allows, the 1D, 2D and 3D element tables. The method always returns
        /// true.
        /// </summary>
        public static bool TryRead(string folder_file, out FilPXDS read_pxds)
        {
            bool result = true;

            read_pxds = new FilPXDS();
            byte[] bytes = SolverMc.Functions.ReadBinaryFile(folder_file, FileShare.ReadWrite, null);
            // The first 1024 bytes hold the 256 header integers, and each Read call below receives
            // the header and the whole byte array to locate its table.
            read_pxds.header_array = SolverMc.Functions.ConvertByteToArrayInt(bytes.Take(1024).ToArray());
            read_pxds.model_type = ReadData.GetModelTypeByInt(read_pxds.header_array[Header.e_ix.PX_MODEL.GetHashCode()]);

            // Element tables are read only when the first header entry is at least 572, and
            // otherwise only the header and the model type are filled.
            if ((read_pxds.header_array[0]) >= 572)
            {
                if (ReadData.ElementsR_1D.TryRead(string.Empty, out var elementR_1D, bytes))
                {
                    read_pxds.elementR_1D = elementR_1D;
                }

                // The count for the 2D stiffness type table is taken from header slot 92 when that
                // slot is positive, and from slot 6 otherwise.
                read_pxds.element_2D.ReadStiffness_type_id(read_pxds.header_array, bytes, Header.e_ix.PX_2D_TUH_TYP_TAB.GetHashCode(), read_pxds.header_array[92] > 0 ? 92 : 6);
                // Each data table is read after its type-id table, matching the order in which
                // TryWrite emits them.
                read_pxds.element_2D.ReadStiffness(read_pxds.header_array, bytes, read_pxds.model_type);
                read_pxds.element_2D.ReadSubsoil_type_id(read_pxds.header_array, bytes, Header.e_ix.PX_2D_SUBS_TYP_TAB.GetHashCode(), Header.e_ix.PX_2D_SUBS_TYP_POC.GetHashCode());
                read_pxds.element_2D.ReadSubsoil(read_pxds.header_array, bytes, read_pxds.model_type);
                read_pxds.element_2D.ReadEccentricity_type_id(read_pxds.header_array, bytes, Header.e_ix.PX_2D_EXC_TYP_TAB.GetHashCode(), Header.e_ix.PX_2D_EXC_TYP_POC.GetHashCode());
                read_pxds.element_2D.ReadEccentricity(read_pxds.header_array, bytes, read_pxds.model_type);
                read_pxds.element_3D.ReadStiffness_type_id(read_pxds.header_array, bytes, Header.e_ix.PX_3D_TUH_TYP_TAB.GetHashCode(), Header.e_ix.PX_3D_ELEM_TYPE_POC.GetHashCode());
                read_pxds.element_3D.ReadStiffness(read_pxds.header_array, bytes, read_pxds.model_type);
            }



            return result;
        }
    }
}
