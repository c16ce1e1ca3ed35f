/*
 * Builds an in-memory description of a binary solver input and then serializes it into a byte
 * array that is added to a FilesMy container. The description holds calculation parameters,
 * material records, cross-section records, per-macro tables and per-element temperature and water
 * values. FillData must run first: it walks the 2D stiffness entries and surface sections, the 3D
 * solids and the analysis settings, and fills a new FilePNL_INB. While doing so it assigns file
 * material ids by adding (material id, viscosity id) pairs to the caller's dictionary. TryWrite
 * then takes that same dictionary and object, writes each data block after an 84-byte gap, keeps
 * the position of each block's index, and finally seeks back to byte 0 to write the header with
 * those offsets. Sections refer to materials through the ids from that dictionary, and each
 * material record is written under the same id, which ties the two blocks together.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolverMc;
using static SolverM.VelkaData;
using Newtonsoft.Json.Linq;
using System.Diagnostics.Contracts;
using static SolverMc.Functions;
using Functions = SolverMc.Functions;

namespace SolverM
{

    /// <summary>
    /// Holds everything the binary file needs in five parts, each created empty so FillData can
    /// fill them directly; instances come from FillData and are consumed by TryWrite.
    /// </summary>
    public class FilePNL_INB
    {
        /// <summary>
        /// Fixed format constants plus the block offsets that TryWrite fills in while writing; the
        /// header itself is serialized last, at byte 0.
        /// </summary>
        public FilePNL_INB.HeaderINB header_inb { get; private set; } = new FilePNL_INB.HeaderINB();
        /// <summary>
        /// Global settings: FillData copies integration and quadrature defaults from the surfaces
        /// object and the small-strain reset flag from the geotechnical settings.
        /// </summary>
        public FilePNL_INB.CalculationParameters calculation_parameters { get; private set; } = new FilePNL_INB.CalculationParameters();
        /// <summary>
        /// Starts empty; FillData replaces its lists and id maps with the caller's material and
        /// viscosity collections so TryWrite can look records up by id.
        /// </summary>
        public FilePNL_INB.Materials materials { get; private set; } = new FilePNL_INB.Materials();
        /// <summary>
        /// Cross-section records keyed by section id, filled only from surface sections that pass
        /// the FEM PNL check in FillData.
        /// </summary>
        public FilePNL_INB.Sections sections { get; private set; } = new FilePNL_INB.Sections();
        /// <summary>
        /// Macro tables and per-element values for 2D surfaces and 3D soil solids.
        /// </summary>
        public FilePNL_INB.OtherData other_data { get; private set; } = new FilePNL_INB.OtherData();
        public class HeaderINB
        {
            /// <summary>
            /// Number of bytes reserved at the start of the stream: file_type (8) + file_version
            /// (4) + nine offsets of 8 bytes = 84. TryWrite skips this many bytes with Seek before
            /// writing any data and fills them when it seeks back to 0.
            /// </summary>
            public int size_header { get; private set; } = 84;
            /// <summary>
            /// Written as the very first 8 bytes of the file, unchanged.
            /// </summary>
            public long file_type { get; private set; } = 2909858615480212281;
            /// <summary>
            /// This is version of whole binary file.
            /// Has to con-sect with version of local functions that are loading the file.
            /// </summary>
            public int file_version { get; private set; } = 20220401;
            public long offset_header_data_block { get; private set; } = 20;
            /// <summary>
            /// This and the following offsets hold absolute stream positions set by TryWrite where
            /// it writes the matching block's index (for calculation parameters, the values
            /// themselves); a block that is not written leaves its offset at 0 in the header.
            /// </summary>
            public long offset_header_calculation_parameters { get; set; }
            public long offset_header_materials { get; set; }
            public long offset_header_initial_strains { get; set; }
            public long offset_header_cross_sections { get; set; }
            public long offset_header_macro_table_summary { get; set; }
            public long offset_header_macro_data_block { get; set; }
            public long offset_header_finite_element_data_block { get; set; }
            public long offset_header_convert_table_id_block { get; set; }
            /// <summary>
            /// These three versions are written as the first int of the material index, the macro
            /// data descriptor and the finite element descriptor respectively.
            /// </summary>
            public int header_materials_version { get; private set; } = 1;
            public int header_macro_data_block_version { get; private set; } = 1;
            public int header_finete_data_version { get; private set; } = 2;
        }

        /// <summary>
        /// TryWrite serializes these as seven ints: calc_number_int4 first, then calc_number_int8
        /// and calc_number_double8, then the four settings in declaration order.
        /// </summary>
        public class CalculationParameters
        {
            public int calc_number_int8 { get; private set; }
            public int calc_number_double8 { get; private set; }
            /// <summary>
            /// Equals the number of int settings written after the three counts; calc_number_int8
            /// and calc_number_double8 stay 0, and no long or double settings follow in that block.
            /// </summary>
            public int calc_number_int4 { get; private set; } = 4;
            /// <summary>
            /// Set by FillData from GeotechnicalSolidsSettings; stays 0 when the analysis has no
            /// such settings object.
            /// </summary>
            public int reset_small_strain_state_variebles { get; set; }
            public int number_of_integration_points_in_layers { get; set; }
            public int quadrature_type { get; set; }
            /// <summary>
            /// Written as an int through bool.GetHashCode, which gives 1 for true and 0 for false.
            /// </summary>
            public bool results_at_all_integration_points_of_the_layers { get; set; }
        }

        /// <summary>
        /// Material lookup for TryWrite: each id map gives the position of a record in the matching
        /// list, and TryWrite indexes the list with that position to fetch the material or
        /// viscosity parameter.
        /// </summary>
        public class Materials
        {
            public List<Material_visco_parameter> material_visco_parameter { get; set; } = new List<Material_visco_parameter>();
            public Dictionary<int, int> materialviscoparameterIds { get; set; } = new Dictionary<int, int>();
            public List<Material> material { get; set; } = new List<Material>();

            public Dictionary<int, int> materialIds { get; set; } = new Dictionary<int, int>();

            /// <summary>
            /// Returns the file id for a (material id, viscosity id) pair, creating it on first
            /// sight as Count + 1, so ids are 1-based and follow the order in which new pairs
            /// arrive. Example: an empty map given (5, null) returns 1, then (7, 2) returns 2, and
            /// (5, null) again returns 1 without adding anything. The same material with two
            /// different viscosity ids gets two ids, and a null viscosity id is a key distinct from
            /// any number.
            /// </summary>
            public static int TakeOrAddMaterialId((int mat_id, int? visco_id) mat_visco_id, ref Dictionary<(int mat_id, int? visco_id), int> list_material_viscosity_id)
            {
                int id_in_file = 0;
                // On a miss TryGetValue leaves id_in_file at 0, and it is replaced inside this
                // branch before being returned.
                if (!list_material_viscosity_id.TryGetValue(mat_visco_id, out id_in_file))
                {
                    id_in_file = list_material_viscosity_id.Count + 1;
                    list_material_viscosity_id.Add(mat_visco_id, id_in_file);
                }
                return id_in_file;
            }
        }

        /// <summary>
        /// Cross-section data: TryWrite writes each entry as a record with a 16-character type
        /// name, then a section index mapping ids to record positions.
        /// </summary>
        public class Sections
        {
            /// <summary>
            /// Written as the first int of the section index.
            /// </summary>
            public int header_cross_section_version { get; private set; } = 1;
            public int lenght_of_character { get; private set; } = 16;
            public Dictionary<int, SectionBase> section { get; private set; } = new Dictionary<int, SectionBase>();

            /// <summary>
            /// Keeps the first section stored under an id and ignores later ones, so a section
            /// reached through several stiffness entries is stored once with the integration and
            /// quadrature values of the first call.
            /// </summary>
            public void AddSection(int id, SectionBase sec)
            {
                if (!section.TryGetValue(id, out SectionBase exist_sec))
                {
                    section.Add(id, sec);
                }
            }
            /// <summary>
            /// Common base carrying only the id; TryWrite picks the record layout by matching the
            /// concrete laminated or one-layer type.
            /// </summary>
            public class SectionBase
            {
                public int section_id { get; private set; }

                public SectionBase(int section_id)
                {
                    this.section_id = section_id;
                }
            }
            /// <summary>
            /// Multi-layer section; the order of the layer list is the order in which TryWrite
            /// writes the layers.
            /// </summary>
            public class SectionLaminate : SectionBase
            {
                public bool automatic_shear_minimum_enabled { get; private set; } = true;
                /// <summary>
                /// The constructor assigns the caller's list to this field, so the section refers
                /// to that list object itself.
                /// </summary>
                public List<Laminate> layer = new List<Laminate>();
                public SectionLaminate(int section_id, List<Laminate> layer, bool automatic_shear_minimum_enabled) : base(section_id)
                {
                    this.automatic_shear_minimum_enabled = automatic_shear_minimum_enabled;
                    this.layer = layer;
                }
            }
            /// <summary>
            /// Single-material section whose material_reference is a file id from
            /// TakeOrAddMaterialId, not the model's material id.
            /// </summary>
            public class SectionOneLayer : SectionBase
            {
                public int material_reference { get; private set; }
                public int initial_strain_surface_reference { get; private set; }
                public int quadrature_type { get; private set; }
                public int number_of_integration_points { get; private set; }
                public SectionOneLayer(int section_id, int material_reference,
                    int? initial_strain_surface_reference, int number_of_integration_points,
                    int quadrature_type) : base(section_id)
                {
                    this.material_reference = material_reference;
                    // A null initial strain reference is stored as 0, which is what the file
                    // receives for sections without shrinkage data.
                    if (initial_strain_surface_reference != null)
                        this.initial_strain_surface_reference = (int)initial_strain_surface_reference;
                    else this.initial_strain_surface_reference = 0;
                    this.number_of_integration_points = number_of_integration_points;
                    this.quadrature_type = quadrature_type;
                }
            }
            /// <summary>
            /// One layer of a laminated section; TryWrite writes it as 48 bytes: three ints, three
            /// doubles, then quadrature type, integration point count and disable as ints.
            /// </summary>
            public class Laminate
            {
                public int layer_id { get; private set; }
                public int material_reference { get; private set; }
                public int initial_strain_surface_reference { get; private set; }
                public double z_location { get; private set; }
                public double thickness { get; private set; }
                public double direction { get; private set; }
                public int number_of_integration_points { get; private set; }
                public int quadrature_type { get; private set; }
                /// <summary>
                /// FillData fills this from GetHashCode of IsLayerDeactivation for the layer's
                /// index.
                /// </summary>
                public int disable { get; private set; }
                public Laminate(int layer_id, int material_reference,
                    int? initial_strain_surface_reference, double z_location,
                    double thickness, double direction, int number_of_integration_points,
                    int disable, int quadrature_type)
                {
                    this.layer_id = layer_id;
                    this.material_reference = material_reference;
                    if (initial_strain_surface_reference != null)
                        this.initial_strain_surface_reference = (int)initial_strain_surface_reference;
                    else this.initial_strain_surface_reference = 0;
                    this.z_location = z_location;
                    this.thickness = thickness;
                    this.direction = direction;
                    this.number_of_integration_points = number_of_integration_points;
                    this.disable = disable;
                    this.quadrature_type = quadrature_type;
                }
            }
        }
        /// <summary>
        /// Per-macro data for the 2D surfaces and 3D solids FillData selects; TryWrite writes the
        /// summary table, the macro value block and the element value blocks from it, each only
        /// when it has entries.
        /// </summary>
        public class OtherData
        {
            /// <summary>
            /// One entry per selected 2D macro; the lenght_sup values are written as consecutive
            /// doubles, followed by the macro ids in the same order.
            /// </summary>
            public List<PNL_INB_macro_data> macro_data = new List<PNL_INB_macro_data>();
            /// <summary>
            /// Keyed by (dimension, macro id), with 2 for surface macros and 3 for solid macros, so
            /// one id can appear once per dimension. TryWrite sorts the rows by dimension and then
            /// macro id before writing.
            /// </summary>
            public Dictionary<Tuple<int, int>, PNL_INB_table_summary> summay_table = new Dictionary<Tuple<int, int>, PNL_INB_table_summary>();
            /// <summary>
            /// Stays null unless FillData receives non-empty geotechnical solid data; TryWrite
            /// checks for null before writing element value blocks.
            /// </summary>
            public List<PNL_INB_finite_element_data> finite_element_data = null;
            /// <summary>
            /// Element id to its temperature and water values; TryWrite reads each element's values
            /// from here and writes 0 where an element is absent.
            /// </summary>
            public Dictionary<int, (double Temperature, double Water)> geotechSolidInfo = null;

            public class PNL_INB_macro_data
            {
                public int macro_id { get; private set; }
                /// <summary>
                /// FillData stores here the second-smallest absolute component of the vector built
                /// from the macro's bounding box.
                /// </summary>
                public double lenght_sup { get; private set; }
                public PNL_INB_macro_data()
                {

                }
                public PNL_INB_macro_data(int macro_id, double lenght)
                {
                    this.macro_id = macro_id;
                    lenght_sup = lenght;
                }
            }
            /// <summary>
            /// A row of the macro summary table, written by TryWrite as five ints in declaration
            /// order, 20 bytes.
            /// </summary>
            public class PNL_INB_table_summary
            {
                public int macro_id { get; private set; }
                public int macro_element_id_from { get; private set; }
                public int macro_element_id_to { get; private set; }
                public int macro_dimension { get; private set; }
                public int macro_type { get; private set; }
                public PNL_INB_table_summary()
                {

                }
                public PNL_INB_table_summary(int macro_id, int macro_element_id_from, int macro_element_id_to, int macro_dimension, int macro_type)
                {
                    this.macro_id = macro_id;
                    this.macro_element_id_from = macro_element_id_from;
                    this.macro_element_id_to = macro_element_id_to;
                    this.macro_dimension = macro_dimension;
                    this.macro_type = macro_type;
                }
            }
            /// <summary>
            /// Describes one solid macro's element value block: its element range, how many values
            /// each element has, and where the block starts in the stream.
            /// </summary>
            public class PNL_INB_finite_element_data
            {
                public int macro_id { get; private set; }
                public int macro_element_id_from { get; private set; }
                public int macro_element_id_to { get; private set; }
                public int macro_dimension { get; private set; }
                public int macro_type { get; private set; }
                public int number_integration_point_in_element { get; private set; }
                public int number_values { get; private set; }
                public int values_type { get; private set; }
                /// <summary>
                /// Stays -1 until TryWrite records the block's start position through ChangeOffset,
                /// right before writing the values; the descriptor written later carries that
                /// position.
                /// </summary>
                public long offset_macro { get; private set; } = -1;
                public PNL_INB_finite_element_data()
                {

                }
                public PNL_INB_finite_element_data(int macro_id, int macro_element_id_from, int macro_element_id_to, int macro_dimension, int macro_type, int number_integration_point_in_element, int number_values, double values_type)
                {
                    this.macro_id = macro_id;
                    this.macro_element_id_from = macro_element_id_from;
                    this.macro_element_id_to = macro_element_id_to;
                    this.macro_dimension = macro_dimension;
                    this.macro_type = macro_type;
                    this.number_integration_point_in_element = number_integration_point_in_element;
                    this.number_values = number_values;
                    // values_type arrives as a double and is cast in a checked context: 12.0
                    // becomes 12, fractions are truncated toward zero, and NaN or a value outside
                    // the int range throws OverflowException.
                    this.values_type = checked((int)values_type);
                }
                public void ChangeOffset(long offset)
                {
                    offset_macro = offset;
                }
            }

        }
        /// <summary>
        /// Fills a fresh FilePNL_INB from the model and returns it through pnl_inb. Three
        /// independent stages run in order: 2D surface sections and macros when surfaces are
        /// present, 3D solids when geotechSolidInfo has entries, and the geotechnical reset flag.
        /// Along the way, each material/viscosity pair used by a selected section, layer or solid
        /// is registered in list_material_viscosity_id, which TryWrite later walks to write the
        /// material records. Errors surface as exceptions, such as the one thrown for an unknown
        /// surface section type.
        /// </summary>
        public static bool FillData(Mesh mesh, Surfaces surfaces, Solids solids, VelkaData.Materials mats,
            MaterialViscoParameters visc, List<Material_initial_strain> shrinkage, AnalysisTask task, Dictionary<int, (double Temperature, double Water)> geotechSolidInfo,
            Dictionary<(int material_id, int? visco_parameter_id), int> list_material_viscosity_id, FilPXDS filePXDS, VelkaData.Sections section, ElementsSpecialChar specChar, out FilePNL_INB pnl_inb)
        {
            bool succe = true;

            // A new object is made on every call, so nothing from an earlier call carries over;
            // only list_material_viscosity_id, the caller's dictionary, can hold ids from before.
            pnl_inb = new FilePNL_INB();

            // Without surfaces, the whole 2D stage is skipped, leaving the layer settings at 0 and
            // adding no sections, macro data or 2D summary rows.
            if (surfaces != null && surfaces.surface != null)
            {

                // These global values are the fallbacks for sections and layers that leave
                // integration points or quadrature type unset.
                pnl_inb.calculation_parameters.number_of_integration_points_in_layers = surfaces.number_of_integration_points;
                pnl_inb.calculation_parameters.quadrature_type = (int)surfaces.quadrature_type;
                pnl_inb.calculation_parameters.results_at_all_integration_points_of_the_layers = surfaces.save_results_in_all_integration_points;

                // Collects the distinct 2D macros that contain at least one element of a selected
                // stiffness type; the set keeps each macro once even when many of its elements
                // qualify.
                HashSet<int> macros_have_FEMPNL = new HashSet<int>();
                List<int> stiffness_types = new List<int>();
                List<int> elements_FEMPNL = new List<int>();
                
                // Each stiffness entry pairs a key holding a section id (NCSS) with a stiffness
                // type value; entries with NCSS 0 or a section id missing from
                // surface_sections_Ids are skipped.
                foreach (var item in filePXDS.element_2D.stiffness)
                {
                    if (item.Key.NCSS != 0)
                    {
                        if (section.surface_sections_Ids.TryGetValue(item.Key.NCSS, out int section_index))
                        {
                            SurfaceSection finds = section.surface_sections[section_index];
                            // Only sections that pass IsFemPnLinSection against the material list
                            // produce section records and register their stiffness type.
                            bool pnl_inb_base = finds.IsFemPnLinSection(mats);
                            if (pnl_inb_base)
                            {
                                stiffness_types.Add(item.Value);
                                int? integration_points = finds.number_of_integration_points;
                                // Section settings override the global ones: a section with 3
                                // integration points uses 3, and one with null uses the value
                                // copied from surfaces above. Quadrature type is resolved the same
                                // way just below.
                                int int_points_to = integration_points == null ? pnl_inb.calculation_parameters.number_of_integration_points_in_layers : (int)integration_points;

                                quadrature_type? quadrature_type = finds.quadrature_type;
                                int quad_type_to = quadrature_type == null ? pnl_inb.calculation_parameters.quadrature_type : (int)quadrature_type;

                                // For the four single-layer kinds, the same record is built:
                                // section id, file id of the (material, viscosity) pair, shrinkage
                                // id, and the resolved integration and quadrature values.
                                switch (finds)
                                {
                                    case SurfaceSection_uniform uni:
                                        {
                                            pnl_inb.sections.AddSection(uni.id, new Sections.SectionOneLayer(section_id: uni.id,
                                                FilePNL_INB.Materials.TakeOrAddMaterialId((uni.physical_properties.GetMaterialId(), uni.physical_properties.GetViscosityId()), ref list_material_viscosity_id),
                                                uni.physical_properties.GetShrinkageId(), int_points_to, quad_type_to));
                                            break;
                                        }
                                    case SurfaceSection_variable vari:
                                        {
                                            pnl_inb.sections.AddSection(vari.id, new Sections.SectionOneLayer(section_id: vari.id,
                                                FilePNL_INB.Materials.TakeOrAddMaterialId((vari.physical_properties.GetMaterialId(), vari.physical_properties.GetViscosityId()), ref list_material_viscosity_id),
                                                vari.physical_properties.GetShrinkageId(), int_points_to, quad_type_to));
                                            break;
                                        }
                                    case SurfaceSection_circle circ:
                                        {
                                            pnl_inb.sections.AddSection(circ.id, new Sections.SectionOneLayer(section_id: circ.id,
                                                FilePNL_INB.Materials.TakeOrAddMaterialId((circ.physical_properties.GetMaterialId(), circ.physical_properties.GetViscosityId()), ref list_material_viscosity_id),
                                                circ.physical_properties.GetShrinkageId(), int_points_to, quad_type_to));
                                            break;
                                        }
                                    case SurfaceSection_matrix matr:
                                        {
                                            pnl_inb.sections.AddSection(matr.id, new Sections.SectionOneLayer(section_id: matr.id,
                                                FilePNL_INB.Materials.TakeOrAddMaterialId((matr.physical_properties.GetMaterialId(), matr.physical_properties.GetViscosityId()), ref list_material_viscosity_id),
                                                matr.physical_properties.GetShrinkageId(), int_points_to, quad_type_to));
                                            break;
                                        }
                                    // Each layer's pair gets a file id, reusing the existing one
                                    // when the pair was seen before. Unlike the single-layer
                                    // cases, a layer falls back to the surfaces-level integration
                                    // points and quadrature type rather than int_points_to and
                                    // quad_type_to.
                                    case SurfaceSection_laminated layer:
                                        {
                                            List<Sections.Laminate> layers = new List<Sections.Laminate>();
                                            // only_uni stays true until the first layer whose
                                            // material is FEM PNL nonlinear, and it is no longer
                                            // updated after that.
                                            bool only_uni = true;
                                            bool phase_section = layer.phase_section;
                                            for (int i = 0; i < layer.layers.Count; i++)
                                            {
                                                layers.Add(new Sections.Laminate(layer_id: layer.layers[i].id,
                                                FilePNL_INB.Materials.TakeOrAddMaterialId((layer.layers[i].physical_properties.GetMaterialId(), layer.layers[i].physical_properties.GetViscosityId()), ref list_material_viscosity_id),
                                                layer.layers[i].physical_properties.GetShrinkageId(),
                                                layer.layers[i].z_location, layer.layers[i].thickness, layer.layers[i].direction_angle,
                                                layer.layers[i].integration_points ?? surfaces.number_of_integration_points,
                                                layer.IsLayerDeactivation(i).GetHashCode(),
                                                (int)(layer.layers[i].quadrature_type ?? surfaces.quadrature_type)));
                                                Material mat = layer.layers[i].physical_properties.GetMaterial(mats);
                                                if (only_uni) 
                                                {
                                                    only_uni = !mat.IsFempnlinNonlinear();
                                                }
                                            }
                                            if (pnl_inb_base || !only_uni || phase_section)
                                            {
                                            pnl_inb.sections.AddSection(layer.id, new Sections.SectionLaminate(section_id: layer.id,
                                            layer: layers,
                                            automatic_shear_minimum_enabled: layer.automatic_shear_stiffness));
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            // Any other section type stops FillData with an
                                            // exception naming the type; ids registered before it
                                            // remain in the caller's dictionary.
                                            throw new Exception("Unknown surface section \"" + finds.GetType().ToString() + "\".");
                                        }
                                }
                            }
                        }
                    }
                }

                stiffness_types.Sort();

                // Elements are mapped to macros in two steps: first every element whose stiffness
                // type is among the selected ones, then the 2D macro each such element belongs to.
                foreach (var data in filePXDS.element_2D.stiffness_type_id)
                {
                    if (stiffness_types.Any(x => x == data.Value))
                    {
                        elements_FEMPNL.Add(data.Key);
                    }
                }
                foreach (int ele_fem in elements_FEMPNL)
                {
                    macros_have_FEMPNL.Add(mesh.GetMacro2dByElement(ele_fem));
                }

                // Each selected macro that is a standard, non-rigid surface gets one macro_data
                // entry and at most one 2D summary row; macros missing from surfaceIds or of
                // another surface kind are skipped.
                foreach (int macros in macros_have_FEMPNL)
                {
                    if (surfaces.surfaceIds.TryGetValue(macros, out int surf_id))
                    {
                        Surface surf = surfaces.surface[surf_id];
                        // GetType().Equals compares exact types, so a section class derived from
                        // SurfaceSection_rigid is not treated as rigid here.
                        if (surf is Surface_standard std)
                            if (!std.section.GetType().Equals(typeof(SurfaceSection_rigid)))
                            {
                                // The min and max corners of the bounding box of the macro's nodes
                                // are combined by CreateVectorAB into ab.
                                List<int> nods = mesh.GetMacro2dNodes(surf.id).ToList();
                                mesh.TryGetCoordinateMinMaxNodes(nods, out double[] min, out double[] max);
                                double[] ab = CreateVectorAB(min, max);

                                // Absolute values are sorted ascending and index 1 is kept: for ab
                                // = (4, -0.2, 10) the sorted absolutes are (0.2, 4, 10), so 4 is
                                // stored as lenght_sup.
                                var abs_ab = Functions.Mathematical.AbsArray(ab);
                                Array.Sort(abs_ab);
                                pnl_inb.other_data.macro_data.Add(new OtherData.PNL_INB_macro_data(surf.id, abs_ab[1]));
                                // Dimension 2 in the key keeps this row apart from a solid with
                                // the same id, which uses dimension 3.
                                Tuple<int, int> tuple_key = new Tuple<int, int>(2, surf.id);
                                if (!pnl_inb.other_data.summay_table.TryGetValue(tuple_key, out _))
                                {
                                    // The row takes the macro's first and last element ids from
                                    // the mesh table; dimension 2 and macro type 1 are fixed
                                    // values.
                                    Mesh.Mto.Macro2d mto = mesh.mto.GetMacro2d(surf.id);
                                    pnl_inb.other_data.summay_table.Add(tuple_key, new OtherData.PNL_INB_table_summary(surf.id,
                                        mto.firstElem, mto.lastElem, 2, (int)1));
                                }
                            }
                    }
                }

            }

            // The 3D stage needs non-empty temperature/water data; only then is the element value
            // list created, so finite_element_data stays null otherwise.
            if (geotechSolidInfo is not null && geotechSolidInfo.Count > 0)
            {
                pnl_inb.other_data.finite_element_data = new List<OtherData.PNL_INB_finite_element_data>();
                pnl_inb.other_data.geotechSolidInfo = geotechSolidInfo;
                // Each solid looks up its 3D macro in the mesh table and then the solid again by
                // that macro id; a solid without physical properties registers no material and
                // gets no rows.
                for (int i = 0; i < solids.solid.Count; i++)
                {
                    Mesh.Mto.Macro3d macro3d = mesh.mto.GetMacro3d(solids.solid[i].id);
                    Solid finds = solids.GetSolidById(macro3d.macro);
                    if (finds.physical_properties != null)
                    {
                        Material mat = mats.GetMaterialById(finds.physical_properties.GetMaterialId());
                        // A thermal material is registered once per element rather than once per
                        // solid, because each element's temperature and water values can select a
                        // different variant of it.
                        if (mat is Material_thermal thermal)
                        {
                            // Element ids run from firstElem to lastElem inclusive: firstElem 201
                            // and lastElem 204 give four passes, for elements 201 to 204.
                            for (int elem = 0; elem < macro3d.lastElem - macro3d.firstElem + 1; elem++)
                            {
                                int element_id = macro3d.firstElem + elem;
                                // The key combines the base material id with the element's
                                // temperature, taken from the reference and solid temperature
                                // data, and its water value; the matching entry of
                                // material_temperature_water_data is the variant whose id is
                                // registered.
                                Tuple<int, double, bool> tuple_mat_temp_water = Tuple.Create(mat.id, ElementsSpecialChar.GetTemperature(element_id, specChar.reference_temperature, specChar.solid_temperature_water), ElementsSpecialChar.GetWater(element_id, specChar.solid_temperature_water));
                                specChar.material_temperature_water_data.TryGetValue(tuple_mat_temp_water, out Material mat_final);
                                // Registering the variant id with the solid's viscosity id gives
                                // each distinct variant its own file id, and elements that share a
                                // variant reuse it.
                                FilePNL_INB.Materials.TakeOrAddMaterialId((mat_final.id, finds.physical_properties.GetViscosityId()), ref list_material_viscosity_id);
                            }
                        }
                        else
                        {
                            // Non-thermal materials are registered once per solid under their own
                            // id.
                            FilePNL_INB.Materials.TakeOrAddMaterialId((finds.physical_properties.GetMaterialId(), finds.physical_properties.GetViscosityId()), ref list_material_viscosity_id);
                        }
                        // The check uses the solid's base material, not a thermal variant; only
                        // soil materials of this type get an element value block and a 3D summary
                        // row.
                        if (finds.physical_properties.GetMaterial(mats) is Material_isotropic_nonlinear_elastic_geotechnics_soil)
                        {
                            // Arguments: macro id, element range, dimension 3, macro type 1, one
                            // integration point per element, two values per element (written later
                            // as temperature, then water), and a values_type of 2^2 + 2^3 = 12.
                            pnl_inb.other_data.finite_element_data.Add(new OtherData.PNL_INB_finite_element_data(macro3d.macro, macro3d.firstElem, macro3d.lastElem, 3, 1, 1, 2, Math.Pow(2, 2) + Math.Pow(2, 3)));
                            // Keyed by the solid id under dimension 3; an existing row with that
                            // key is left unchanged.
                            Tuple<int, int> tuple_key = new Tuple<int, int>(3, solids.solid[i].id);
                            if (!pnl_inb.other_data.summay_table.TryGetValue(tuple_key, out _))
                            {
                                Mesh.Mto.Macro3d mto = mesh.mto.GetMacro3d(solids.solid[i].id);
                                pnl_inb.other_data.summay_table.Add(tuple_key, new OtherData.PNL_INB_table_summary(solids.solid[i].id,
                                    mto.firstElem, mto.lastElem, 3, 1));
                            }
                        }
                    }
                }
            }

            // Only GeotechnicalSolidsSettings sets the reset flag; any other settings type leaves
            // it at 0.
            if (task.analysis.geotechnicalSettings is not null)
            {
                if (task.analysis.geotechnicalSettings is GeotechnicalSolidsSettings geoset)
                {
                    pnl_inb.calculation_parameters.reset_small_strain_state_variebles = geoset.reset_small_strain_state.GetHashCode();
                }
            }
            

            if(!(pnl_inb is null) && !(pnl_inb.materials is null) && !(pnl_inb.materials.material is null) && !(pnl_inb.materials.material_visco_parameter is null))
            {
              // The material and viscosity lists and id maps are the caller's objects, assigned by
              // reference, so TryWrite reads the whole model material set through pnl_inb, and
              // later changes to mats or visc show through it.
              pnl_inb.materials.materialIds = mats.materialIds;
              pnl_inb.materials.material = mats.material;
              pnl_inb.materials.materialviscoparameterIds = visc.materialviscoparameterIds;
              pnl_inb.materials.material_visco_parameter = visc.material_visco_parameter;
            }

            // succe is not changed anywhere above, so a normal return gives true.
            return succe;
        }
        public FilePNL_INB() : base() { }

    /// <summary>
    /// Serializes pnl_inb into a MemoryStream and adds the bytes to input under file_name. After
    /// the header gap, it writes the calculation parameters, the material data (each material's
    /// optional time-dependent extension before its record), the section records and section index,
    /// the macro summary table, the macro values with their descriptor, and the element value
    /// blocks with their descriptor. It then writes a tagged conversion table and finally the
    /// header at byte 0. Nothing is written or added when there are no material pairs, sections or
    /// summary rows.
    /// </summary>
    public static bool TryWrite(FilePNL_INB pnl_inb, Dictionary<(int material_id, int? visco_parameter_id), int> list_material_viscosity_id,
        string file_path, string file_name, string back_up_add_name, FilesMy input, int set)
    {
        bool succe = true;

        // Rows of the conversion table, one per (material, viscosity) pair, added in the order the
        // pairs are enumerated.
        List<(int id, int material_id, int shrinkage_id, int visco_id)> convert_table_id = new List<(int id_in_file, int material_id, int shrinkage_id, int visco_parameter_id)>();

        // With none of the three present, the method returns true without adding a file.
        if (list_material_viscosity_id.Count > 0 || pnl_inb.sections.section.Count > 0 || pnl_inb.other_data.summay_table.Count > 0)
        {
            // Everything is built in memory first, because the header at byte 0 needs offsets that
            // are known only after the later blocks are written.
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter sw = new BinaryWriter(stream))
            {
                int length_of_character_section;
                // Seeking past the end of an empty MemoryStream and writing there zero-fills the
                // 84-byte gap, which the header overwrites at the end.
                sw.Seek(pnl_inb.header_inb.size_header, SeekOrigin.Begin);
                pnl_inb.header_inb.offset_header_calculation_parameters = stream.Position;
                // Seven ints, 28 bytes: the counts 4, 0 and 0, then the reset flag, integration
                // points, quadrature type, and the results flag as 1 or 0 through
                // bool.GetHashCode.
                sw.Write(pnl_inb.calculation_parameters.calc_number_int4);
                sw.Write(pnl_inb.calculation_parameters.calc_number_int8);
                sw.Write(pnl_inb.calculation_parameters.calc_number_double8);
                sw.Write(pnl_inb.calculation_parameters.reset_small_strain_state_variebles);
                sw.Write(pnl_inb.calculation_parameters.number_of_integration_points_in_layers);
                sw.Write(pnl_inb.calculation_parameters.quadrature_type);
                sw.Write(pnl_inb.calculation_parameters.results_at_all_integration_points_of_the_layers.GetHashCode());




                // Materials
                List<(int mat_id, long offset)> material_id_offset = new List<(int mat_id, long offset)>();
                // Width of every material and viscosity type name field; names are padded or cut
                // to exactly 72 ASCII characters.
                int length_of_character_material = 72;
                // These local helpers share sw, stream and the width variables with the loops
                // below; length_of_character_section is assigned before the section loop, the only
                // place this helper is called.
                void write_cross_section_type(string cross_section_type_name)
                {
                    if (length_of_character_section - cross_section_type_name.Length < 0)
                        MessageBox.Show("[WARNING]: The type laminated cross section name is long. Change size length_of_character. Input.cs => CreatePnlInbFile ");
                    // PadRight then Substring keeps the field exactly the set width:
                    // "ONE_LAYER_CS" (12 characters) gets four trailing spaces, and a 20-character
                    // name is cut to its first 16 after the warning box is shown.
                    cross_section_type_name = cross_section_type_name.PadRight(length_of_character_section).Substring(0, length_of_character_section);
                    Functions.WriteAscii(sw, cross_section_type_name);
                }
                // Material record header: file id (int), 72-character type name, version (int),
                // and the position of the time-dependent extension (long, 0 when there is none).
                // The position recorded for the material index is the start of this header, not
                // the start of the extension written before it.
                void write_header_material(int mat_id, string mat_type, int mat_version, long offset_material_time_dependent_extension)
                {
                    material_id_offset.Add((mat_id, stream.Position));
                    sw.Write(mat_id);
                    write_name_material(mat_type);
                    sw.Write(mat_version);
                    sw.Write(offset_material_time_dependent_extension);
                }
                // Six doubles, 48 bytes, shared by most isotropic records; every caller here
                // passes 0 as the temperature.
                void write_material_base(double mat_temperature, double mat_E, double mat_G, double mat_mi, double mat_specific_weight, double mat_alfa)
                {
                    sw.Write((double)mat_temperature);
                    sw.Write((double)mat_E);
                    sw.Write((double)mat_G);
                    sw.Write((double)mat_mi);
                    sw.Write((double)mat_specific_weight);
                    sw.Write((double)mat_alfa);
                }
                // Diagram layout: two ints of value 4, the node count, then x and y of each node
                // as doubles; a diagram with 3 nodes takes 12 + 3 * 16 = 60 bytes.
                void write_material_diagram_stress_strain(List<GraphNode> mat_nodes)
                {
                    sw.Write((int)4);
                    sw.Write((int)4);
                    sw.Write((int)mat_nodes.Count());
                    for (int k = 0; k < mat_nodes.Count(); k++)
                    {
                        sw.Write((double)mat_nodes[k].x);
                        sw.Write((double)mat_nodes[k].y);
                    }
                }
                // Writes the tension stiffening type through GetHashCode, followed by four
                // doubles; used by the member plastic and damage materials.
                void write_tendion_stiffening(TensionStiffening tens)
                {
                    sw.Write(tens.type.GetHashCode());
                    sw.Write((double)tens.calculational_axial_tensile_strength);
                    sw.Write((double)tens.calculational_crack_strain);
                    sw.Write((double)tens.exponent_parabola);
                    sw.Write((double)tens.exponent_tension_stiffening);
                }
                // Writes the elements with no length prefix; in the chain cases below, the
                // chain_size written just before is the only count in the stream.
                void write_material_array_double(double[] array)
                {
                    for (int i = 0; i < array.Count(); i++)
                    {
                        sw.Write((double)array[i]);
                    }
                }
                // Same padding rule as the section name helper but 72 wide:
                // "MATERIAL_ISOTROPIC_LINEAR_ELASTIC" (33 characters) is followed by 39 spaces.
                void write_name_material(string materials_type)
                {
                    if (length_of_character_material - materials_type.Length < 0)
                        MessageBox.Show("[WARNING]: The material name is long. Change size length_of_character_material. Input.cs => CreatePnlInbFile ");
                    materials_type = materials_type.PadRight(length_of_character_material).Substring(0, length_of_character_material);
                    Functions.WriteAscii(sw, materials_type);
                }
                // Stiffness-matrix layer record: temperature, two transverse shear moduli,
                // specific weight and two thermal coefficients, then six matrix terms, 12 doubles
                // in all.
                void write_layer_stiffness(double temperature, double Gyz, double Gxz, double specific_weight, 
                    double thermal_coef_x, double thermal_coef_y, double[] matrix)
                {
                    sw.Write((double)temperature);
                    sw.Write((double)Gyz);
                    sw.Write((double)Gxz);
                    sw.Write((double)specific_weight);
                    sw.Write((double)thermal_coef_x);
                    sw.Write((double)thermal_coef_y);

                    // The matrix terms go out in the index order 0, 3, 5, 1, 2, 4 rather than 0 to
                    // 5, so matrix needs at least six entries, and a reader receives them in this
                    // order.
                    sw.Write((double)matrix[0]);
                    sw.Write((double)matrix[3]);
                    sw.Write((double)matrix[5]);
                    sw.Write((double)matrix[1]);
                    sw.Write((double)matrix[2]);
                    sw.Write((double)matrix[4]);
                }
                // One material record per dictionary entry: pair.Key holds the model material and
                // viscosity ids, and pair.Value is the file id.
                foreach (var pair in list_material_viscosity_id)
                {
                    // materialIds gives the position of the material in the material list, which
                    // is then indexed directly.
                    pnl_inb.materials.materialIds.TryGetValue(pair.Key.material_id, out int material_i);

                    // visco_id_mat holds the pair's file id, the same number sections store as
                    // material_reference, and it becomes the id in the material header.
                    int visco_id_mat = pair.Value;

                    VelkaData.Material material_exist = pnl_inb.materials.material[material_i];
                    Material_visco_parameter mat_visco_param_exist = null;
                    // A viscosity record is looked up only when the pair has a viscosity id that
                    // is present in materialviscoparameterIds; otherwise no extension is written.
                    if (pair.Key.visco_parameter_id is not null)
                    {
                        if (pnl_inb.materials.materialviscoparameterIds.TryGetValue((int)pair.Key.visco_parameter_id, out int mat_visco_param_id)) 
                        {
                            mat_visco_param_exist = pnl_inb.materials.material_visco_parameter[mat_visco_param_id];
                        } 
                    }
                        
                    // Conversion row: the material's id_org when it has one, else its id; then its
                    // id; then the pair's file id; then the viscosity parameter id, or 0 without
                    // one.
                    convert_table_id.Add((material_exist.id_org ?? material_exist.id, material_exist.id, pair.Value, mat_visco_param_exist is null? 0 : mat_visco_param_exist.id));
                    // temperature stays 0 for every record written here; type and
                    // stiffness_matrix_type start at -1 for each pair and keep that value when the
                    // enum matches neither listed case; the extension offset stays 0 without a
                    // viscosity record.
                    double temperature = 0;
                    int mat_version = 0;
                    int type = -1;
                    int stiffness_matrix_type = -1;
                    long offset_material_time_dependent_extension = 0;

                    if (mat_visco_param_exist is not null)
                    {
                        // The extension is written before the material header so that its start
                        // position can be passed into that header.
                        offset_material_time_dependent_extension = stream.Position;
                        switch (mat_visco_param_exist)
                        {
                            case VelkaData.Material_visco_isotropic_elastic_standard_linear_solid visco:
                                {
                                    // Extension layout: a 72-character type name, then
                                    // type-specific values; the name comes from the runtime type,
                                    // so a derived class writes its own name.
                                    write_name_material(visco.GetType().Name.ToString().ToUpper());
                                    // A count of 1 sits where the chain types write chain_size,
                                    // followed by one eta and one viscosity modulus.
                                    sw.Write(1);
                                    sw.Write((double)visco.eta);
                                    sw.Write((double)visco.e_modulus_viscosity);
                                    // A NaN e_modulus_one is replaced by the first value returned
                                    // from the material's TryGetMaterialParametres, and its other
                                    // out values are discarded; the chain cases below do the same.
                                    if (Double.IsNaN(visco.e_modulus_one))
                                    {
                                        material_exist.TryGetMaterialParametres(out double asd, out double Gmain, out double alfasd, out double[] f, out double specw, out VelkaData.StructureModification.SurfaceModification shr);
                                        sw.Write((double)asd);
                                    }
                                    else
                                    {
                                    sw.Write((double)visco.e_modulus_one);
                                    }
                                    break;
                                }
                            case VelkaData.Material_visco_isotropic_elastic_generalized_kelvin_chain visco:
                                {
                                    write_name_material(visco.GetType().Name.ToString().ToUpper());
                                    // chain_size comes before the eta and viscosity modulus
                                    // arrays; the Kelvin chain ends with the aging flag through
                                    // GetHashCode, a field the Maxwell chain does not have.
                                    sw.Write(visco.chain_size);
                                    write_material_array_double(visco.fittingFunction.eta);
                                    write_material_array_double(visco.fittingFunction.e_modulus_viscosity);
                                    if (Double.IsNaN(visco.e_modulus_one))
                                    {
                                        material_exist.TryGetMaterialParametres(out double asd, out double Gmain, out double alfasd, out double[] f, out double specw, out VelkaData.StructureModification.SurfaceModification shr);
                                        sw.Write((double)asd);
                                    }
                                    else
                                    {
                                    sw.Write((double)visco.e_modulus_one);
                                    }
                                    sw.Write(visco.aging.GetHashCode());
                                    break;
                                }
                            case VelkaData.Material_visco_isotropic_elastic_generalized_maxwell_chain visco:
                                {
                                    write_name_material(visco.GetType().Name.ToString().ToUpper());
                                    sw.Write(visco.chain_size);
                                    write_material_array_double(visco.fittingFunction.eta);
                                    write_material_array_double(visco.fittingFunction.e_modulus_viscosity);
                                    if (Double.IsNaN(visco.e_modulus_one))
                                    {
                                        material_exist.TryGetMaterialParametres(out double asd, out double Gmain, out double alfasd, out double[] f, out double specw, out VelkaData.StructureModification.SurfaceModification shr);
                                        sw.Write((double)asd);
                                    }
                                    else
                                    {
                                         sw.Write((double)visco.e_modulus_one);
                                    }
                                    break;
                                }


                        }
                    }

                // Cases are tested from top to bottom, and a type pattern also matches derived
                // types, so moving a case above another can change which layout a subclass
                // receives.
                switch (material_exist)
                {
                    // Material_developer writes only its header, with no parameters after it.
                    case VelkaData.Material_developer evnoro:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, evnoro.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            break;
                        }
                    // Isotropic linear elastic: header plus the six base doubles.
                    case VelkaData.Material_isotropic_linear_elastic iso:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, iso.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            write_material_base(temperature, iso.E, iso.G, iso.mi, iso.specific_weight, iso.alfa);
                            break;
                        }
                    // Layer stiffness matrix material: header plus the 12-double layer record.
                    case Material_orthotropic_linear_elastic_stiffness_matrix_layer iso:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, iso.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            write_layer_stiffness(temperature, iso.Gyz, iso.Gxz, iso.specific_weight, iso.thermal_coef_x, iso.thermal_coef_y, iso.matrix);
                            break;
                        }
                    // These three stiffness-matrix types write nothing, so they get no header and
                    // no index entry, although their conversion row has already been added above.
                    case Material_isotropic_linear_elastic_stiffness_matrix:
                    case Material_orthotropic_linear_elastic_surface_stiffness_matrix:
                    case Material_orthotropic_linear_elastic_solid_stiffness_matrix:
                        {
                            break;
                        }
                    // The Mises, Tresca, Drucker-Prager and Mohr-Coulomb nonlinear elastic types
                    // share one layout: header, linear flag through GetHashCode, base doubles and
                    // stress-strain diagram.
                    case Material_isotropic_nonlinear_elastic_mises mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            write_material_diagram_stress_strain(mises.diagram.nodes);

                            break;
                        }
                    case Material_isotropic_nonlinear_elastic_tresca mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            write_material_diagram_stress_strain(mises.diagram.nodes);

                            break;
                        }
                    case Material_isotropic_nonlinear_elastic_drucker_prager mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            write_material_diagram_stress_strain(mises.diagram.nodes);

                            break;
                        }
                    case Material_isotropic_nonlinear_elastic_mohr_coulomb mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            write_material_diagram_stress_strain(mises.diagram.nodes);

                            break;
                        }
                    // Masonry surface: no diagram; three doubles follow the base values instead.
                    case Material_isotropic_nonlinear_elastic_masonry_surface mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            sw.Write((double)mises.hardening);
                            sw.Write((double)mises.ultimate_tensile_strength_x);
                            sw.Write((double)mises.ultimate_tensile_strength_y);
                            break;
                        }
                    case Material_isotropic_nonlinear_elastic_without_wall_tension_surface mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            break;
                        }
                    // Soil: six doubles after the base values, then a flag with optional
                    // small-strain data.
                    case Material_isotropic_nonlinear_elastic_geotechnics_soil mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            sw.Write((double)mises.cohesion);
                            sw.Write((double)mises.friction_angle);
                            sw.Write((double)mises.e_oedometric_reference);
                            sw.Write((double)mises.pressure_reference);
                            sw.Write((double)mises.m_power);
                            sw.Write((double)mises.structural_strength_coefficient);
                            // Both values must be present: with both set, the record gets int 1
                            // and two doubles (20 bytes); if either is null, it gets int 0 and
                            // nothing more.
                            if (mises.shear_modus_initial_reference != null && mises.shear_strainthreshold != null)
                            {
                                sw.Write((int)1);
                                sw.Write((double)mises.shear_modus_initial_reference);
                                sw.Write((double)mises.shear_strainthreshold);
                            }
                            else
                            {
                                sw.Write((int)0);
                            }
                            break;
                        }
                    // Member plastic: the name gets a "_MEMBER" suffix, and the version field
                    // holds 20231201 instead of mat_version. The body is linear flag, behavior
                    // code, base, diagram and tension stiffening.
                    case VelkaData.Material_isotropic_plastic plas:
                        {
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper() + "_MEMBER", 20231201, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            // Behavior code: Plastic gives 1 and Elastic gives 0; any other enum
                            // value leaves the -1 set at the start of this pair's pass.
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            write_tendion_stiffening(plas.tension_stiffening);
                            break;
                        }
                    // Mises, Tresca, Drucker-Prager and Mohr-Coulomb plastic share a layout that
                    // puts the membrane flag before the linear flag, then behavior code, base and
                    // diagram, with no tension stiffening.
                    case VelkaData.Material_isotropic_plastic_mises plas:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.membrane.GetHashCode());
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            break;
                        }
                    case VelkaData.Material_isotropic_plastic_tresca plas:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.membrane.GetHashCode());
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            break;
                        }
                    case VelkaData.Material_isotropic_plastic_drucker_prager plas:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.membrane.GetHashCode());
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            break;
                        }
                    case Material_isotropic_plastic_mohr_coulomb plas:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.membrane.GetHashCode());
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            break;
                        }
                    // Abbo-Sloan: no membrane flag and no diagram; cohesion, friction angle and
                    // dilatancy angle follow the base values.
                    case VelkaData.Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan plas:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            sw.Write((double)plas.cohesion); 
                            sw.Write((double)plas.friction_angle);
                            sw.Write((double)plas.dilatancy_angle);
                            break;
                        }
                    // Hoek-Brown: version field 20230930; seven strength and dilatancy doubles
                    // follow the base values, then the stiffness matrix code.
                    case VelkaData.Material_isotropic_plastic_geotechnics_hoek_brown plas:
                        {
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), 20230930, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            sw.Write((double)plas.ultimate_compressive_strength_intact_rock);
                            sw.Write((double)plas.strength_m_b_parameter);
                            sw.Write((double)plas.strength_s_parameter);
                            sw.Write((double)plas.strength_a_parameter);
                            sw.Write((double)plas.dilatancy_m_b_g_parameter);
                            sw.Write((double)plas.dilatancy_s_g_parameter);
                            sw.Write((double)plas.dilatancy_a_g_parameter);
                            // Stiffness matrix code: Tangent gives 0 and Elastic gives 1; any
                            // other value leaves -1.
                            switch (plas.material_stiffness_matrix)
                            {
                                case VelkaData.Material.e_material_stiffness_matrix.Tangent:
                                    {
                                        stiffness_matrix_type = 0;
                                        break;
                                    }
                                case VelkaData.Material.e_material_stiffness_matrix.Elastic:
                                    {
                                        stiffness_matrix_type = 1;
                                        break;
                                    }
                            }
                            sw.Write((int)stiffness_matrix_type);
                            break;
                        }
                    // Modified hardening soil writes the longest fixed layout here, mixing doubles
                    // with int fields for the tension cut-off flag and the two parameter types.
                    case VelkaData.Material_isotropic_plastic_geotechnics_modified_hardening_soil plas:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            switch (plas.behavior)
                            {
                                case VelkaData.Material.e_nonlinear_behavior.Plastic:
                                    {
                                        type = 1;
                                        break;
                                    }
                                case VelkaData.Material.e_nonlinear_behavior.Elastic:
                                    {
                                        type = 0;
                                        break;
                                    }
                            }
                            sw.Write((int)type);
                            write_material_base(temperature, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            sw.Write((double)plas.cohesion);
                            sw.Write((double)plas.friction_angle);
                            sw.Write((double)plas.dilatancy_angle);
                            sw.Write(plas.tension_cut_off_enabled.GetHashCode());
                            sw.Write((double)plas.tension_cut_off_strength);
                            sw.Write((double)plas.e_oedometric_reference);
                            sw.Write((double)plas.pressure_reference);
                            sw.Write((double)plas.m_power);
                            sw.Write((double)plas.structural_strength_coefficient);
                            // The (int) cast writes the parameter type as a 4-byte int whatever
                            // its declared type; the preconsolidation type below is handled the
                            // same way.
                            sw.Write((int)plas.type_shear_hardening_parameter);
                            sw.Write((double)plas.a_mat);
                            sw.Write((double)plas.e_50_reference);
                            sw.Write((double)plas.e_unloading_reference);
                            sw.Write((double)plas.poisson_ratio_unloading);
                            sw.Write((int)plas.type_preconsolidation_parameter);
                            sw.Write((double)plas.preoverburden_pressure);
                            sw.Write((double)plas.overconsolidation_ratio);
                            // No cast here, so BinaryWriter picks the overload for the field's own
                            // type and its width follows that type (one byte if it is a bool).
                            sw.Write(plas.small_strain_stiffness_enabled);
                            sw.Write((double)plas.shear_modulus_initial_reference);
                            sw.Write((double)plas.shear_strain_threshold);
                            break;
                        }
                    // Tsai-Wu surface: no write_material_base; after the linear flag, 17 doubles
                    // follow directly, starting with a 0 temperature, then the in-plane constants,
                    // hardening and five strengths.
                    case VelkaData.Material_orthotropic_plastic_tsai_wu_surface plas:
                        {
                            double temp = 0;
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            sw.Write((double)temp);
                            sw.Write((double)plas.Ex); 
                            sw.Write((double)plas.Ey);
                            sw.Write((double)plas.Gyz);
                            sw.Write((double)plas.Gxz);
                            sw.Write((double)plas.Gxy);
                            sw.Write((double)plas.poisson_xy);
                            sw.Write((double)plas.specific_weight);
                            sw.Write((double)plas.thermal_coef_x);
                            sw.Write((double)plas.thermal_coef_y);
                            sw.Write((double)plas.hardening_x);
                            sw.Write((double)plas.hardening_y);
                            sw.Write((double)plas.ultimate_compressive_strength_x);
                            sw.Write((double)plas.ultimate_compressive_strength_y);
                            sw.Write((double)plas.ultimate_tensile_strength_x);
                            sw.Write((double)plas.ultimate_tensile_strength_y);
                            sw.Write((double)plas.ultimate_shear_strength_xy);

                            break;
                        }
                    // The solid variant adds the z terms and the extra Poisson ratios and shear
                    // strengths: 26 doubles after the linear flag.
                    case Material_orthotropic_plastic_tsai_wu_solid plas:
                        {
                            double temp = 0;
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            sw.Write((double)temp);
                            sw.Write((double)plas.Ex);
                            sw.Write((double)plas.Ey);
                            sw.Write((double)plas.Ez);
                            sw.Write((double)plas.Gyz);
                            sw.Write((double)plas.Gxz);
                            sw.Write((double)plas.Gxy);
                            sw.Write((double)plas.poisson_yz);
                            sw.Write((double)plas.poisson_xz);
                            sw.Write((double)plas.poisson_xy);
                            sw.Write((double)plas.specific_weight);
                            sw.Write((double)plas.thermal_coef_x);
                            sw.Write((double)plas.thermal_coef_y);
                            sw.Write((double)plas.thermal_coef_z);
                            sw.Write((double)plas.hardening_x);
                            sw.Write((double)plas.hardening_y);
                            sw.Write((double)plas.hardening_z);
                            sw.Write((double)plas.ultimate_compressive_strength_x);
                            sw.Write((double)plas.ultimate_compressive_strength_y);
                            sw.Write((double)plas.ultimate_compressive_strength_z);
                            sw.Write((double)plas.ultimate_tensile_strength_x);
                            sw.Write((double)plas.ultimate_tensile_strength_y);
                            sw.Write((double)plas.ultimate_tensile_strength_z);
                            sw.Write((double)plas.ultimate_shear_strength_yz);
                            sw.Write((double)plas.ultimate_shear_strength_xz);
                            sw.Write((double)plas.ultimate_shear_strength_xy);
                            break;
                        }

                    // Weld surface: after the linear flag, 18 doubles: the same first 12 as the
                    // Tsai-Wu surface, then yield strengths and four shape parameters.
                    case Material_orthotropic_plastic_weld_surface plas:
                        {
                            double temp = 0;
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            sw.Write((double)temp);
                            sw.Write((double)plas.Ex);
                            sw.Write((double)plas.Ey);
                            sw.Write((double)plas.Gyz);
                            sw.Write((double)plas.Gxz);
                            sw.Write((double)plas.Gxy);
                            sw.Write((double)plas.poisson_xy);
                            sw.Write((double)plas.specific_weight);
                            sw.Write((double)plas.thermal_coef_x);
                            sw.Write((double)plas.thermal_coef_y);
                            sw.Write((double)plas.hardening_x);
                            sw.Write((double)plas.hardening_y);
                            sw.Write((double)plas.yield_strength_equivalent);
                            sw.Write((double)plas.yield_strength_x);
                            sw.Write((double)plas.parameter_x);
                            sw.Write((double)plas.parameter_xz);
                            sw.Write((double)plas.parameter_xy);
                            sw.Write((double)plas.parameter_x_xz);
                            break;
                        }
                    // Rankine-Hill: 10 doubles after the linear flag, then a parameter kind code,
                    // three coefficients and a kind-specific tail.
                    case Material_orthotropic_plastic_rankine_hill_surface plas:
                        {
                            double temp = 0;
                            mat_version = 1;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            sw.Write((double)temp);
                            sw.Write((double)plas.Ex);
                            sw.Write((double)plas.Ey);
                            sw.Write((double)plas.Gyz);
                            sw.Write((double)plas.Gxz);
                            sw.Write((double)plas.Gxy);
                            sw.Write((double)plas.poisson_xy);
                            sw.Write((double)plas.specific_weight);
                            sw.Write((double)plas.thermal_coef_x);
                            sw.Write((double)plas.thermal_coef_y);
                            // Parameter kind code: 1 for the diagram form, 2 for the strength
                            // form, and 0 for any other kind, which then gets no tail after the
                            // three coefficients.
                            int mat_rankine_hill_type = 0;
                            switch (plas.parameter)
                            {
                                case Material_orthotropic_plastic_rankine_hill_surface.Parameter_rankine_hill_diagram diag:
                                    {
                                        mat_rankine_hill_type = 1;
                                        break;
                                    }
                                case Material_orthotropic_plastic_rankine_hill_surface.Parameter_rankine_hill_strenth dia:
                                    {
                                        mat_rankine_hill_type = 2;
                                        break;
                                    }
                            }
                            sw.Write((int)mat_rankine_hill_type);
                            sw.Write((double)plas.parameter.alpha_coefficient);
                            sw.Write((double)plas.parameter.beta_coefficient);
                            sw.Write((double)plas.parameter.gamma_coefficient);
                            // The diagram form writes the x and y strain diagrams; the strength
                            // form writes nine doubles of strengths, peak strain and fracture
                            // energies.
                            switch (plas.parameter)
                            {
                                case Material_orthotropic_plastic_rankine_hill_surface.Parameter_rankine_hill_diagram diag:
                                    {
                                        write_material_diagram_stress_strain(diag.diagram_strain_x.nodes);
                                        write_material_diagram_stress_strain(diag.diagram_strain_y.nodes);
                                        break;
                                    }
                                case Material_orthotropic_plastic_rankine_hill_surface.Parameter_rankine_hill_strenth dia:
                                    {
                                        sw.Write((double)dia.ultimate_tensile_strength_x);
                                        sw.Write((double)dia.ultimate_tensile_strength_y);
                                        sw.Write((double)dia.ultimate_compressive_strength_x);
                                        sw.Write((double)dia.ultimate_compressive_strength_y);
                                        sw.Write((double)dia.compressive_plastic_strain_peak);
                                        sw.Write((double)dia.tensile_fracture_energy_x);
                                        sw.Write((double)dia.tensile_fracture_energy_y);
                                        sw.Write((double)dia.compressive_fracture_energy_x);
                                        sw.Write((double)dia.compressive_fracture_energy_y);
                                        break;
                                    }
                            }
                            break;
                        }
                    // The three damage models share one layout: version field 20231201, linear
                    // flag, base values with 0 temperature, reference element size, diagram, and
                    // tension stiffening.
                    case Material_isotropic_damage_mazars plas:
                        {
                            double temp = 0;


                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), 20231201, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            write_material_base(temp, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            sw.Write((double)plas.ref_elem_size);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            write_tendion_stiffening(plas.tension_stiffening);
                            break;
                        }

                    case Material_isotropic_damage_faria plas:
                        {
                            double temp = 0;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), 20231201, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            write_material_base(temp, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            sw.Write((double)plas.ref_elem_size);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            write_tendion_stiffening(plas.tension_stiffening);
                            break;
                        }
                    case Material_isotropic_anisotropic_damage_concrete plas:
                        {
                            double temp = 0;
                            write_header_material(visco_id_mat, plas.GetType().Name.ToString().ToUpper(), 20231201, offset_material_time_dependent_extension);
                            sw.Write(plas.linear.GetHashCode());
                            write_material_base(temp, plas.E, plas.G, plas.mi, plas.specific_weight, plas.alfa);
                            sw.Write((double)plas.ref_elem_size);
                            write_material_diagram_stress_strain(plas.diagram.nodes);
                            write_tendion_stiffening(plas.tension_stiffening);
                            break;
                        }
                    // Reinforcement: linear flag, base values and diagram.
                    case Material_isotropic_reinforcement rein:
                        {
                            mat_version = 1;

                            write_header_material(visco_id_mat, rein.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(rein.linear.GetHashCode());
                            write_material_base(temperature, rein.E, rein.G, rein.mi, rein.specific_weight, rein.alfa);
                            write_material_diagram_stress_strain(rein.diagram.nodes);

                            break;
                        }
                    // Visco-elastic materials carry their time-dependent data inside the record in
                    // the same shape as the matching extension (count 1 or chain_size, eta,
                    // viscosity modulus, e_modulus_one); here e_modulus_one is written as stored,
                    // with no NaN replacement.
                    case Material_isotropic_visco_elastic_standard_linear_solid mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);

                            sw.Write((int)1);
                            sw.Write((double)mises.eta);
                            sw.Write((double)mises.e_modulus_viscosity);
                            sw.Write((double)mises.e_modulus_one);
                            break;
                        }
                    case Material_isotropic_visco_elastic_generalized_maxwell_chain mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            sw.Write(mises.chain_size);
                            write_material_array_double(mises.fittingFunction.eta);
                            write_material_array_double(mises.fittingFunction.e_modulus_viscosity);
                            sw.Write((double)mises.e_modulus_one);
                            break;
                        }
                    // The Kelvin chain adds the aging flag at the end, as in its extension.
                    case Material_isotropic_visco_elastic_generalized_kelvin_chain mises:
                        {
                            mat_version = 1;
                            write_header_material(visco_id_mat, mises.GetType().Name.ToString().ToUpper(), mat_version, offset_material_time_dependent_extension);
                            sw.Write(mises.linear.GetHashCode());
                            write_material_base(temperature, mises.E, mises.G, mises.mi, mises.specific_weight, mises.alfa);
                            sw.Write(mises.chain_size);
                            write_material_array_double(mises.fittingFunction.eta);
                            write_material_array_double(mises.fittingFunction.e_modulus_viscosity);
                            sw.Write((double)mises.e_modulus_one);
                            sw.Write(mises.aging.GetHashCode());
                            break;
                        }
                    // Any unlisted material type aborts the whole write with
                    // NotImplementedException, so no file is added to input.
                    default:
                        {
                            throw new System.NotImplementedException("Materials are not implemented yet in CreatePnlInb.");
                        }
                }

                // Material index layout: version, name width, entry count, then an int id and a
                // long header position per recorded material, 12 bytes each.
                pnl_inb.header_inb.offset_header_materials = stream.Position;
				sw.Write(pnl_inb.header_inb.header_materials_version);
				sw.Write(length_of_character_material);
				sw.Write(material_id_offset.Count());
				for (int i = 0; i < material_id_offset.Count(); i++)
				{
					sw.Write(material_id_offset[i].mat_id);
					sw.Write(material_id_offset[i].offset);
				}

                }

                // Sections
                List<(int section_id, long offset)> section_defs = new List<(int section_id, long offset)>();
                // The section name helper reads this variable, so it is set before the first
                // section record; its value also goes into the section index.
                length_of_character_section = 16;
                // Version number written into every section record, separate from
                // header_cross_section_version in the index.
                int section_version_definitions = 20230601;
                // Records follow the dictionary's enumeration order, and each record's start
                // position is kept for the index.
                foreach (var item in pnl_inb.sections.section)
                {
                    section_defs.Add((item.Value.section_id, stream.Position));
                    switch (item.Value)
                    {
                        // Laminated record: id, 16-character name, version, the shear flag as 1 or
                        // 0, the layer count, then 48 bytes per layer.
                        case Sections.SectionLaminate lami:
                            {
                                string section_type = "LAMINATED_CS";
                                sw.Write(lami.section_id);
                                write_cross_section_type(section_type);
                                sw.Write(section_version_definitions);
                                sw.Write(lami.automatic_shear_minimum_enabled.GetHashCode());
                                sw.Write(lami.layer.Count());
                                for (int i = 0; i < lami.layer.Count(); i++)
                                {
                                    sw.Write(lami.layer[i].layer_id);
                                    sw.Write(lami.layer[i].material_reference);
                                    sw.Write(lami.layer[i].initial_strain_surface_reference);
                                    sw.Write(lami.layer[i].z_location);
                                    sw.Write(lami.layer[i].thickness);
                                    sw.Write(lami.layer[i].direction);
                                    // Quadrature type is written before the integration point
                                    // count, the reverse of the Laminate constructor's parameter
                                    // order.
                                    sw.Write(lami.layer[i].quadrature_type);
                                    sw.Write(lami.layer[i].number_of_integration_points);
                                    sw.Write(lami.layer[i].disable);
                                }
                                break;
                            }
                        // One-layer record: id, name, version, then the material file id, initial
                        // strain reference, quadrature type and integration point count as ints.
                        case Sections.SectionOneLayer sec:
                            {
                                string section_type = "ONE_LAYER_CS";
                                sw.Write(sec.section_id);
                                write_cross_section_type(section_type);
                                sw.Write(section_version_definitions);
                                sw.Write(sec.material_reference);
                                sw.Write(sec.initial_strain_surface_reference);
                                sw.Write(sec.quadrature_type);
                                sw.Write(sec.number_of_integration_points);
                                break;
                            }
                     }
                }

                // Section index: version, name width 16, count, then an int id and a long record
                // position per section.
                pnl_inb.header_inb.offset_header_cross_sections = stream.Position;
                sw.Write(pnl_inb.sections.header_cross_section_version);
                sw.Write(length_of_character_section);
                sw.Write(section_defs.Count());
                for (int i = 0; i < section_defs.Count; i++)
                {
                    sw.Write(section_defs[i].section_id);
                    sw.Write(section_defs[i].offset);
                }




                // Other data
                // Data matrix size PNL_INB_macro_data = 2,PNL_INB_table_summary = 5, PNL_INB_data_block_offset_section = 6 => byte per pice = 1 table(32) + data(pice)*8  
                // T int
                if (pnl_inb.other_data.summay_table.Count > 0)
                {
                    // When there are no summary rows, this offset stays 0 in the header.
                    pnl_inb.header_inb.offset_header_macro_table_summary = stream.Position;
                    sw.Write(pnl_inb.other_data.summay_table.Count());
                    // OrderBy then ThenBy puts every dimension-2 row before the dimension-3 rows
                    // and orders each group by macro id, so the written order does not depend on
                    // insertion order.
                    foreach (var s in pnl_inb.other_data.summay_table.Values.OrderBy(c => c.macro_dimension).ThenBy(c => c.macro_id))
                    {
                        sw.Write(s.macro_id);
                        sw.Write(s.macro_element_id_from);
                        sw.Write(s.macro_element_id_to);
                        sw.Write(s.macro_dimension);
                        sw.Write(s.macro_type);
                    }
                }


                // T double
                if (pnl_inb.other_data.macro_data.Count > 0)
                {
                    pnl_inb.header_inb.offset_header_macro_data_block = stream.Position;
                    // end_of_data_1 holds the position before the doubles, that is the start of
                    // the value data, and is written into the descriptor.
                    long end_of_data_1 = stream.Position;
                    foreach (var s in pnl_inb.other_data.macro_data)
                    {
                        sw.Write(s.lenght_sup);
                    }
                    // The header offset is set again here, so it points at the descriptor written
                    // after the values, not at the values.
                    pnl_inb.header_inb.offset_header_macro_data_block = stream.Position;
                    sw.Write(pnl_inb.header_inb.header_macro_data_block_version);
                    sw.Write(end_of_data_1); // Offset
                    sw.Write(1);//Number_values
                    sw.Write(1);//value_type
                    sw.Write(pnl_inb.other_data.macro_data.Count());//number_id
                    // Macro ids go out in the same order as the values, so the i-th id belongs to
                    // the i-th double.
                    foreach (var s in pnl_inb.other_data.macro_data) { sw.Write(s.macro_id); }//ints id
                }


                // random data
                if (pnl_inb.other_data.finite_element_data != null && pnl_inb.other_data.finite_element_data.Count() > 0)
                {
                    // Each entry's values form one block that starts where the previous block
                    // ended.
                    for (int i = 0; i < pnl_inb.other_data.finite_element_data.Count(); i++)
                    {
                        long start_of_data = stream.Position;
                        pnl_inb.other_data.finite_element_data[i].ChangeOffset(start_of_data);
                        // Values are grouped by kind, not by element: all first values of the
                        // range, then all second values. An entry with elements 101 to 103 and
                        // number_values 2 writes six doubles, 48 bytes: the temperatures of 101,
                        // 102 and 103, then their water values.
                        for (int k = 0; k < pnl_inb.other_data.finite_element_data[i].number_values; k++)
                        {
                            for (int j = 0; j < pnl_inb.other_data.finite_element_data[i].macro_element_id_to - pnl_inb.other_data.finite_element_data[i].macro_element_id_from + 1; j++)
                            {
                                int element_number = pnl_inb.other_data.finite_element_data[i].macro_element_id_from + j;
                                double temperature_water = 0;
                                // Elements missing from geotechSolidInfo get 0 for every value,
                                // and value indexes above 1 are written as 0.
                                if (pnl_inb.other_data.geotechSolidInfo.TryGetValue(element_number, out var tem_water))
                                {
                                    if (k == 0)
                                    {
                                        temperature_water = tem_water.Temperature;
                                    }
                                    else if (k == 1)
                                    {
                                        temperature_water = tem_water.Water;
                                    }
                                }
                                sw.Write((double)temperature_water);
                            }
                        }
                    }
                    // Descriptor: version, entry count, then for each entry the macro id, the
                    // block position stored through ChangeOffset, the integration point count,
                    // number_values and values_type.
                    pnl_inb.header_inb.offset_header_finite_element_data_block = stream.Position;
                    int pn = pnl_inb.other_data.finite_element_data.Count();
                    sw.Write(pnl_inb.header_inb.header_finete_data_version);
                    sw.Write(pn);
                    for (int i = 0; i < pn; i++)
                    {
                        sw.Write(pnl_inb.other_data.finite_element_data[i].macro_id);
                        sw.Write(pnl_inb.other_data.finite_element_data[i].offset_macro);
                        sw.Write(pnl_inb.other_data.finite_element_data[i].number_integration_point_in_element);
                        sw.Write(pnl_inb.other_data.finite_element_data[i].number_values);
                        sw.Write(pnl_inb.other_data.finite_element_data[i].values_type);
                    }
                }

                // Convert table
                Functions.WriteAscii(sw, "CONVERTTABLE");
                // The offset is taken after the "CONVERTTABLE" tag, so it points at the row count
                // rather than at the tag text.
                pnl_inb.header_inb.offset_header_convert_table_id_block = stream.Position;
                int indi = convert_table_id.Count;
                sw.Write(indi);

                // Each row is four ints, 16 bytes, in the column order of convert_table_id.
                for (int i = 0; i < indi; i++)
                {
                    sw.Write(convert_table_id[i].id);
                    sw.Write(convert_table_id[i].material_id);
                    sw.Write(convert_table_id[i].shrinkage_id);
                    sw.Write(convert_table_id[i].visco_id);
                }

                //header
                sw.Seek(0, SeekOrigin.Begin);
                // The header is written last over the zero gap: file type, version, then nine long
                // offsets, 84 bytes in all, matching size_header, so no data is overwritten.
                sw.Write(pnl_inb.header_inb.file_type);
                sw.Write(pnl_inb.header_inb.file_version);

                sw.Write(pnl_inb.header_inb.offset_header_data_block);
                sw.Write(pnl_inb.header_inb.offset_header_calculation_parameters);
                sw.Write(pnl_inb.header_inb.offset_header_materials);
                sw.Write(pnl_inb.header_inb.offset_header_initial_strains);
                sw.Write(pnl_inb.header_inb.offset_header_cross_sections);
                sw.Write(pnl_inb.header_inb.offset_header_macro_table_summary);
                sw.Write(pnl_inb.header_inb.offset_header_macro_data_block);
                sw.Write(pnl_inb.header_inb.offset_header_finite_element_data_block);
                sw.Write(pnl_inb.header_inb.offset_header_convert_table_id_block);

                // Flush pushes any buffered bytes into the MemoryStream before ToArray copies its
                // whole content, header included.
                sw.Flush();
                // The finished byte array is attached to input under file_name.
                input.AddFile(new FilesMy.File(file_name, stream.ToArray()));
            }
        }
        // A normal return is true; failures propagate as exceptions from the material switch or
        // the writer.
        return succe;
        }
    }
}
