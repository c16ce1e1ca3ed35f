/*
 * Defines the enumerations used by the solver's model data and the structure-modification classes
 * that describe what to switch off or stiffen. DeactivationMemberSectionPhysicalPart holds lists
 * of members, nodes, lines and surfaces, chosen by section, by member list or by a type given
 * directly. DeactivationContacts gathers constrained nodes, node and line releases, surface
 * contacts and line connections. Its static TryCreate methods read deserialized XML elements, turn
 * each reference into one tuple or hinge, and return false with a null result when nothing was
 * found. The release and hinge constructors throw when TURN_OFF is combined with specific
 * directions, and inputs with no handling also throw instead of returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

using SolverMc;
using static SolverMi.XML;
using System.Threading.Tasks;

namespace SolverM
{
    public partial class VelkaData
    {             
        #region ENUMERATIONS

        /// <summary>
        /// The members take implicit values from 0 (Static_unit) upward in declaration order, for
        /// example Modal is 3 and Full_Time is 11. Inserting or reordering a member changes the
        /// integer of every member after it.
        /// </summary>
        public enum analysis_type
        {
            Static_unit,
            Static,
            Stability,
            Modal,
            Spectral,
            Time,
            Static_elf,
            Static_ae,
            Non_linear_Stability,
            Modal_Initial,
            Linear_Stability,
            Full_Time,
        }

        /// <summary>
        /// Global is 0, so a field of this type that is never assigned reads as Global, not
        /// Default.
        /// </summary>
        public enum coordinete_system
        {
            Global,
            Local,
            /// <summary>The member's own (eccentricity) system as given by the load.</summary>
            Default,
        }

        /// <summary>
        /// Values run from 0 for x to 15 for none, in declaration order. The type has no Flags
        /// attribute, so members cannot be combined with OR: x | y is 0 | 1 = 1, which is simply y.
        /// </summary>
        public enum direction
        {
            x,
            y,
            z,
            phi_x,
            phi_y,
            phi_z,
            shear_x,
            shear_y,
            shear_z,
            all,
            dof_7,
            translation,
            rotation,
            x_minus,
            y_minus,
            none
        }

        /// <summary>
        /// Relative, Relativ and relative are aliases with the same value 0 as Percentage, so
        /// Enum.Parse accepts any of these spellings and the result equals Percentage. ToString on
        /// that value returns one of the four names, and .NET does not define which one, so the
        /// text must not be relied on.
        /// </summary>
        public enum distance_type
        {
            Percentage,
            Meters,
            Relative = Percentage,
            Relativ = Percentage,
            relative = Percentage,
        }

        public enum e_matrix_format
        {
            line,
            column,
        }
        
        public enum e_physical_nonlinearity
        {
            material,
            settings,
            linPhases,
            phasedSection,
        }

        public enum eigenvalue_method
        {
            Lanczos,
            Polynom,
            SubspaceIteration,
            Icg,
        }

        /// <summary>
        /// The explicit numbers leave 1 unused: Linear is 0, SecondOrder is 2 and LargeDeformations
        /// is 3. A cast such as (geometric_nonlinearity)1 gives a value with no name, and
        /// Enum.IsDefined returns false for it. Declaration order here differs from numeric order.
        /// </summary>
        public enum geometric_nonlinearity
        {
            Linear,
            LargeDeformations = 3,
            SecondOrder = 2,
        }

        public enum limit_force
        {
            Axis_z_positive,
            Axis_z_negativ,
            Interval_in_z,
        }

        public enum line_types
        {
            STRL,
            POLY,
            ARCH,
            CIRC,
            LINE,
            BSPL,
            BEZ,
            NRBS,
            CNCS_ELLIPSE,
            CNCS_PARABOLA,
            ONSF,
            TRAJ,
            SECT,
        }

        public enum load_mass_conversion
        {
            None,
            ZComponentsOfLoadsToMass,
            LoadsInDirectionOfGravityToMass,
            AllLoadsToMass,
        }

        public enum local_axis
        {
            Original,
            Reversed
        }

        public enum mass_matrix_type
        {
            Standard,
            Diagonal,
            DiagonalAndTorsional,
            Full,
            Unit,
            Reduct,
        }

        /// <summary>
        /// Every member has a fixed number, and declaration order is not numeric order: WARPING is
        /// 4 although it comes after MEMBRANE (5), and WALL_XZ is -3. No member has 0, so
        /// default(model_type) matches no name. Integer casts must use these numbers, for example
        /// (model_type)3 is SHELL.
        /// </summary>
        public enum model_type
        {
            PLATE = 1,
            WALL_XY = 2,
            SHELL = 3,
            MEMBRANE = 5,
            WARPING = 4,
            WALL_XZ = -3,
            WALL_XZ_PLANE_STRAIN = 6,
            XY = 7,
            XYZ = 8,
            XY_AXISYM = 9,
            XY_FOURIER = 10,
            XY_AXISYM_FOURIER = 11,
            ADVANCED_MEMBRANE_DOF = 12,
            ADVANCED_MEMBRANE_NO_DOF = 13,
            GRILLAGE = 14,
        }

        public enum nonlinear_method
        {
            Newton,
            Picard,
            NewtonPicard,
            ModifiedNewton,
            TunedNewton,
            DynamicRelaxation,
            Displacement_Secant,
            Displacement_Chord,
            Displacement_Brent,
            ArcLength,
        }
        public enum numerical_solver
        {
            Direct,
            DirectUnsym,
            Iterative,
            Lanczos,
            Polynome
        }

        public enum parallelism_level
        {
            Sequential,
            Parallel,
            Cloud
        }

        public enum parameter_distribution_independent_mesh
        {
            SPHREGION,
            LSPLINE,
            QSPLINE,
            CSPLINE,
        }

        public enum plate_theory
        {
            Midlin,
            Kirchhoff,
        }
        public enum plate_thickness_direction
        {
            x,
            y,
            z,
            local_x,
            local_y
        }
        public enum projection
        {
            Element,
            Projection
        }
        /// <summary>
        /// Numbering starts at 1, so an uninitialized field holds 0, which is an unnamed value
        /// rather than GAUSS_LOBATTO_QUADRATURE.
        /// </summary>
        public enum quadrature_type
        {
            GAUSS_LOBATTO_QUADRATURE = 1,
            TRAPEZOIDAL_RULE = 2,
            SIMPSONS_RULE = 3,
        }
        public enum release_location
        {
            Original,
            Released
        }

        public enum scope
        {
            Global,
            Section
        }

        /// <summary>
        /// Def is the only member and has value 0, so every default-initialized field of this type
        /// holds Def.
        /// </summary>
        public enum semirigid_diaphragm_type
        {
            Def
        }

        /// <summary>
        /// Values run from 1 to 6 in declaration order. 0 has no name, so
        /// default(solid_axes_rotation_definition_axes_type) is not XYZ.
        /// </summary>
        public enum solid_axes_rotation_definition_axes_type
        {
            XYZ = 1,
            XZY = 2,
            YXZ = 3,
            YZX = 4,
            ZXY = 5,
            ZYX = 6,
        }

        public enum stability_type
        {
            Linear,
            Nonlinear,
            NonlinearAndLinear
        }
        public enum stress_matrix_type
        {
            General,
            Standard,
            DiagonalAndTorsional,
        }

        public enum sup_friction_type
        {
            OneForce,
            TwoForces,
            Resultant,
            Plane,
        }

        public enum sup_inefficacy_type
        {
            Ineffective_In_Tension,
            Ineffective_In_Compresion,
            All_Ineffective_In_Tension,
            All_Ineffective_In_Compresion,
        }
        public enum surface_geometry_type
        {
            General,
            Nurbs_independent,
            Nurbs,
            Nurbs_open_cascade,
            Quadrangle,
            Rotated,
            B_spline,
            Trailed,
            Pipe,
            PipeN,
            RotatedN,
        }

        public enum time_method
        {
            LinearNewmark,
            NonlinearNewmark,
            NonlinearExplicit
        }

        #endregion ENUMERATIONS

        #region XML CLASSES

        public partial class StructureModification
        {
            public partial class DeactivationMemberSectionPhysicalPart
            {
                /// <summary>
                /// by_section and by_members are set only by the first two constructors. none and
                /// loaded can be reached only through the third constructor, which takes the type
                /// from the caller.
                /// </summary>
                public enum e_type
                {
                    none, by_section, by_members, loaded
                }
                /// <summary>
                /// The four id lists start empty. The constructors replace nodes, lines and
                /// surfaces only when given non-null arguments, and they keep the caller's list
                /// object itself, so later changes the caller makes to that list appear here too.
                /// </summary>
                public List<int> members = new List<int>();
                public List<int> nodes = new List<int>();
                public List<int> lines = new List<int>();
                public List<int> surfaces = new List<int>();

                /// <summary>
                /// Specific members in the given section
                /// </summary>
                /// <param name="section">The SECTION of members to be deactivated</param>
                /// <param name="nodes">ALL nodes with have to be turned off in the sectino</param>
                /// <param name="lines">ALL lines (not members, but number of line) with have to be turned off in the section</param>
                /// <param name="surfaces">ALL surfaces with have to be turned off in the section</param>
                public DeactivationMemberSectionPhysicalPart(int section, List<int> nodes,
                    List<int> lines, List<int> surfaces)
                {
                    // In the section-based form, members stays the empty list and section holds
                    // the number whose members are switched off. No node, line or surface lists
                    // are derived from the section.
                    this.typ = e_type.by_section;
                    this.section = section;
                    if (nodes != null)
                        this.nodes = nodes;
                    if (lines != null)
                        this.lines = lines;
                    if (surfaces != null)
                        this.surfaces = surfaces;
                }
                /// <summary>
                /// Specific members
                /// </summary>
                /// <param name="members">All members, which have to be turned off. It WILL NOT turn off nodes, line and surface, that are required ONLY by these members! Provide additional lists!</param>
                /// <param name="nodes">But you also must specify ALL nodes with have to be turned off in this modification</param>
                /// <param name="lines">But you also must specify ALL lines (not members, but number of line) with have to be turned off in this modification</param>
                /// <param name="surfaces">But you also must specify ALL surfaces with have to be turned off in this modification</param>
                public DeactivationMemberSectionPhysicalPart(List<int> members, List<int> nodes,
                    List<int> lines, List<int> surfaces)
                {
                    this.typ = e_type.by_members;
                    // members is stored exactly as passed, so a null argument leaves this field
                    // null. The three lists below keep their empty defaults when given null.
                    this.members = members;
                    if (nodes != null)
                        this.nodes = nodes;
                    if (lines != null)
                        this.lines = lines;
                    if (surfaces != null)
                        this.surfaces = surfaces;
                }
                public DeactivationMemberSectionPhysicalPart(e_type typ, List<int> nodes,
                    List<int> lines, List<int> surfaces)
                {
                    // typ comes from the caller. members stays empty, and section is not assigned
                    // by this constructor.
                    this.typ = typ;
                    if (nodes != null)
                        this.nodes = nodes;
                    if (lines != null)
                        this.lines = lines;
                    if (surfaces != null)
                        this.surfaces = surfaces;
                }

                /// <summary>
                /// Wraps this instance in a new one-element list with capacity 1. The instance
                /// itself is placed in the list, not a copy.
                /// </summary>
                public List<DeactivationMemberSectionPhysicalPart> ToList()
                {
                    return new List<DeactivationMemberSectionPhysicalPart>(1) { this };
                }

            }
            /// <summary>
            /// Can stiffen or turn off any connections between objects
            /// </summary>
            [Serializable]
            public class DeactivationContacts
            {
                /// <summary>
                /// STIFFEN is 1 and TURN_OFF is 2, so 0 names neither. A SurfaceHinge built with
                /// its parameterless constructor holds type 0 until the field is set.
                /// </summary>
                public enum e_type { STIFFEN = 1, TURN_OFF = 2}
                public List<int> nodal_constraints = new List<int>();
                /// <summary>
                /// When absent, the two release objects are null, while the three id lists default
                /// to empty lists. So a missing release group shows as null and a missing id group
                /// as a list with Count 0.
                /// </summary>
                public NodeReleases node_releases;
                public LineReleases line_releases;
                public List<int> surface_contacts = new List<int>();
                public List<int> line_connections = new List<int>();

                public DeactivationContacts() { }

                /// <summary>
                /// Each argument replaces its field only when it is non-null. This lets
                /// TryCreateDeactivationContacts pass null for any part it did not find, and the
                /// field then keeps its empty list or stays null.
                /// </summary>
                public DeactivationContacts(List<int> nodal_constraints, NodeReleases node_releases, LineReleases line_releases, List<int> surface_contacts, List<int> line_connections)
                {
                    if (nodal_constraints != null)
                        this.nodal_constraints = nodal_constraints;
                    if (node_releases != null)
                        this.node_releases = node_releases;
                    if (line_releases != null)
                        this.line_releases = line_releases;
                    if (surface_contacts != null)
                        this.surface_contacts = surface_contacts;
                    if (line_connections != null)
                        this.line_connections = line_connections;
                }
                /// <summary>
                /// Builds a DeactivationContacts from the deserialized element m. Returns false
                /// with modification null when m is null or when none of the five parts yields
                /// anything. Example: if m has only line_connections refs, the call succeeds and
                /// gives an instance whose line_connections holds those ids, whose
                /// nodal_constraints and surface_contacts are empty, and whose release objects are
                /// null.
                /// </summary>
                public static bool TryCreateDeactivationContacts(contacts_deactivation m, int set, out DeactivationContacts modification)
                {
                    bool success = false;
                    modification = null;
                    if (m != null)
                    {
                        List<int> nodal_constraints = (m.nodal_constraints != null) ? ConvertUintArrayToList(m.nodal_constraints.refs) : null;
                        NodeReleases nodal_releases = null;
                        if (m.nodal_releases != null)
                        {
                            // Bit 10 of set is tested before any node release is read. With that
                            // bit on, any non-null nodal_releases makes the whole call throw
                            // instead of returning false.
                            if (SolverMc.Functions.BitIsSet(set, 10))
                                throw new Exception("Deactivation of nodal_releases is not supported yet!");
                            if (NodeReleases.TryCreateNodeReleases(m.nodal_releases, out var mod))
                                nodal_releases = mod;
                        }
                        
                        // TryCreateLineReleases is called even when m.line_releases is null. It
                        // returns false in that case, so line_releases ends up null.
                        LineReleases line_releases = (LineReleases.TryCreateLineReleases(m.line_releases, out LineReleases modif)) ? modif : null;
                        // Any non-null surface_releases aborts with an exception. This happens
                        // after the nodal and line parts were already built, and they are
                        // discarded.
                        if (m.surface_releases != null)
                            throw new Exception("Deactivation of surface_releases is not supported yet!");
                        List<int> surface_contacts = (m.surface_contacts != null) ? ConvertUintArrayToList(m.surface_contacts.refs) : null;
                        List<int> line_connections = (m.line_connections != null) ? ConvertUintArrayToList(m.line_connections.refs) : null;

                        // A part counts as found whenever it is non-null, so a converted reference
                        // list that holds no ids still makes the call succeed.
                        if (nodal_constraints != null || nodal_releases != null || line_releases != null || surface_contacts != null || line_connections != null)
                        {
                            modification = new DeactivationContacts(nodal_constraints, nodal_releases, line_releases, surface_contacts, line_connections);
                            success = true;
                        }
                    }
                    return success;
                }

                [Serializable]
                public class NodeReleases
                {
                    /// <summary>
                    /// Each tuple stands for one referenced node and holds the node number, whether
                    /// it is stiffened or turned off, and an optional direction list. A null
                    /// gen_direction means no specific directions were given.
                    /// </summary>
                    public List<(int node, e_type deact_type, List<direction> gen_direction)> types = new List<(int node, e_type deact_type, List<direction> gen_direction)>();
                    public List<(int node, e_type deact_type, List<direction> gen_direction)> ids = new List<(int node, e_type deact_type, List<direction> gen_direction)>();
                    /// <summary>
                    /// Leaves both lists empty. Because it is private, code outside the class must
                    /// use the validating constructor or TryCreateNodeReleases.
                    /// </summary>
                    private NodeReleases() { }
                    /// <summary>
                    /// Null arguments keep the empty defaults. Every tuple in both lists is then
                    /// checked, and TURN_OFF with a non-null direction list throws. STIFFEN tuples
                    /// may carry directions.
                    /// </summary>
                    public NodeReleases(List<(int node, e_type deact_type, List<direction> gen_direction)> types, List<(int node, e_type deact_type, List<direction> gen_direction)> ids)
                    {
                        if (types != null) this.types = types;
                        if (ids != null) this.ids = ids;
                        foreach (var t in this.types)
                        {
                            if (t.deact_type == e_type.TURN_OFF && t.gen_direction != null)
                                throw new Exception("Deactivation of NodeReleases cannot be set to TURN_OFF together with the specific_directions!");
                        }
                        foreach (var t in this.ids)
                        {
                            if (t.deact_type == e_type.TURN_OFF && t.gen_direction != null)
                                throw new Exception("Deactivation of NodeReleases cannot be set to TURN_OFF together with the specific_directions!");
                        }
                    }
                    /// <summary>
                    /// Flattens the array of nodal_release_deactivation elements into tuples, with
                    /// every reference of every types or ids group becoming one tuple. Example: an
                    /// element with directions [x, phi_z] and one STIFFEN types group with refs 3
                    /// and 5 yields (3, STIFFEN, dirs) and (5, STIFFEN, dirs). Returns false with
                    /// modification null when mod is null or no reference was found.
                    /// </summary>
                    public static bool TryCreateNodeReleases(nodal_release_deactivation[] mod, out NodeReleases modification)
                    {
                        bool success = false;
                        modification = null;
                        if (mod != null)
                        {
                            List<(int node, e_type deact_type, List<direction> gen_direction)> types = new List<(int node, e_type deact_type, List<direction> gen_direction)>();
                            List<(int node, e_type deact_type, List<direction> gen_direction)> ids = new List<(int node, e_type deact_type, List<direction> gen_direction)>();
                            foreach (var m in mod)
                            {
                                // The direction list is converted once per element and shared by
                                // reference by all of that element's tuples. So a TURN_OFF group
                                // inside an element that has specific_directions makes the
                                // constructor throw, and this method then throws instead of
                                // returning false.
                                List<direction> specDirection = (m.specific_directions != null) ? ConvertDirection(m.specific_directions) : null;
                                if (m.types != null)
                                    foreach (var x in m.types)
                                        types.AddRange(ConvertUintArrayToList(x.refs).Select(xx => (xx, ConvertContactDeactivation(x.deactivation_type), specDirection)).ToList());
                                if (m.ids != null)
                                    foreach (var x in m.ids)
                                        ids.AddRange(ConvertUintArrayToList(x.refs).Select(xx => (xx, ConvertContactDeactivation(x.deactivation_type), specDirection)).ToList());

                            }
                            if (types.Count > 0 || ids.Count > 0)
                            {
                                // An empty list is passed as null, and the constructor then keeps
                                // its own empty default for it.
                                if (types.Count == 0) types = null;
                                if (ids.Count == 0) ids = null;
                                modification = new NodeReleases(types, ids);
                                success = true;
                            }
                        }
                        return success;
                    }

                    [Serializable]
                    public class SurfaceHinge {
                        public e_type type;
                        public int surface;
                        public List<int> specific_lines = new List<int>();
                        public SurfaceHinge() { }
                        public SurfaceHinge(int surface, List<int> specific_lines, e_type deactivation_type)
                        {
                            this.surface = surface;
                            if (specific_lines != null)
                                this.specific_lines = specific_lines;
                            type = deactivation_type;
                        }

                        /// <summary>
                        /// m must be non-null, since m.surface is read directly. A null or
                        /// zero-length specific_lines array is passed as null, so the hinge keeps
                        /// its empty list. The method returns true whenever it does not throw.
                        /// </summary>
                        public static bool TryCreateSurfaceHingeDeactivationModification(line_hinge_deactivation m, out SurfaceHinge modification)
                        {
                            modification = null;
                            int surface = ConvertUint(m.surface);
                            List<int> specific_lines = (m.specific_lines != null && m.specific_lines.Length > 0) ? ConvertUintArrayToList(m.specific_lines) : null;
                            modification = new SurfaceHinge(surface, specific_lines, ConvertContactDeactivation(m.deactivation_type));

                            return true;
                        }
                    }
                }
                

                [Serializable]
                public class LineReleases
                {
                    /// <summary>
                    /// Uses the same tuple layout as NodeReleases, keyed by member number.
                    /// surface_hinges collects the hinge deactivations that TryCreateLineReleases
                    /// builds.
                    /// </summary>
                    public List<(int member, e_type deact_type, List<direction> gen_direction)> types = new List<(int member, e_type deact_type, List<direction> gen_direction)>();
                    public List<(int member, e_type deact_type, List<direction> gen_direction)> ids = new List<(int member, e_type deact_type, List<direction> gen_direction)>();

                    public List<SurfaceHinge> surface_hinges = new List<SurfaceHinge>();
                    public LineReleases() { }
                    /// <summary>
                    /// Applies the same null handling and TURN_OFF check as NodeReleases to types
                    /// and ids. surface_hinges is not checked here, because each
                    /// LineReleases.SurfaceHinge checks itself in its constructor.
                    /// </summary>
                    public LineReleases(List<(int member, e_type deact_type, List<direction> gen_direction)> types, List<(int member, e_type deact_type, List<direction> gen_direction)> ids, List<SurfaceHinge> surface_hinges) 
                    {
                        if (types != null) this.types = types;
                        if (ids != null) this.ids = ids;
                        if (surface_hinges != null) this.surface_hinges = surface_hinges;

                        foreach (var t in this.types)
                        {
                            if (t.deact_type == e_type.TURN_OFF && t.gen_direction != null)
                                throw new Exception("Deactivation of LineReleases cannot be set to TURN_OFF together with the specific_directions!");
                        }
                        foreach (var t in this.ids)
                        {
                            if (t.deact_type == e_type.TURN_OFF && t.gen_direction != null)
                                throw new Exception("Deactivation of LineReleases cannot be set to TURN_OFF together with the specific_directions!");
                        }
                    }
                    /// <summary>
                    /// Works like TryCreateNodeReleases, and also turns each surface_hinge entry of
                    /// an element into a hinge that takes that element's direction list. It
                    /// succeeds when any of the three lists gets an entry, so an element with only
                    /// surface hinges still yields a LineReleases whose types and ids are empty.
                    /// </summary>
                    public static bool TryCreateLineReleases(line_release_deactivation[] mod, out LineReleases modification)
                    {
                        bool success = false;
                        modification = null;
                        if (mod != null)
                        {
                            List<(int member, e_type deact_type, List<direction> gen_direction)> types = new List<(int member, e_type deact_type, List<direction> gen_direction)>();
                            List<(int member, e_type deact_type, List<direction> gen_direction)> ids = new List<(int member, e_type deact_type, List<direction> gen_direction)>();
                            List<SurfaceHinge> surface_hinges = new List<SurfaceHinge>();
                            foreach (var m in mod)
                            {
                                List<direction> specDirection = (m.specific_directions != null) ? ConvertDirection(m.specific_directions) : null;
                                if (m.types != null)
                                    foreach (var x in m.types)
                                        types.AddRange(ConvertUintArrayToList(x.refs).Select(xx => (xx, ConvertContactDeactivation(x.deactivation_type), specDirection)).ToList());
                                if (m.ids != null)
                                    foreach (var x in m.ids)
                                        ids.AddRange(ConvertUintArrayToList(x.refs).Select(xx => (xx, ConvertContactDeactivation(x.deactivation_type), specDirection)).ToList());

                                if (m.surface_hinge != null && m.surface_hinge.Length > 0)
                                {
                                    for (int x = 0; x < m.surface_hinge.Length; x++)
                                    {
                                        // Inside LineReleases, the name SurfaceHinge resolves to
                                        // LineReleases.SurfaceHinge, whose factory takes the
                                        // direction list. That factory returns true unless it
                                        // throws, so each entry either adds one hinge or aborts
                                        // the whole call.
                                        if (SurfaceHinge.TryCreateSurfaceHingeDeactivationModification(m.surface_hinge[x], specDirection, out SurfaceHinge hinge))
                                            surface_hinges.Add(hinge);
                                    }
                                }
                            }
                            if (types.Count > 0 || ids.Count > 0 || surface_hinges.Count > 0)
                            {
                                if (types.Count == 0) types = null;
                                if (ids.Count == 0) ids = null;
                                if (surface_hinges.Count == 0) surface_hinges = null;
                                modification = new LineReleases(types, ids, surface_hinges);
                                success = true;
                            }
                        }
                        return success;
                    }

                    [Serializable]
                    public class SurfaceHinge {
                        public e_type type;
                        public List<direction> specific_direction;
                        public int surface;
                        public List<int> specific_lines = new List<int>();
                        public SurfaceHinge() { }
                        public SurfaceHinge(int surface, List<int> specific_lines, e_type deactivation_type, List<direction> specific_direction)
                        {
                            this.surface = surface;
                            if (specific_lines != null)
                                this.specific_lines = specific_lines;
                            type = deactivation_type;
                            this.specific_direction = specific_direction;
                            if (type == e_type.TURN_OFF && specific_direction != null)
                                throw new Exception("Deactivation of SurfaceHinge cannot be set to TURN_OFF together with the specific_directions!");
                        }

                        /// <summary>
                        /// Does the same conversion as the NodeReleases variant and forwards
                        /// specDirections to the constructor. m must be non-null. A TURN_OFF hinge
                        /// from an element with specific directions throws from the constructor
                        /// instead of returning false.
                        /// </summary>
                        public static bool TryCreateSurfaceHingeDeactivationModification(line_hinge_deactivation m, List<direction> specDirections, out SurfaceHinge modification)
                        {
                            modification = null;
                            int surface = ConvertUint(m.surface);
                            List<int> specific_lines = (m.specific_lines != null && m.specific_lines.Length > 0) ? ConvertUintArrayToList(m.specific_lines) : null;
                            modification = new SurfaceHinge(surface, specific_lines, ConvertContactDeactivation(m.deactivation_type), specDirections);
                            
                            return true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
