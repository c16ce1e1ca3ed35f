/*
 * Builds an in-memory set of the cross-section geometries used by members, then writes them as one
 * binary file added to a FilesMy container. TryCreateCSB runs first and fills the section
 * dictionary with one MemberSection per used Section_geometry. TryWriteCSB then walks those
 * sections in key order and writes, for each, its nodes, initial strains, physical nodes, physical
 * lines and physical surfaces, followed by a section header record. After all sections it writes a
 * directory of section headers, the material records, a material header table and a summation
 * table. Materials are collected through TakeMaterialIndex while the physical parts are written,
 * so their records can only follow the sections. Three offsets after the fixed header are first
 * written as -1 and patched at the end, once the positions of the later blocks are known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolverMc;
using static SolverM.VelkaData;
using static SolverM.VelkaData.StructureModification;
using Functions = SolverMc.Functions;

namespace SolverM
{
    /// <summary>
    /// Holds the sections chosen for the file, keyed by section id, together with the fixed header
    /// values. The three private offset fields serve as placeholders while TryWriteCSB writes the
    /// stream.
    /// </summary>
    public class FileCSB
    {
        /// <summary>
        /// Fixed leading values of the file. file_type (8 bytes), version_file (4 bytes) and
        /// offset_header_data_block (8 bytes) take 20 bytes in total, which is why
        /// offset_header_data_block holds 20 and the offset block starts at byte 20.
        /// </summary>
        public class Header
        {
            public long file_type { get; private set; } = 945466094124253138L;
            public int version_file { get; private set; } = 20200406;
            public long offset_header_data_block { get; private set; } = 20;
        }
        /// <summary>
        /// Describes the data block. Its three offsets follow the order of the longs patched at
        /// byte 20, and its counts follow the order in which TryWriteCSB writes the summation table
        /// at the end of the stream.
        /// </summary>
        public class DataAndSummationTable
        {
            public long offset_summation_table { get; private set; } = -1;
            public long offset_header_materials { get; private set; } = -1;
            public long offset_header_member_sections { get; private set; } = -1;
            public int number_material { get; private set; }
            public int number_member_section { get; private set; }
            public int total_number_nodes_member_section { get; private set; }
            public int total_number_initial_strains_member_section { get; private set; }
            public int total_number_physical_nodes_member_section { get; private set; }
            public int total_number_physical_lines_member_section { get; private set; }
            public int total_number_physical_surfaces_member_section { get; private set; }
        }

        /// <summary>
        /// Written as -1 right after the header, then replaced by real stream positions once
        /// TryWriteCSB has written the blocks they point to.
        /// </summary>
        long offset_summation_table = -1;
        long offset_header_materials = -1;
        long offset_header_member_sections = -1;

        /// <summary>
        /// One cross-section prepared for writing. Physical parts refer to nodes and lines by id,
        /// and TryWriteCSB renumbers those ids locally per section.
        /// </summary>
        public class MemberSection
        {
            /// <summary>
            /// When null, every physical part of the section is written with deactivation flag 0.
            /// Otherwise its nodes, lines and surfaces id lists decide which parts get flag 1.
            /// </summary>
            public VelkaData.StructureModification.DeactivationMemberSectionPhysicalPart deactivation = null;
            public VelkaData.Lines lines { get; private set; }
            public VelkaData.Mesh mesh { get; private set; }
            /// <summary>
            /// Maps node id to its coordinates. Only indices 0 and 1 are written, so each array
            /// needs at least two values.
            /// </summary>
            public Dictionary<int, double[]> nodes = new Dictionary<int, double[]>();
            public List<InitialStrain> initial_strains { get; set; } = new List<InitialStrain>();
            public List<PhysicalNode> physical_nodes { get; set; } = new List<PhysicalNode>();
            public List<PhysicalLine> physical_lines { get; set; } = new List<PhysicalLine>();
            public List<PhysicalSurface> physical_surfaces { get; set; } = new List<PhysicalSurface>();
            /// <summary>
            /// Inserts a node only when its id is absent, so the first coordinate given for an id
            /// wins and repeats are ignored instead of throwing. An explicit coordinate takes
            /// precedence; with null, the position is looked up in xyz by node id.
            /// </summary>
            public static void AddNodeToDictionary(Dictionary<int, double[]> nodes, int node_id, VelkaData.Mesh.Xyz xyz, double[] coordinate = null)
            {
                if (!nodes.ContainsKey(node_id))
                {
                    if(coordinate == null)
                        nodes.Add(node_id, xyz.GetNodeXYZ(node_id));
                    else
                        nodes.Add(node_id, coordinate);
                }
            }

            /// <summary>
            /// Builds a MemberSection from a Section_geometry. Geometry nodes are added first with
            /// their own coordinates, so they win over any later mesh lookup for the same id. Then
            /// every node meshed along a non-straight line is added from the section mesh, because
            /// the surface loops written later refer to those interior nodes. Straight lines add no
            /// nodes here.
            /// </summary>
            public static MemberSection CreateMemberSection(Section_geometry s, Mesh mesh, Dictionary<int, FileCSB.MaterialHeader> material_list)
            {
                MemberSection member_section = new MemberSection();
                // Nodes
                foreach (var n in s.nodes.node)
                {
                    AddNodeToDictionary(member_section.nodes, n.id, mesh.xyz, n.coordinate);
                }
                // Arc line
                foreach (var l in s.lines.line)
                {
                    if (!(l is Straight_line))
                        foreach (var d in s.mesh.lin.GetNodesOnLine(l.id))
                            AddNodeToDictionary(member_section.nodes, d, s.mesh.xyz);
                }
                // The physical-part lists are assigned by reference, so the MemberSection and the
                // source section share the same List instances.
                member_section.lines = s.lines;
                member_section.mesh = s.mesh;
                member_section.initial_strains = s.initial_strains;
                member_section.physical_nodes = s.physical_nodes;
                member_section.physical_lines = s.physical_lines;
                member_section.physical_surfaces = s.physical_surfaces;
                member_section.deactivation = s.deactivation;
                return member_section;
            }
        }

        /// <summary>
        /// Per-material bookkeeping for one write. index is the 1-based number written into
        /// physical parts, material_ix selects the entry in VD.materials.material, and visco_id,
        /// when set, selects viscosity parameters. SetData fills the remaining fields while the
        /// material record is written, and the material header table then reads them.
        /// </summary>
        public class MaterialHeader
        {
            public int index { get; private set; }            
            public int material_ix { get; private set; }
            public int material_id { get; private set; }
            public int? visco_id { get; private set; }
            /// <summary>
            /// Stream position of the material's record. It is stored as a double and cast back to
            /// long when the material header table is written.
            /// </summary>
            public double offset_header_material { get; private set; }
            /// <summary>
            /// Receives the visco type chosen in TryWriteCSB, 1 or 2, not that method's local
            /// dll_funciton_type variable.
            /// </summary>
            public int dll_funciton_type { get; private set; }
            public int number_state_value { get; private set; }

            public MaterialHeader() { }
            public MaterialHeader(int index, int material_ix, int material_id, int? visco_id)
            {
                this.index = index;
                this.material_ix = material_ix;
                this.material_id = material_id;
                this.visco_id = visco_id;
            }

            public void SetData(double offset_header_material, int dll_funciton_type, int number_state_value)
            {
                this.offset_header_material = offset_header_material;
                this.dll_funciton_type = dll_funciton_type;
                this.number_state_value = number_state_value;
            }
        }

        /// <summary>
        /// section is filled by TryCreateCSB and read by TryWriteCSB in ascending key order.
        /// </summary>
        public Header header { get; private set; } = new Header();
        public Dictionary<int, MemberSection> section { get; private set; } = new Dictionary<int, MemberSection>();
        public Dictionary<int, MaterialHeader> material_list { get; private set; } = new Dictionary<int, MaterialHeader>();

        public FileCSB() { }

        /// <summary>
        /// Leaves fileCSB null when the table holds no geometry sections or none of them is used,
        /// so callers must expect null; TryWriteCSB returns early on null. Each used entry must be
        /// a Section_geometry or NotImplementedException is thrown. A section id met twice would
        /// make Dictionary.Add throw.
        /// </summary>
        public static void TryCreateCSB(
            VelkaData VD,
            VelkaData.FiniteElementData finiteElementData,
            out FileCSB fileCSB
            )
        {
            fileCSB = null;
            if (VD.sections.member_sections_table.sections_geometry.Count() > 0)
            {
                var m_s_ids = VD.sections.GetUsedMemberSections(VD.members, finiteElementData);

                if (m_s_ids.Count > 0)
                {
                    fileCSB = new FileCSB();
                    foreach (var s in VD.sections.member_sections_table.sections_geometry)
                    {
                        // s.Value is an index into member_sections, and the used-id set is tested
                        // against the id of the section found there.
                        if (m_s_ids.Contains(VD.sections.member_sections[s.Value].id))
                        {
                            if (VD.sections.member_sections[s.Value] is Section_geometry section)
                            {
                                // The section's own mesh is passed, so geometry nodes and arc
                                // nodes are read from the same mesh.
                                MemberSection member_section = MemberSection.CreateMemberSection(section, section.mesh, fileCSB.material_list);
                                fileCSB.section.Add(section.id, member_section);
                            }
                            else
                            {
                                throw new NotImplementedException("Wrong create file *.CSB!");
                            }
                        }
                    }
                }
            }
        }

        private static List<int> GetLoopNodes(Line[] line_objekt, List<Line> line, VelkaData.Mesh mesh, bool reverse_list)
        {
            List<int> lines = new List<int>();
            List<int> line_nodes;
            List<int> nodes = new List<int>();
            for (int i = 0; i < line_objekt.Count(); i++)
            {
                lines.Add(line_objekt[i].id);
                // line_objekt[i].ix indexes the full line list to find the concrete line type,
                // while the line id is what the mesh lookup takes.
                if (line[line_objekt[i].ix] is Straight_line)
                {
                    line_nodes = new List<int>() { line_objekt[i].node.First().id, line_objekt[i].node.Last().id };
                    if (i != 0)
                        if (nodes.Last() != line_nodes[0])
                            line_nodes.Reverse();
                    if (i == 0)
                        nodes.Add(line_nodes.First());
                    nodes.Add(line_nodes.Last());
                }
                else
                {
                    // Curved lines take their nodes from the mesh by line id. When the first line
                    // is curved, its node order is kept as returned.
                    line_nodes = mesh.lin.GetNodesOnLine(lines.Last());
                    if (i != 0)
                        if (nodes.Last() != line_nodes[0])
                            line_nodes.Reverse();
                    for (int j = 0; j < line_nodes.Count; j++)
                        nodes.Add(line_nodes[j]);
                }
            }
            // The list is reversed only when it runs clockwise and reverse_list is false. With
            // reverse_list true, as TryWriteCSB passes for openings, the orientation found is
            // kept.
            if (Mesh.IsClockwiseInPlaneByNodes(mesh, nodes))
                if (!reverse_list)
                    nodes.Reverse();
            return nodes;
        }

        /// <summary>
        /// Assigns 1-based material numbers in order of first use, keyed by material_id. A new id
        /// gets Count+1 before insertion; for example, with two materials stored, a third new id
        /// gets index 3. Asking again for a stored id returns its existing index and ignores the
        /// material_ix and vico_id passed that time.
        /// </summary>
        private static int TakeMaterialIndex(int material_id, int material_ix, int? vico_id, Dictionary<int, MaterialHeader> material_list)
        {
           int index = 0;

            if (!material_list.TryGetValue(material_id, out MaterialHeader mh))
            {
                material_list.Add(material_id, new MaterialHeader(material_list.Count() + 1, material_ix, material_id, vico_id));
                index =  material_list.Count();
            }
            else
            {
                index = mh.index;
            }
            return index;
        }
        /// <summary>
        /// Returns the upper-case runtime type name of the viscosity parameters through name, plus
        /// a size. The size is 1 for the standard linear solid and the length of
        /// e_modulus_viscosity for Kelvin and Maxwell chains. Any other type throws. size is set to
        /// 0 first so it is assigned before the switch.
        /// </summary>
        internal static void GetViscoNameAndSize(Material_visco_parameter visco, ref string name, out int size)
        {
            size = 0;
            name = visco.GetType().Name.ToString().ToUpper();
            switch (visco)
            {
                case Material_visco_isotropic_elastic_standard_linear_solid _:
                    size = 1;
                    break;
                case Material_visco_isotropic_elastic_generalized_kelvin_chain m:
                    size = m.fittingFunction.e_modulus_viscosity.Length;
                    break;
                case Material_visco_isotropic_elastic_generalized_maxwell_chain m:
                    size = m.fittingFunction.e_modulus_viscosity.Length;
                    break;
                default:
                    throw new Exception("Wrong visco data type:" + visco.GetType().ToString());
            }
        }

        /// <summary>
        /// Serializes fileCSB into a MemoryStream and adds the bytes to input under name_csb;
        /// nothing is added when fileCSB is null or holds no sections. list_material_viscosity_id
        /// is passed by ref to FilePNL_INB.Materials.TakeOrAddMaterialId, and the id it returns
        /// keys the local material_list. Any exception is rethrown wrapped, including the
        /// NotImplementedException for unsupported materials.
        /// </summary>
        public static void TryWriteCSB(Dictionary<(int, int?), int> list_material_viscosity_id, VelkaData VD, FilesMy input, string name_csb, FileCSB fileCSB)
        {
            try
            {
                if (fileCSB == null)
                    return;
                if (fileCSB.section.Count() == 0)
                    return;

                VelkaData.Materials materials = VD.materials;
                List<long> list_header_material = new List<long>();
                List<long> list_header_member_sections = new List<long>();

                // Filled by TakeMaterialIndex during the section pass and walked afterwards to
                // write the material records and the material header table.
                Dictionary<int, MaterialHeader> material_list = new Dictionary<int, MaterialHeader>();
                List<int> list_member_sections_id = new List<int>();
                // Written as the path count in section headers and in the first three material
                // cases; every assignment in this method sets it to 1.
                int num_member_path = 1;
                // Running totals for the summation table. The physical-node total counts node
                // references inside physical nodes, not the physical nodes themselves. The line
                // and surface totals count individual lines and surfaces across all physical
                // groups.
                int i,
                    total_number_member_sections = 0,
                    total_number_nodes_member_section = 0,
                    total_number_initial_strains_member_section = 0,
                    total_number_physical_nodes_member_section = 0,
                    total_number_physical_lines_member_section = 0,
                    total_number_physical_surfaces_member_section = 0;
                string name_visco = string.Empty;
                using (var memory_stream = new System.IO.MemoryStream())
                using (var writer = new System.IO.BinaryWriter(memory_stream))
                {
                    // The fixed header takes 8+4+8 = 20 bytes. The three -1 longs that follow
                    // occupy bytes 20 to 43 and are rewritten at the end by seeking back to 20.
                    writer.Write(fileCSB.header.file_type);
                    writer.Write(fileCSB.header.version_file);
                    writer.Write(fileCSB.header.offset_header_data_block);
                    writer.Write(fileCSB.offset_summation_table);
                    writer.Write(fileCSB.offset_header_materials);
                    writer.Write(fileCSB.offset_header_member_sections);
                    // Sections are written in ascending id order. list_member_sections_id and
                    // list_header_member_sections grow in step, so equal indices pair up in the
                    // directory written later.
                    foreach (var entry in fileCSB.section.OrderBy(x => x.Key))
                    {
                        long offset_header_member_section = -1,
                            offset_initial_strains = -1,
                            offset_physical_nodes = -1,
                            offset_physical_lines = -1,
                            offset_physical_surfaces = -1;
                        // Per-section 1-based renumbering: node ids map to the order in which
                        // nodes are written, and line ids map to the order in which lines appear
                        // in the physical-line block. Every lookup uses TryGetValue, so an id
                        // missing from these maps is written as 0.
                        Dictionary<int, int> dictionary_node_of_section = new Dictionary<int, int>();
                        Dictionary<int, int> dictionary_line_of_section = new Dictionary<int, int>();
                        total_number_member_sections++;
                        list_member_sections_id.Add(entry.Key);

                        // ******** HEADER MEMBER SECTION *********
                        offset_header_member_section = memory_stream.Position;

                        // *** NODES ***
                        int number_node_section = 0;
                        // The node count is unknown until the loop ends, so a 0 is written first.
                        // Its position is kept and passed to Functions.WriteToPos together with
                        // the final count.
                        long offset_number_node_section = memory_stream.Position;
                        writer.Write(number_node_section);

                        // Nodes are written in ascending id order as id, x, y; any third
                        // coordinate is not written. number_node_section is incremented before it
                        // is stored, so the first node gets local number 1.
                        foreach (var n in entry.Value.nodes.OrderBy(x => x.Key))
                        {
                            writer.Write(n.Key);
                            writer.Write((double)n.Value[0]);
                            writer.Write((double)n.Value[1]);
                            number_node_section++;
                            dictionary_node_of_section.Add(n.Key, number_node_section);
                        }
                        // Node counts accumulate across all sections for the summation table.
                        Functions.WriteToPos(writer, offset_number_node_section, number_node_section);
                        total_number_nodes_member_section += number_node_section;

                        // *** INITIAL_STRAIN ***
                        offset_initial_strains = memory_stream.Position;
                        // Each initial-strain record is id, eps_x, kappa_y, kappa_z. Physical
                        // parts later refer to a strain by its ix + 1.
                        writer.Write(entry.Value.initial_strains.Count());
                        for (int j = 0; j < entry.Value.initial_strains.Count(); j++)
                        {
                            writer.Write(entry.Value.initial_strains[j].id);
                            writer.Write((double)entry.Value.initial_strains[j].eps_x);
                            writer.Write((double)entry.Value.initial_strains[j].kappa_y);
                            writer.Write((double)entry.Value.initial_strains[j].kappa_z);
                            total_number_initial_strains_member_section++;
                        }

                        // *** PHYSICAL_NODE ***
                        offset_physical_nodes = memory_stream.Position;
                        // Physical nodes are written in two passes. The first writes one
                        // fixed-size record per node: id, deactivation flag, material number,
                        // initial-strain number and area. The second writes their lists of local
                        // node numbers.
                        writer.Write(entry.Value.physical_nodes.Count());
                        for (i = 0; i < entry.Value.physical_nodes.Count(); i++)
                        {
                            writer.Write(entry.Value.physical_nodes[i].id);
                            bool deactivated = false;
                            if (entry.Value.deactivation != null)
                                deactivated = entry.Value.deactivation.nodes.Any(x => x == entry.Value.physical_nodes[i].id);
                            // bool.GetHashCode yields 1 for true and 0 for false, so the flag is
                            // written as an int of 1 or 0.
                            writer.Write(deactivated.GetHashCode());
                            // The material number is the 1-based index from TakeMaterialIndex. It
                            // is keyed by the id that TakeOrAddMaterialId gives for the pair of
                            // material id and viscosity id.
                            writer.Write(
                                TakeMaterialIndex(
                                   FilePNL_INB.Materials.TakeOrAddMaterialId((
                                       entry.Value.physical_nodes[i].physical_properties.GetMaterialId(),
                                       entry.Value.physical_nodes[i].physical_properties.GetViscosityId()),
                                       ref list_material_viscosity_id
                                    ),
                                    entry.Value.physical_nodes[i].physical_properties.GetMaterial(VD).ix,
                                   entry.Value.physical_nodes[i].physical_properties.GetViscosityId(),
                                    material_list
                                    )
                                );
                            // ix + 1 makes the reference 1-based so that 0 can mean no initial
                            // strain; for example, ix 0 is written as 1.
                            if (entry.Value.physical_nodes[i].initial_strain != null)
                                writer.Write(entry.Value.physical_nodes[i].initial_strain.ix + 1);
                            else
                                writer.Write(0);
                            writer.Write((double)entry.Value.physical_nodes[i].area);
                        }
                        // Second pass: for each physical node, the count and the local numbers of
                        // the mesh nodes it covers. Each reference adds one to the physical-node
                        // total.
                        for (i = 0; i < entry.Value.physical_nodes.Count(); i++)
                        {
                            writer.Write(entry.Value.physical_nodes[i].nodes.Count());
                            for (int j = 0; j < entry.Value.physical_nodes[i].nodes.Count(); j++)
                            {
                                dictionary_node_of_section.TryGetValue(entry.Value.physical_nodes[i].nodes[j].id, out int node_of_section);
                                writer.Write(node_of_section);
                                total_number_physical_nodes_member_section++;
                            }
                        }

                        // *** PHYSICAL_LINE ***
                        offset_physical_lines = memory_stream.Position;
                        // The count written is the number of individual lines across all physical
                        // lines, which matches the flattened records below.
                        writer.Write(entry.Value.physical_lines.Sum(x => x.lines.Count()));
                        // Running 1-based line number across the whole section.
                        // dictionary_line_of_section.Add throws if the same line id appears in two
                        // physical lines.
                        int k_magic = 1;
                        for (i = 0; i < entry.Value.physical_lines.Count(); i++)
                        {
                            for (int k = 0; k < entry.Value.physical_lines[i].lines.Count(); k++)
                            {
                                writer.Write(entry.Value.physical_lines[i].lines[k].id);
                                dictionary_line_of_section.Add(entry.Value.physical_lines[i].lines[k].id, k_magic++);
                                bool deactivated = false;
                                if (entry.Value.deactivation != null)
                                    deactivated = entry.Value.deactivation.lines.Any(x => x == entry.Value.physical_lines[i].lines[k].id);
                                writer.Write(deactivated.GetHashCode());
                                writer.Write(
                                    TakeMaterialIndex(
                                         FilePNL_INB.Materials.TakeOrAddMaterialId(
                                            (
                                                entry.Value.physical_lines[i].physical_properties.GetMaterialId(),
                                                entry.Value.physical_lines[i].physical_properties.GetViscosityId()
                                            ),
                                             ref list_material_viscosity_id
                                         ),
                                         entry.Value.physical_lines[i].physical_properties.GetMaterial(VD).ix,
                                         entry.Value.physical_lines[i].physical_properties.GetViscosityId(),
                                        material_list
                                    )
                                );
                                if (entry.Value.physical_lines[i].initial_strain != null)
                                    writer.Write(entry.Value.physical_lines[i].initial_strain.ix + 1);
                                else
                                    writer.Write(0);
                                // Line records end with the physical line's thickness, where node
                                // records end with area. Surface records end with the
                                // initial-strain number.
                                writer.Write((double)entry.Value.physical_lines[i].thickness);
                            }
                        }
                        // Second pass in the same nested order, writing each line's mesh-node
                        // count and local node numbers. The line total counts lines, not nodes.
                        for (i = 0; i < entry.Value.physical_lines.Count(); i++)
                        {
                            for (int k = 0; k < entry.Value.physical_lines[i].lines.Count(); k++)
                            {
                                writer.Write(entry.Value.physical_lines[i].lines[k].node.Count());
                                for (int p = 0; p < entry.Value.physical_lines[i].lines[k].node.Count(); p++)
                                {
                                    dictionary_node_of_section.TryGetValue(entry.Value.physical_lines[i].lines[k].node[p].id, out int node_of_section);
                                    writer.Write(node_of_section);
                                }
                                total_number_physical_lines_member_section++;
                            }
                        }

                        // *** PHYSICAL_SURFACE ***
                        int total_number_surfaces_of_member_section = 0;
                        offset_physical_surfaces = memory_stream.Position;
                        // Placeholder count. The number of physical surface groups is written
                        // first, then overwritten below with the number of individual surfaces,
                        // which is only known after the loop.
                        writer.Write(entry.Value.physical_surfaces.Count());
                        for (i = 0; i < entry.Value.physical_surfaces.Count(); i++)
                        {
                            for (int k = 0; k < entry.Value.physical_surfaces[i].surfaces.Count(); k++)
                            {
                                writer.Write(entry.Value.physical_surfaces[i].surfaces[k].id);
                                bool deactivated = false;
                                if (entry.Value.deactivation != null)
                                    deactivated = entry.Value.deactivation.surfaces.Any(x => x == entry.Value.physical_surfaces[i].surfaces[k].id);
                                writer.Write(deactivated.GetHashCode());
                                writer.Write(TakeMaterialIndex(
                                        FilePNL_INB.Materials.TakeOrAddMaterialId(
                                            (
                                                entry.Value.physical_surfaces[i].physical_properties.GetMaterialId(),
                                                entry.Value.physical_surfaces[i].physical_properties.GetViscosityId()
                                            ),
                                             ref list_material_viscosity_id
                                         ),
                                        entry.Value.physical_surfaces[i].physical_properties.GetMaterial(VD).ix,
                                        entry.Value.physical_surfaces[i].physical_properties.GetViscosityId(),
                                        material_list
                                    )
                                );
                                if (entry.Value.physical_surfaces[i].initial_strain != null)
                                    writer.Write(entry.Value.physical_surfaces[i].initial_strain.ix + 1);
                                else
                                    writer.Write(0);
                                total_number_surfaces_of_member_section++;
                            }
                        }
                        // Second pass: for each surface, its boundary node loop including
                        // openings, then its integrated nodes and its integrated lines.
                        for (i = 0; i < entry.Value.physical_surfaces.Count(); i++)
                        {
                            for (int j = 0; j < entry.Value.physical_surfaces[i].surfaces.Count(); j++)
                            {
                                List<int> mesh_nodes,
                                    nodes = new List<int>();
                                List<List<int>> list_nodes_for_openigs = new List<List<int>>();
                                for (int k = 0; k < entry.Value.physical_surfaces[i].surfaces[j].geometry.lines.Count; k++)
                                {
                                    // line_ix holds the line id used for the mesh lookup, while
                                    // the line's ix selects its entry in the section's line list
                                    // for the type test.
                                    int line_ix = entry.Value.physical_surfaces[i].surfaces[j].geometry.lines[k].id;
                                    if (entry.Value.lines.line[entry.Value.physical_surfaces[i].surfaces[j].geometry.lines[k].ix] is VelkaData.Straight_line)
                                    {
                                        mesh_nodes = new List<int>()
                                    {
                                        entry.Value.physical_surfaces[i].surfaces[j].geometry.lines[k].node.First().id,
                                        entry.Value.physical_surfaces[i].surfaces[j].geometry.lines[k].node.Last().id
                                    };
                                        if (k != 0)
                                            if (nodes.Last() != mesh_nodes[0])
                                                mesh_nodes.Reverse();
                                        if (k == 0)
                                            nodes.Add(mesh_nodes.First());
                                        nodes.Add(mesh_nodes.Last());
                                    }
                                    else
                                    {
                                        mesh_nodes = entry.Value.mesh.lin.GetNodesOnLine(line_ix);
                                        if (k != 0)
                                            if (nodes.Last() != mesh_nodes[0])
                                                mesh_nodes.Reverse();
                                        for (int p = 0; p < mesh_nodes.Count; p++)
                                            nodes.Add(mesh_nodes[p]);
                                    }
                                }
                                // The outer loop is reversed when it runs clockwise. Openings
                                // instead are passed to GetLoopNodes with reverse_list true, which
                                // keeps the orientation found.
                                if (Mesh.IsClockwiseInPlaneByNodes(entry.Value.mesh, nodes))
                                    nodes.Reverse();
                                for (int k = 0; k < entry.Value.physical_surfaces[i].surfaces[j].geometry.openings.Count; k++)
                                {
                                    list_nodes_for_openigs.Add(
                                        GetLoopNodes(entry.Value.physical_surfaces[i].surfaces[j].geometry.openings[k].lines, entry.Value.lines.line, entry.Value.mesh, true)
                                    );
                                }
                                // Each opening's nodes are appended after the outer loop, followed
                                // by the outer loop's first node, so the list returns to the start
                                // after every opening. Continuing the square with an opening loop
                                // 5,6,7,5 gives 1,2,3,4,1,5,6,7,5,1.
                                for (int k = 0; k < list_nodes_for_openigs.Count(); k++)
                                {
                                    for (int p = 0; p < list_nodes_for_openigs[k].Count; p++)
                                    {
                                        nodes.Add(list_nodes_for_openigs[k][p]);
                                    }
                                    nodes.Add(nodes.First());
                                }
                                // Node ids are translated to local numbers; ids not in the
                                // section's node map are written as 0.
                                writer.Write(nodes.Count());
                                for (int k = 0; k < nodes.Count(); k++)
                                {
                                    dictionary_node_of_section.TryGetValue(nodes[k], out int node_of_section);
                                    writer.Write(node_of_section);
                                }
                                writer.Write(entry.Value.physical_surfaces[i].surfaces[j].geometry.integrated_nodes.Count);
                                for (int k = 0; k < entry.Value.physical_surfaces[i].surfaces[j].geometry.integrated_nodes.Count; k++)
                                {
                                    dictionary_node_of_section.TryGetValue(entry.Value.physical_surfaces[i].surfaces[j].geometry.integrated_nodes[k], out int node_of_section);
                                    writer.Write(node_of_section);
                                }
                                // Integrated lines use the local line numbers from the
                                // physical-line block, so a line that belongs to no physical line
                                // is written as 0.
                                writer.Write(entry.Value.physical_surfaces[i].surfaces[j].geometry.integrated_lines.Count);
                                for (int k = 0; k < entry.Value.physical_surfaces[i].surfaces[j].geometry.integrated_lines.Count; k++)
                                {
                                    dictionary_line_of_section.TryGetValue(entry.Value.physical_surfaces[i].surfaces[j].geometry.integrated_lines[k], out int line_of_section);
                                    writer.Write(line_of_section);
                                }

                                total_number_physical_surfaces_member_section++;
                            }
                        }

                        // Seeks back to the surface-count placeholder and writes the real number.
                        // BinaryWriter.Seek takes an int offset, so the position must fit in an
                        // int. Seeking to the end afterwards resumes appending.
                        writer.Seek((int)offset_physical_surfaces, System.IO.SeekOrigin.Begin);
                        writer.Write(total_number_surfaces_of_member_section);

                        // *** CONTINUE ZAPIS DO SOUBORU ***
                        writer.Seek(0, System.IO.SeekOrigin.End);

                        // The section header record follows the section's data. It holds the
                        // section id, the path count, the position of the node block where the
                        // section data begins, and the positions of the initial-strain,
                        // physical-node, physical-line and physical-surface blocks.
                        list_header_member_sections.Add(memory_stream.Position);
                        writer.Write(entry.Key);
                        writer.Write(num_member_path);
                        writer.Write(offset_header_member_section);

                        writer.Write(offset_initial_strains);
                        writer.Write(offset_physical_nodes);
                        writer.Write(offset_physical_lines);
                        writer.Write(offset_physical_surfaces);
                    }
                    // Directory of section headers: a count, then pairs of section id and header
                    // position, in ascending id order.
                    fileCSB.offset_header_member_sections = memory_stream.Position;

                    writer.Write(list_header_member_sections.Count());
                    for (int i_t = 0; i_t < list_header_member_sections.Count(); i_t++)
                    {
                        writer.Write(list_member_sections_id[i_t]);
                        writer.Write(list_header_member_sections[i_t]);
                    }
                    // Material records can only be written now, because material_list is filled
                    // while the physical parts are written. The start position of each record is
                    // stored through SetData for the header table below.
                    foreach (var item in material_list.Values)
                    {
                        // The material_ix stored on first use selects the material.
                        // dll_funciton_type is declared inside the loop, so it starts at 0 for
                        // every material.
                        Material material = materials.material[item.material_ix];
                        int state_value,
                            dll_funciton_type = 0;
                        switch (material)
                        {
                            // Reinforcement has state value 1. size holds the linear flag, the
                            // state value and a viscosity size. Without visco_id the record gets
                            // visco type 1 and 0 state values. With it, the record gets visco type
                            // 2 and a count from NumberStateValue that uses size[2] set by
                            // GetViscoNameAndSize.
                            case Material_isotropic_reinforcement m:
                                num_member_path = 1;
                                list_header_material.Add(memory_stream.Position);
                                state_value = 1;
                                int[] size = { m.linear.GetHashCode(), state_value, 0 };
                                int visco_type = 1, size_visco = 0;
                                
                                if (item.visco_id != null)
                                {
                                    Material_visco_parameter visco = VD.materialViscoParameters.GetMaterialViscoParameterById((int)item.visco_id);
                                    visco_type = 2;
                                    GetViscoNameAndSize(visco, ref name_visco, out size[2]);
                                    size_visco = SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper(), name_visco, size, 1);
                                }
                                item.SetData(
                                    memory_stream.Position,
                                    visco_type,
                                    size_visco
                                );
                                writer.Write(m.id);
                                writer.Write(num_member_path);
                                // Record layout shared by the reinforcement, plastic and linear
                                // elastic cases: id, path count, linear flag, state value, E, G,
                                // mi, specific weight, alfa, then the diagram as a point count
                                // followed by x, y pairs.
                                writer.Write(m.linear.GetHashCode());
                                writer.Write(state_value);
                                writer.Write((double)m.E);
                                writer.Write((double)m.G);
                                writer.Write((double)m.mi);
                                writer.Write((double)m.specific_weight);
                                writer.Write((double)m.alfa);
                                writer.Write(m.diagram.nodes.Count);
                                for (int j = 0; j < m.diagram.nodes.Count; j++)
                                {
                                    writer.Write((double)m.diagram.nodes[j].x);
                                    writer.Write((double)m.diagram.nodes[j].y);
                                }
                                break;
                            // State value is 1 only for Nonlinear behavior; Elastic and any other
                            // value leave it at 0. Viscosity takes precedence over tension
                            // stiffening. Without viscosity but with tension stiffening, the
                            // record still gets visco type 2, with the count from NumberStateValue
                            // under the type name plus "_MEMBER".
                            case Material_isotropic_plastic m:
                                num_member_path = 1;
                                list_header_material.Add(memory_stream.Position);
                                state_value = 0;
                                switch (m.behavior)
                                {
                                    case Material.e_nonlinear_behavior.Nonlinear:
                                        state_value = 1;
                                        break;
                                    case Material.e_nonlinear_behavior.Elastic:
                                        state_value = 0;
                                        break;
                                    default:
                                        break;
                                }
                                int[] size_M = {
                                    m.linear.GetHashCode(),
                                    state_value,
                                    0
                                };
                                visco_type = 1;
                                size_visco = 0;
                                
                                if (item.visco_id != null)
                                {
                                    Material_visco_parameter visco = VD.materialViscoParameters.GetMaterialViscoParameterById((int)item.visco_id);
                                    visco_type = 2;
                                    GetViscoNameAndSize(visco, ref name_visco, out size_M[2]);
                                    size_visco = SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper(), name_visco, size_M, 1);
                                }
                                else if (m.tension_stiffening.type != TensionStiffening.type_stiffness_tension.WITHOUT_TENSION_STIFFENING)
                                {
                                    visco_type = 2;
                                    size_visco = SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper() + "_MEMBER", name_visco, size_M, 1);
                                }
                                item.SetData(memory_stream.Position, visco_type, size_visco);
                                writer.Write(m.id);
                                writer.Write(num_member_path);
                                writer.Write(m.linear.GetHashCode());
                                writer.Write(state_value);
                                writer.Write((double)m.E);
                                writer.Write((double)m.G);
                                writer.Write((double)m.mi);
                                writer.Write((double)m.specific_weight);
                                writer.Write((double)m.alfa);
                                writer.Write(m.diagram.nodes.Count);
                                for (int j = 0; j < m.diagram.nodes.Count; j++)
                                {
                                    writer.Write((double)m.diagram.nodes[j].x);
                                    writer.Write((double)m.diagram.nodes[j].y);
                                }
                                break;
                            // For linear elastic material the linear flag is written as a literal
                            // 1 and the state value as 0. size_L_E[2] starts as dll_funciton_type,
                            // which is 0 here.
                            case Material_isotropic_linear_elastic m:
                                num_member_path = 1;
                                list_header_material.Add(memory_stream.Position);
                                state_value = 0;
                                int[] size_L_E = { 1, state_value, dll_funciton_type };
                                visco_type = 1;
                                size_visco = 0;

                                if (item.visco_id != null)
                                {
                                    Material_visco_parameter visco = VD.materialViscoParameters.GetMaterialViscoParameterById((int)item.visco_id);
                                    visco_type = 2;
                                    GetViscoNameAndSize(visco, ref name_visco, out size_L_E[2]);
                                    size_visco = SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper(), name_visco, size_L_E, 1);
                                }
                                item.SetData(
                                     memory_stream.Position,
                                    visco_type,
                                    size_visco
                                );
                                writer.Write(m.id);
                                writer.Write(num_member_path);
                                writer.Write(1);
                                writer.Write(state_value);
                                writer.Write((double)m.E);
                                writer.Write((double)m.G);
                                writer.Write((double)m.mi);
                                writer.Write((double)m.specific_weight);
                                writer.Write((double)m.alfa);
                                // This type stores no diagram, so a straight line of slope E
                                // through the origin is written as three points. For E = 210000
                                // they are (-1, -210000), (0, 0), (1, 210000).
                                Function f = new Function();
                                f.nodes.Add(new GraphNode(-1, -m.E));
                                f.nodes.Add(new GraphNode(0, 0));
                                f.nodes.Add(new GraphNode(1, m.E));
                                writer.Write(f.nodes.Count);
                                for (int j = 0; j < f.nodes.Count; j++)
                                {
                                    writer.Write((double)f.nodes[j].x);
                                    writer.Write((double)f.nodes[j].y);
                                }
                                break;
                            // For visco-elastic materials the record position comes from the entry
                            // just appended and the visco type is fixed at 2. The state count uses
                            // size {linear flag, 1, 1} for the standard linear solid, or the
                            // length of e_modulus_viscosity for Kelvin and Maxwell chains. The
                            // record ends with a 0 where the other types write the diagram point
                            // count.
                            case Material_isotropic_visco_elastic_standard_linear_solid m:
                                dll_funciton_type = 1;
                                list_header_material.Add(memory_stream.Position);
                                item.SetData(
                                     list_header_material.Last(),
                                    2,
                                    SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper(), name_visco, new int[] { m.linear.GetHashCode(), dll_funciton_type, 1 }, 1)
                                );
                                writer.Write(m.id);
                                // The path count is a literal 1, and the state-value slot holds
                                // dll_funciton_type, which is 1.
                                writer.Write(1);
                                writer.Write(m.linear.GetHashCode());
                                writer.Write(dll_funciton_type);
                                writer.Write((double)m.E);
                                writer.Write((double)m.G);
                                writer.Write((double)m.mi);
                                writer.Write((double)m.specific_weight);
                                writer.Write((double)m.alfa);
                                writer.Write(0);
                                break;
                            case Material_isotropic_visco_elastic_generalized_kelvin_chain m:
                                dll_funciton_type = 1;
                                list_header_material.Add(memory_stream.Position);
                                item.SetData( 
                                     list_header_material.Last(),
                                    2,
                                    SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper(), name_visco, new int[] { m.linear.GetHashCode(), dll_funciton_type, m.fittingFunction.e_modulus_viscosity.Length }, 1)
                                );
                                writer.Write(m.id);
                                writer.Write(1);
                                writer.Write(m.linear.GetHashCode());
                                writer.Write(dll_funciton_type);
                                writer.Write((double)m.E);
                                writer.Write((double)m.G);
                                writer.Write((double)m.mi);
                                writer.Write((double)m.specific_weight);
                                writer.Write((double)m.alfa);
                                writer.Write(0);
                                break;
                            case Material_isotropic_visco_elastic_generalized_maxwell_chain m:
                                dll_funciton_type = 1;
                                list_header_material.Add(memory_stream.Position);
                                item.SetData(
                                    list_header_material.Last(),
                                    2,
                                    SolverMc.FemPnLin.NumberStateValue(m.GetType().Name.ToString().ToUpper(), 
                                                   name_visco, 
                                                   new int[] {
                                                       m.linear.GetHashCode(), 
                                                       dll_funciton_type, 
                                                       m.fittingFunction.e_modulus_viscosity.Length
                                                },
                                                   1)
                                );
                                writer.Write(m.id);
                                writer.Write(1);
                                writer.Write(m.linear.GetHashCode());
                                writer.Write(dll_funciton_type);
                                writer.Write((double)m.E);
                                writer.Write((double)m.G);
                                writer.Write((double)m.mi);
                                writer.Write((double)m.specific_weight);
                                writer.Write((double)m.alfa);
                                writer.Write(0);
                                break;
                            // Any other material type throws, and the outer catch wraps the
                            // exception.
                            default:
                                throw new NotImplementedException("Wrong material for member_section_geometry.");
                        }

                    }

                    // Material header table: a count, then for each material its id, record
                    // position as a long, visco type and state-value count. It follows the same
                    // order as the records above, since material_list is not changed in between.
                    fileCSB.offset_header_materials = memory_stream.Position;

                    writer.Write(material_list.Count);
                    foreach (var m in material_list.Values)
                    {
                        writer.Write(m.material_id);
                        writer.Write((long)m.offset_header_material);
                        writer.Write(m.dll_funciton_type);
                        writer.Write(m.number_state_value);
                    }

                    // Summation table, written in the field order of DataAndSummationTable from
                    // number_material onward.
                    fileCSB.offset_summation_table = memory_stream.Position;

                    writer.Write(material_list.Count);
                    writer.Write(total_number_member_sections);
                    writer.Write(total_number_nodes_member_section);
                    writer.Write(total_number_initial_strains_member_section);
                    writer.Write(total_number_physical_nodes_member_section);
                    writer.Write(total_number_physical_lines_member_section);
                    writer.Write(total_number_physical_surfaces_member_section);

                    // Byte 20 is the end of the fixed header. The three placeholders there are
                    // replaced with the real offsets in the order summation table, materials,
                    // member sections.
                    writer.Seek(20, System.IO.SeekOrigin.Begin);
                    writer.Write(fileCSB.offset_summation_table);
                    writer.Write(fileCSB.offset_header_materials);
                    writer.Write(fileCSB.offset_header_member_sections);

                    // Flush pushes any buffered bytes into the stream before ToArray copies its
                    // contents into the file added to input.
                    writer.Flush();
                    input.AddFile(new FilesMy.File(name_csb, memory_stream.ToArray()));
                } 
            }
            catch(Exception ex)
            {
                // Every failure in this method surfaces as one Exception, with the original kept
                // as InnerException.
                throw new Exception($"Any wrong on file .PNL_CSB .", ex);
            }
        }
    }
}
