/*
 * Defines the model data built from parsed XML records: piles, release types, node, line and
 * surface releases, contacts between solids, and groups of hanging nodes. Constructors that take
 * parser records look up referenced ids through VelkaData: release types through VD.contacts, and
 * geometry through GetNodeById, GetLineById and GetSurfaceById. They throw on enum values they do
 * not handle. Each release builds its rotation from a main rotation plus an optional additional
 * rotation, and uses RotationAdditionOnly when only the additional one exists. Modify methods
 * later replace release types or spring components. HangingNodesSvar needs Preprocessing to attach
 * surfaces to its slave lines and nodes before Calculate maps slave mesh nodes onto master 2D
 * elements and caches the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>Release types.</summary>
        public partial class LineReleaseType
        {
            #region Pile

            /// <summary>Contains informations about pile.</summary>
            [Serializable]
            public class Pile
            {
                /// <summary>List of pile defintions.</summary>
                public List<PileDefinition> definition { get; private set; }
                /// <summary> International type of pile distances definitions.</summary>
                public distance_type distance_type { get; private set; }
                /// <summary>ID of member connected by the pile.</summary>
                public int member { get; private set; }

                /// <summary>Create pile.</summary>
                public Pile(SolverMi.XML.pile_definition PD)
                {
                    // The list capacity matches the number of parser inputs, and the entries keep
                    // the input order. GetIntegratedValues relies on that order, because it reads
                    // the distance column by position.
                    definition = new List<PileDefinition>(PD.input.Length);
                    foreach (var item in PD.input)
                    {
                        // Each parser input becomes one PileDefinition row, and its five values
                        // are copied field by field.
                        definition.Add(new PileDefinition(item.distance, item.diameter, item.poisson_ratio, item.shear_strength, item.shear_stiffness));
                    }
                    // The distance type and the member id are converted from their parser forms
                    // after the rows are built. Neither affects how the rows are stored.
                    distance_type = ConvertDistanceType(PD.distance_type);
                    member = ConvertUint(PD.member);
                }

                /// <summary>Pile definition - one input.</summary>
                [Serializable]
                public struct PileDefinition
                {
                    /// <summary>Distance along the pile .</summary>
                    public double distance { get; private set; }
                    /// <summary>Diameter  of the pile at its distance along the length .</summary>
                    public double diameter { get; private set; }
                    /// <summary>Poisson's ratio of the soil.</summary>
                    public double poisson_ratio { get; private set; }
                    /// <summary>Soil strength.</summary>
                    public double shear_strength { get; private set; }
                    /// <summary>Soil stiffness modulus.</summary>
                    public double shear_stiffness { get; private set; }

                    /// <summary>Create one input of pile definition.</summary>
                    public PileDefinition(double distance, double diameter, double poisson_ratio, double shear_strength, double shear_stiffness)
                    {
                        // All five values are stored unchanged; the constructor does no range or
                        // sign checks.
                        this.distance = distance;
                        this.diameter = diameter;
                        this.poisson_ratio = poisson_ratio;
                        this.shear_strength = shear_strength;
                        this.shear_stiffness = shear_stiffness;
                    }
                }

                /// <summary>Get averaged values of pile parameters of in defined range.</summary>
                public PileDefinition GetIntegratedValues(double _od, double _do)
                {
                    // The distance column is built once and passed as the position array to every
                    // CalcAverage call. Each parameter column is paired with these positions and
                    // the bounds _od and _do. The first averaged value is the distance column
                    // itself, so the result's distance is also an average over the range, not a
                    // bound.
                    var dist = definition.Select(x => x.distance).ToArray();
                    return new PileDefinition(
                        SolverMc.Functions.CalcAverage(dist, definition.Select(x => x.distance).ToArray(), _od, _do),
                        SolverMc.Functions.CalcAverage(dist, definition.Select(x => x.diameter).ToArray(), _od, _do),
                        SolverMc.Functions.CalcAverage(dist, definition.Select(x => x.poisson_ratio).ToArray(), _od, _do),
                        SolverMc.Functions.CalcAverage(dist, definition.Select(x => x.shear_strength).ToArray(), _od, _do),
                        SolverMc.Functions.CalcAverage(dist, definition.Select(x => x.shear_stiffness).ToArray(), _od, _do)
                        );
                }
            }
            #endregion

            /// <summary>
            /// Changes components in place, and the three modes are exclusive. makeRigid wins over
            /// deactivateNonlin. When both flags are false, every component is removed.
            /// </summary>
            public void Modify(bool makeRigid, bool deactivateNonlin, List<direction> specDirections)
            {
                if (makeRigid)
                {
                    // Each component whose direction is not in specDirections is replaced, or
                    // every component when specDirections is null. The replacement is a rigid
                    // Spring_linear in the same direction with a null second argument. For
                    // example, with specDirections = {x}, an x component stays as it was, and y
                    // and phi_z components become rigid.
                    for (int j = 0; j < components.Count; j++)
                    {
                        if (specDirections == null || !specDirections.Contains(components[j].direction))
                        {
                            components[j] = new Spring_linear(components[j].direction, null, true);
                            // ModifyIndication is called on the new object, so each replaced
                            // component carries the modification mark.
                            components[j].ModifyIndication();
                        }
                    }
                }
                else if (deactivateNonlin)
                {
                    for (int j = 0; j < components.Count; j++)
                    {
                        // Only Spring_linear components are rebuilt. Components of any other
                        // Spring_base type are left untouched in this branch.
                        if (components[j] is Spring_linear spring_linear)
                        {
                            // The rebuilt spring keeps direction, c and rigid, and drops any other
                            // settings the old object held.
                            components[j] = new Spring_linear(spring_linear.direction, spring_linear.c, spring_linear.rigid);
                            components[j].ModifyIndication();
                        }
                    }
                }
                else
                {
                    // With neither flag set, the release type ends up with an empty component
                    // list.
                    components.Clear();
                }
            }

            #region CalculatedReleaseTypes

            /// <summary>
            /// Builds a release type in code rather than from XML. It has rotational components
            /// about x, y and z whose second constructor argument is 0, the value later read back
            /// as c.
            /// </summary>
            internal static LineReleaseType CreateHingeReleaseType(int id, int index, bool setWarpingFree)
            {
                var rt = new LineReleaseType();
                // The first argument of SetIdIx is null because no parser record exists for a
                // computed hinge.
                rt.SetIdIx(null, id, index);
                rt.components.Add(new Spring_linear(direction.phi_x, 0));
                rt.components.Add(new Spring_linear(direction.phi_y, 0));
                rt.components.Add(new Spring_linear(direction.phi_z, 0));
                // dof_7 gets its own zero component only on request, so callers choose whether
                // that extra degree of freedom is released too.
                if (setWarpingFree)
                {
                    rt.components.Add(new Spring_linear(direction.dof_7, 0));
                }

                return rt;
            }

            #endregion
        }
        /// <summary>
        /// Represents release type of surface.
        /// </summary>
        [Serializable]
        public class SurfaceReleaseType

        {
            /// <summary>Unique id of release type.</summary>
            public int id { get; private set; }
            /// <summary>Unique array index of release type.</summary>
            public int ix { get; private set; }
            /// <summary>List of nonlinear spring parametres.</summary>
            public List<Spring_base> components { get; private set; } = new List<Spring_base>();

            /// <summary>
            /// The parameterless constructor is private. In this class only CreateHingeReleaseType
            /// uses it, and that method then sets id and ix directly.
            /// </summary>
            private SurfaceReleaseType() { }

            /// <summary>
            /// Asigns surface release type from parser.
            /// </summary>
            /// <param name="RS">Parser object.</param>
            public SurfaceReleaseType(ref SolverMi.XML.surface_release_type RS, ref VelkaData VD, int index)
            {
                // ix is the caller-supplied array position, and id comes from the record. The two
                // are independent, and neither is checked for duplicates here.
                ix = index;
                id = (int)RS.id;
                // Only translational components are read from the record, in the order x, y, z.
                // Each one is added only when present, so a record with none of them yields an
                // empty component list.
                if (RS.translation_x != null)
                {
                    components.Add(CreateSpringComponent(RS.translation_x, direction.x, VD));
                }
                if (RS.translation_y != null)
                {
                    components.Add(CreateSpringComponent(RS.translation_y, direction.y, VD));
                }
                if (RS.translation_z != null)
                {
                    components.Add(CreateSpringComponent(RS.translation_z, direction.z, VD));
                }
            }

            #region CalculatedReleaseTypes

            /// <summary>
            /// Same layout as LineReleaseType.CreateHingeReleaseType, with three rotational zero
            /// components and an optional dof_7 component. It is public, and id and ix are assigned
            /// through the private setters.
            /// </summary>
            public static SurfaceReleaseType CreateHingeReleaseType(int id, int index, bool setWarpingFree)
            {
                var rt = new SurfaceReleaseType();
                rt.id = id;
                rt.ix = index;
                rt.components.Add(new Spring_linear(direction.phi_x, 0));
                rt.components.Add(new Spring_linear(direction.phi_y, 0));
                rt.components.Add(new Spring_linear(direction.phi_z, 0));
                if (setWarpingFree)
                {
                    rt.components.Add(new Spring_linear(direction.dof_7, 0));
                }

                return rt;
            }

            #endregion
        }

        /// <summary>
        /// Contains data of node release.
        /// </summary>
        [Serializable]
        public class NodeRelease : Release
        {
            /// <summary>Nodes of a given release.</summary>
            public int?[] nodes { get; private set; } = new int?[2];
            /// <summary>Local axis of a given release or null for global axis.</summary>
            public local_axis? axis { get; private set; }
            /// <summary>Control object of a given release.</summary>
            public release_location? location { get; private set; }
            /// <summary>Release type of a given release.</summary>
            public NodeReleaseType release { get; private set; }
            /// <summary>Release rotateion.</summary>
            public Rotation rotation { get; private set; }

            /// <summary>
            /// Inicializes results at calculated node based on node id and release.
            /// </summary>
            /// <param name="releaseType">Node release type.</param>
            /// <param name="VD">Velka</param>
            /// <param name="index">Release index.</param>
            public NodeRelease(int nodeId, NodeReleaseType releaseType, VelkaData VD, int index) : base(index, VD, null)
            {
                // A node release built this way has one node and no released node, and it keeps
                // axis and location null.
                nodes[0] = nodeId;
                nodes[1] = null;
                release = releaseType;
                // The rotation is an identity 3×3 matrix with id -1 and a zero vector, so the
                // release uses no rotation taken from input.
                rotation = new RotationMatrix(-1, new double[] {
                                                1, 0, 0,
                                                0, 1, 0,
                                                0, 0, 1 }, new double[3]);
            }

            /// <summary>
            /// Asigns node release from parser.
            /// </summary>
            /// <param name="RS">Parser object.</param>
            public NodeRelease(Contacts c, ref SolverMi.XML.node_release RS, ref VelkaData VD, int index) : base(RS, index, VD)
            {
                // The release type must already exist in VD.contacts, because it is looked up by
                // the converted release_type id.
                release = VD.contacts.GetNodeReleaseTypeById(ConvertUint(RS.release_type));
                // Storing the id from the looked-up node, rather than the raw record value, ties
                // the release to the node object that GetNodeById returns.
                nodes[0] = VD.GetNodeById((int)RS.original).id;
                // The second node is filled only when releasedSpecified is true. Otherwise
                // nodes[1] stays null, which marks a single-sided release.
                if (RS.releasedSpecified)
                {
                    nodes[1] = VD.GetNodeById((int)RS.released).id;
                }
                else
                {
                    nodes[1] = null;
                }
                // Only ORIGINAL and RELEASE are mapped. Any other control_object value throws, and
                // the message names the value's type, not the value itself.
                switch (RS.control_object)
                {
                    case SolverMi.XML.release_location_of_object_release.ORIGINAL:
                        location = release_location.Original;
                        break;
                    case SolverMi.XML.release_location_of_object_release.RELEASE:
                        location = release_location.Released;
                        break;
                    default: throw new Exception("Unknown surface_release_location_of_surface_release : \"" + RS.control_object.GetType().ToString() + "\".");
                }

                // The release type's rotation is the default, and a rotation given on the record
                // replaces it.
                rotation = release.rotation;
                if (RS.rotation != null)
                {
                    rotation = Rotation.AssignRotation(RS.rotation, VD);
                }
                // A node release must end with some rotation. If neither the record nor the
                // release type supplies one, construction fails with the record id in the message.
                if (rotation == null)
                {
                    throw new Exception("Missing rotation definition at node_release id=" + RS.id + ".");
                }
                if (RS.additional_rotation != null)
                {
                    if (rotation == null) { throw new Exception("additional_rotation at node_release id=" + RS.id + " is assigned without any other Rotation, that is not allowed."); }
                    // The additional rotation is attached to the rotation object chosen above
                    // rather than stored on the release itself.
                    rotation.additional_rotation = Rotation.AssignRotation(RS.additional_rotation, VD);

                }
            }

            /// <summary>
            /// Passing null keeps the current release type, so callers can call this without
            /// checking whether a replacement exists.
            /// </summary>
            public void Modify(NodeReleaseType releaseType)
            {
                if (releaseType != null)
                {
                    release = releaseType;
                }
            }
        }
        /// <summary>
        /// Contains data of line release.
        /// </summary>
        [Serializable]
        public class LineRelease : Release
        {
            /// <summary>ID of line release defind by user in velka.</summary>
            public int general_id { get; private set; }

            /// <summary>Lines of a given line release (1 and 2 for double release).</summary>
            public int?[] lines { get; private set; } = new int?[2];
            /// <summary>Local axis of a given release or null for global axis.</summary>
            public local_axis? axis { get; private set; }
            /// <summary>Control object of a given release.</summary>
            public release_location? location { get; private set; }
            /// <summary>Release type of a given line release.</summary>
            public LineReleaseType release { get; private set; }
            /// <summary>Release rotation.</summary>
            public Rotation_base rotation { get; private set; }

            /// <summary>
            /// Set from the constructor arguments. The hinge constructor sets surf_hinge but never
            /// sets old_merge, so old_merge stays false there.
            /// </summary>
            public bool surf_hinge;
            public bool old_merge;

            /// <summary>
            /// Asigns line release from parser.
            /// </summary>
            /// <param name="RS">Parser object.</param>
            /// <param name="VD">Velka.</param>
            /// <param name="index">Release index.</param>
            public LineRelease(VelkaData.Contacts c, ref SolverMi.XML.line_release RS, ref VelkaData VD, int index, int general_id, bool surf_hinge = false, bool old_merge = false) : base(RS, index, VD)
            {
                // general_id is passed in separately from the record, so it may differ from the
                // record's own id used by the base constructor.
                this.general_id = general_id;
                this.surf_hinge = surf_hinge;
                this.old_merge = old_merge;
                // Same lookup pattern as NodeRelease: the release type comes from VD.contacts, and
                // the line ids come from the looked-up lines.
                release = VD.contacts.GetLineReleaseTypeById(ConvertUint(RS.release_type));
                lines[0] = VD.GetLineById((int)RS.original).id;
                // Without releasedSpecified, lines[1] stays null and the release is single-sided.
                if (RS.releasedSpecified)
                {
                    lines[1] = VD.GetLineById((int)RS.released).id;
                }
                else
                {
                    lines[1] = null;
                }

                //PŘIDĚLENÍ ROTACE
                rotation = Rotation_base.AssignRotation(VD, 
                    RS.rotation_angle, 
                    null, 
                    RS.rotation_help_node, 
                    RS.rotation_z_axis_perpendicular_to_surfaceSpecified ? (int?)RS.rotation_z_axis_perpendicular_to_surface : null, 
                    null,
                    null,
                    RS.rotation);

                // Unlike NodeRelease, a missing main rotation does not throw here. If only an
                // additional rotation is given, it is wrapped in RotationAdditionOnly so that
                // rotation is not null.
                if (RS.additional_rotation != null)
                {
                    if (rotation == null)
                    {
                        rotation = new RotationAdditionOnly(VelkaData.Rotation.AssignRotation(RS.additional_rotation, VD));
                    }
                    else { rotation.additional_rotation = VelkaData.Rotation.AssignRotation(RS.additional_rotation, VD); }

                }

                // The control object is mapped after the rotation, so an unknown value throws only
                // after the rotation work is done. It accepts the same two values as the other
                // releases.
                switch (RS.control_object)
                {
                    case SolverMi.XML.release_location_of_object_release.ORIGINAL:
                        location = release_location.Original;
                        break;
                    case SolverMi.XML.release_location_of_object_release.RELEASE:
                        location = release_location.Released;
                        break;
                    default: throw new Exception("Unknown surface_release_location_of_surface_release : \"" + RS.control_object.GetType().ToString() + "\".");
                }
            }

            /// <summary>
            /// Constructor of line release created by hinge in csh.
            /// </summary>
            /// <param name="index"></param>
            /// <param name="realese_type"></param>
            /// <param name="line_id"></param>
            /// <param name="release_surface_id"></param>
            /// <param name="VD"></param>
            public LineRelease(
                int index,
                int general_id, 
                VelkaData.LineReleaseType realese_type,
                int line_id, 
                int? release_surface_id,
                VelkaData VD,
                bool surf_hinge = false) : base(index, VD, release_surface_id)
            {
                // This constructor serves computed hinges. old_merge keeps its default of false.
                this.general_id = general_id;
                this.surf_hinge = surf_hinge;
                release = realese_type;
                lines[0] = line_id;
                lines[1] = null;
                // Starts from an identity matrix with id -1 and a zero vector. This becomes the
                // final rotation only when no surface id is given.
                rotation = new RotationMatrix(-1, new double[] {
                                                1, 0, 0,
                                                0, 1, 0,
                                                0, 0, 1 }, new double[3]);
                // With a surface id, the rotation becomes a RotationByIdObject referring to that
                // surface, replacing the identity. The same id is also passed to the base
                // constructor.
                if (release_surface_id.HasValue)
                {
                    this.rotation = new RotationByIdObject(release_surface_id.Value);
                }

                // Computed line releases always use the released side as their control object.
                // axis stays null.
                location = release_location.Released;
            }

            #region CalculatedReleases
            /// <summary>
            /// A null argument leaves the current release type in place, as in NodeRelease.Modify.
            /// </summary>
            public void Modify(LineReleaseType releaseType)
            {
                if (releaseType != null)
                {
                    release = releaseType;
                }
            }

            #endregion
        }
        /// <summary>
        /// Contains data of surface release.
        /// </summary>
        [Serializable]
        public class SurfaceRelease : Release
        {
            /// <summary>Nodes of a given surface release (1 and 2 for double release).</summary>
            public int?[] surfaces { get; private set; } = new int?[2];
            /// <summary>Local axis of a given release or null for global axis.</summary>
            public local_axis? axis { get; private set; }
            /// <summary>Control object of a given release.</summary>
            public release_location? location { get; private set; }
            /// <summary>Release type of a given surface release.</summary>
            public SurfaceReleaseType release { get; private set; }
            /// <summary>Release rotation.</summary>
            public Rotation_base rotation { get; private set; }

            /// <summary>
            /// Asigns surface release from parser.
            /// </summary>
            /// <param name="RS">Parser object.</param>
            /// <param name="VD">Velka.</param>
            /// <param name="index">Release index.</param>
            public SurfaceRelease(Contacts c, ref SolverMi.XML.surface_release RS, ref VelkaData VD, int index) : base(RS, index, VD)
            {
                // The release type must exist in VD.contacts. The surface ids are resolved through
                // GetSurfaceById.
                release = VD.contacts.GetSurfaceReleaseTypeById(ConvertUint(RS.release_type));
                surfaces[0] = VD.GetSurfaceById((int)RS.original).id;
                // surfaces[1] is filled only when releasedSpecified is true; otherwise it is null.
                if (RS.releasedSpecified)
                {
                    surfaces[1] = VD.GetSurfaceById((int)RS.released).id;
                }
                else
                {
                    surfaces[1] = null;
                }
                // The surface release maps its local axis from the record, which node and line
                // releases do not do. Only SAME_AS_SURFACE and REVERSED_TO_SURFACE are accepted;
                // any other value throws.
                switch (RS.local_axis)
                {
                    case SolverMi.XML.surface_release_local_axis.SAME_AS_SURFACE:
                        axis = local_axis.Original;
                        break;
                    case SolverMi.XML.surface_release_local_axis.REVERSED_TO_SURFACE:
                        axis = local_axis.Reversed;
                        break;
                    default: throw new Exception("Unknown surface_release_local_axis type: \"" + RS.local_axis.GetType().ToString() + "\".");
                }
                switch (RS.control_object)
                {
                    case SolverMi.XML.release_location_of_object_release.ORIGINAL:
                        location = release_location.Original;
                        break;
                    case SolverMi.XML.release_location_of_object_release.RELEASE:
                        location = release_location.Released;
                        break;
                    default: throw new Exception("Unknown surface_release_location_of_surface_release : \"" + RS.control_object.GetType().ToString() + "\".");
                }
                // add_rot collects any additional rotation from two sources: the reversed local
                // axis and the record's additional_rotation.
                Rotation add_rot = null;
                // An explicit rotation takes priority. When it is present, the reversed axis adds
                // no fixed quaternion, even if axis is Reversed.
                if (RS.rotation != null)
                {
                    rotation = Rotation.AssignRotation(RS.rotation, VD);
                }
                else if (axis == local_axis.Reversed)
                {
                    // Only when the record gives no rotation and the axis is Reversed is a fixed
                    // quaternion prepared as the additional rotation.
                    add_rot = new Quaternion(0, 1, 0, 0, 0, new double[] { 0, 0, 0 });
                }
                if (RS.additional_rotation != null)
                {
                    // With no quaternion, the record's additional rotation is used as is. When
                    // both exist, the record's additional rotation is combined with the
                    // quaternion's matrix through AddAdditionalRotation into a RotationMatrix with
                    // id 0 and a zero vector.
                    add_rot = add_rot == null ? Rotation.AssignRotation(RS.additional_rotation, VD) : new RotationMatrix(0, Rotation.AssignRotation(RS.additional_rotation, VD).AddAdditionalRotation(add_rot.AssignRotationMatrixArray(false)), new double[3]);
                }
                if (add_rot != null)
                {
                    // With no main rotation, the additional rotation becomes the whole rotation
                    // through RotationAdditionOnly. Otherwise it is attached to the main rotation.
                    if (rotation == null)
                    {
                        rotation = new RotationAdditionOnly(add_rot);
                            return;
                    }
                    rotation.additional_rotation = add_rot;
                }
            }

            /// <summary>
            /// Constructor of surface release created by hinge in csh.
            /// </summary>
            /// <param name="surfaceId"></param>
            /// <param name="surfaceReleaseType"></param>
            /// <param name="index"></param>
            public SurfaceRelease(
                int surfaceId,
                VelkaData.SurfaceReleaseType surfaceReleaseType,
                int index): base(index, null, null)
            {              
                // This constructor serves computed hinges. The base receives null for both
                // VelkaData and the surface id. axis, location and rotation stay null, and
                // surfaces[1] is null.
                release = surfaceReleaseType;
                surfaces[0] = surfaceId;
                surfaces[1] = null;
            }
        }

        /// <summary>
        /// Contact between solids.
        /// </summary>
        [Serializable]
        public class Contact_solid
        {
            #region Attributes + properties

            /// <summary> Interaction type in perpendicular direction.</summary>
            public enum perp_cont_type
            {
                /// <summary>Full force transmition.</summary>
                FullForceTransmission = 0,
                /// <summary>Interaction failure under conprecion.</summary>
                FailureUnderConprecion = 1,
                /// <summary>Interaction failure under tension.</summary>
                FailureUnderTension = 2
            }

            /// <summary> List of surfaces of solid 1.</summary>
            public List<Surface> surfaces1 { get; private set; } = new List<Surface>();
            /// <summary> List of surfaces of solid 2.</summary>
            public List<Surface> surfaces2 { get; private set; } = new List<Surface>();
            /// <summary> Interaction id. </summary>
            public int id { get; set; }
            /// <summary> Interaction index. </summary>
            public int ix { get; set; }

            /// <summary> <see cref="perp_cont_type"/></summary>
            public perp_cont_type perpendicular_contact { get; set; }
            /// <summary> Dependency on perpendicular interaction. </summary>
            public bool dep_on_perp_contact { get; set; }
            /// <summary> Shear stiffness. </summary>
            public double shear_c { get; set; }
            /// <summary> Maximum shear force. </summary>
            public double shear_limit { get; set; }
            /// <summary> Friction coeficient. </summary>
            public double friction_coef { get; set; }

            #endregion

            /// <summary>
            /// Sets every shear and friction limit to positive infinity and turns off dependence on
            /// the perpendicular contact. perpendicular_contact itself is not changed, and the
            /// argument is not read.
            /// </summary>
            public void Modify(StructureModification.DeactivationNonlinearities mod)
            {
                dep_on_perp_contact = false;
                shear_c = double.PositiveInfinity;
                shear_limit = double.PositiveInfinity;
                friction_coef = double.PositiveInfinity;
            }
        }

        /// <summary>
        /// Solid contact defined by solid.
        /// </summary>
        [Serializable]
        public class ContactSolidBySolid : Contact_solid
        {
            #region Attributes + properties

            /// <summary> Solid of opposite contact. </summary>
            public Solid solid { get; private set; }

            #endregion

            /// <summary> Constructor of solid contact based on solid id.</summary>
            public ContactSolidBySolid(int id, int[] surfaces1, int[] surfaces2, ref VelkaData VD, int index, Contact_solid.perp_cont_type perp_type, bool dep_on_perp_contact, double shear_c, double shear_limit, double friction_coef)
            {
                // The same id is used both as the contact id and as the id of the solid looked up
                // in VD.solids.
                this.id = id;
                this.ix = index;
                solid = VD.solids.GetSolidById(id);
                // The check compares exact runtime types, so a subclass of
                // Material_isotropic_linear_elastic is rejected too.
                if (solid.physical_properties.GetMaterial(VD).GetType() != typeof(Material_isotropic_linear_elastic))
                {
                    throw new Exception("Wrong input material type at solid contact id: " + id + "\n");
                }
                // The surface arrays must not be null, because Count() on a null array throws. Ids
                // are resolved in array order and duplicates are kept.
                for (int i = 0; i < surfaces1.Count(); i++)
                {
                    this.surfaces1.Add(VD.GetSurfaceById(surfaces1[i]));
                }
                for (int i = 0; i < surfaces2.Count(); i++)
                {
                    this.surfaces2.Add(VD.GetSurfaceById(surfaces2[i]));
                }

                // The contact parameters are stored as given, with no checks on sign or range.
                this.perpendicular_contact = perp_type;
                this.dep_on_perp_contact = dep_on_perp_contact;
                this.shear_c = shear_c;
                this.shear_limit = shear_limit;
                this.friction_coef = friction_coef;
            }
        }
        /// <summary>
        /// Solid contact defined by surfaces.
        /// </summary>
        [Serializable]
        public class ContactSolidBySurfaces : Contact_solid
        {
            #region Attributes + properties

            /// <summary> Solid of opposite contact. </summary>
            public Solid solid { get; private set; }
            /// <summary> Material id. If null input from beton_hornina </summary>
            public int? material_id { get; set; }

            #endregion

            /// <summary> Constructor of solid contact based on surfaces.</summary>
            public ContactSolidBySurfaces(int id, int[] surfaces1, int[] surfaces2, int? material_id, ref VelkaData VD, int index, Contact_solid.perp_cont_type perp_type, bool dep_on_perp_contact, double shear_c, double shear_limit, double friction_coef)
            {
                // material_id may be null. The material type check below is then skipped.
                this.id = id;
                this.ix = index;
                this.material_id = material_id;
                // The solid comes from VD.solids.AddContactSolid before the material check, so
                // that call has already happened when the check throws.
                solid = VD.solids.AddContactSolid();
                // The material is looked up only when an id is given. Its type must be exactly
                // Material_isotropic_linear_elastic.
                if (material_id.HasValue && VD.materials.GetMaterialById(material_id.Value).GetType() != typeof(Material_isotropic_linear_elastic))
                {
                    throw new Exception("Wrong input material type at surface contacts id: " + id + "\n");
                }
                // The surfaces are resolved by id in array order, as in ContactSolidBySolid.
                for (int i = 0; i < surfaces1.Count(); i++)
                {
                    this.surfaces1.Add(VD.GetSurfaceById(surfaces1[i]));
                }
                for (int i = 0; i < surfaces2.Count(); i++)
                {
                    this.surfaces2.Add(VD.GetSurfaceById(surfaces2[i]));
                }
                // The contact parameters are copied without validation.
                this.perpendicular_contact = perp_type;
                this.dep_on_perp_contact = dep_on_perp_contact;
                this.shear_c = shear_c;
                this.shear_limit = shear_limit;
                this.friction_coef = friction_coef;
            }
        }

        /// <summary>
        /// Defines hanging nodes, used in Svar module. Group of master and slave surfaces and the corelation between its nodes.
        /// </summary>
        [Serializable]
        public partial class HangingNodesSvar
        {
            /// <summary>
            /// id and ix are set only by the group constructor. The single-surface constructor
            /// leaves both at 0.
            /// </summary>
            public int id { get; private set; }
            public int ix { get; private set; }
            /// <summary>True when the hanging nodes data were calculated.</summary>
            public bool calculated { get; private set; }
            /// <summary>Calculated hanging nodes data.</summary>
            public Data data { get; private set; }
            /// <summary>Ids of surfaces with that slave surface are connected.</summary>
            public List<int> master_surfaces { get; private set; } = new List<int>(0);
            /// <summary>Slave surfaces ids.</summary>
            public List<int> slave_surfaces { get; private set; } = new List<int>(0);
            /// <summary> Ids of lines defining slave surfaces and its surfaces Item1 = line id, Item2 = line surfaces ids.</summary>
            public List<(int, List<int>)> slave_lines { get; private set; } = new List<(int, List<int>)>(0);
            /// <summary>Ids of nodes defining slave surfaces and its surfaces Item1 = node id, Item2 = node surfaces ids.</summary>
            public List<(int, List<int>)> slave_nodes { get; private set; } = new List<(int, List<int>)>(0);

            /// <summary>Constructor for node based surface definition.</summary>
            /// <param name="slave_surface">Slave surface id.</param>
            /// <param name="master_surfaces">Master surfaces ids.</param>
            public HangingNodesSvar(int slave_surface, List<int> master_surfaces)
            {
                // This constructor makes a group of one slave surface. master_surfaces goes
                // through CopyList, and the slave line and node lists start empty.
                this.slave_surfaces.Add(slave_surface);
                this.master_surfaces = SolverMc.Functions.CopyList(master_surfaces);
            }

            /// <summary>Constructor for group definition.</summary>
            /// <param name="id">CHG id from Velka.</param>
            public HangingNodesSvar(int id, int ix, List<int> master_surfaces, List<int> slave_surfaces, List<int> slave_lines, List<int> slave_nodes)
            {
                // Stores the group id and array index given by the caller.
                this.id = id;
                this.ix = ix;
                // master_surfaces goes through CopyList. A non-null slave_surfaces is stored as
                // the caller's own list reference, so later changes to that list are seen here.
                this.master_surfaces = SolverMc.Functions.CopyList(master_surfaces);
                if (slave_surfaces != null)
                {
                    this.slave_surfaces = slave_surfaces;
                }
                // Each slave line or node id starts with an empty surface list. Preprocessing
                // fills these lists, and Calculate needs them.
                if (slave_lines != null)
                {
                    foreach (var lineId in slave_lines)
                    {
                        this.slave_lines.Add((lineId, new List<int>()));
                    }
                }
                if (slave_nodes != null)
                {
                    foreach (var nodeId in slave_nodes)
                    {
                        this.slave_nodes.Add((nodeId, new List<int>()));
                    }
                }
            }

            /// <summary>
            /// Complete surface definitions based on lines and nodes.
            /// </summary>
            public void Preprocessing(VelkaData vd)
            {
                // For each slave line, appends the ids of all surfaces whose lines include it.
                // Running this twice appends the same ids again; Calculate removes such duplicates
                // with Distinct.
                for (int i = 0; i < slave_lines.Count; i++)
                {
                    foreach (var item in vd.surfaces.surface.FindAll(x => x.GetLines(vd).Select(y => y.id).Contains(slave_lines[i].Item1)))
                    {
                        slave_lines[i].Item2.Add(item.id);
                    }
                }
                for (int i = 0; i < slave_nodes.Count; i++)
                {
                    // A node's surfaces are found through GetNodeIds, so every surface touching
                    // the node counts, even one it lies on only at a corner.
                    foreach (var item in vd.surfaces.surface.FindAll(x => x.GetNodeIds(vd).Contains(slave_nodes[i].Item1)))
                    {
                        slave_nodes[i].Item2.Add(item.id);
                    }
                }
            }

            /// <summary>
            /// Returns the cached data when a previous run produced some. A run that found no
            /// hanging element leaves data null, so the next call searches again. The out parameter
            /// starts as the stored data, and results are appended to it.
            /// </summary>
            public void Calculate(Mesh mesh, FileTR fileTr, out Data data)
            {
                data = this.data;
                if (!(this.calculated) || data == null)
                {
                    // Collects the mesh node ids that may hang. Only these nodes are searched
                    // against master elements; every other node gets an empty placeholder entry.
                    var slaveNodes = new HashSet<int>();


                    //slave surfaces
                    var slaveSurfaces = new List<int>();
                    // Each slave surface contributes itself and all nodes of its 2D macro.
                    foreach (var item in slave_surfaces)
                    {
                        slaveSurfaces.Add(item);
                        //slave nodes
                        foreach (var item1 in mesh.GetMacro2dNodes(item))
                        {
                            slaveNodes.Add(item1);
                        }
                    }

                    //slave lines
                    foreach (var item in slave_lines)
                    {
                        // Each slave line contributes the surfaces found in Preprocessing and the
                        // mesh nodes on that line. Without Preprocessing its surface list is
                        // empty, so only its nodes count.
                        slaveSurfaces.AddRange(item.Item2);
                        foreach (var nodeId in mesh.lin.GetNodesOnLine(item.Item1))
                        {
                            slaveNodes.Add(nodeId);
                        }
                    }

                    //slave nodes
                    foreach (var item in slave_nodes)
                    {
                        // Each explicit slave node contributes only itself as a node, plus its
                        // surfaces from Preprocessing.
                        slaveSurfaces.AddRange(item.Item2);
                        slaveNodes.Add(item.Item1);
                    }

                    // Distinct keeps the first occurrence of each surface id. Surfaces shared by
                    // several lines or nodes are then processed once.
                    slaveSurfaces = slaveSurfaces.Distinct().ToList();

                    //zbytek
                    var nullN = new double[3];

                    foreach (int smacroI in slaveSurfaces)
                    {
                            // ml_search is rebuilt for each slave surface. It caches, per slave
                            // node id, the master location found earlier, so a node shared by
                            // neighbouring elements of the same surface is searched only once.
                            var smacro = mesh.mto.GetMacro2d(smacroI);
                            Dictionary<int, Data.OneLine> ml_search
                                = new Dictionary<int, Data.OneLine>();
                            // The macro covers a continuous range of element numbers. For example,
                            // firstElem 10 and lastElem 14 give 5 elements, numbered 10 to 14.
                            int slave_elem_count = (smacro.lastElem - smacro.firstElem) + 1;

                            #region slave macro element loop - search

                            for (int sel = 0; sel < slave_elem_count; sel++)
                            {
                                //define
                                List<Data.OneLine> one_slave_element
                                    = new List<Data.OneLine>();
                                int _slave_elem = smacro.firstElem + sel;
                                // Each slave element produces one list of entries, one per element
                                // node, in the element's own node order.
                                var _sele = mesh.elem2d.GetNodes(_slave_elem);

                                //defaultni bool pro odstraneni elementu veme na vedomi to, ze nektere uzly nebudou viset celkove
                                bool atLeastOneHanging = false;

                                for (int snoi = 0; snoi < _sele.Count; snoi++)
                                {
                                    #region define

                                    int? new_element_id = null;
                                    double[] new_isoparametric_coor = null;
                                    int slaveNode = _sele[snoi];

                                    #endregion

                                    #region new
                                    // Nodes outside the slave set skip the search and fall through
                                    // to the placeholder branch, because new_element_id stays
                                    // null.
                                    if (slaveNodes.Contains(slaveNode))
                                    {
                                        // A cached hit reuses the master element and a copy of its
                                        // coordinates, then continues. This skips the code below,
                                        // which would add the node to ml_search a second time and
                                        // throw on the duplicate key.
                                        if (ml_search.TryGetValue(slaveNode,
                                            out var possible_master) == true)
                                        {
                                            #region ok
                                            Data.OneLine new_position
                                                = new Data.OneLine(
                                                    slaveNode,
                                                    _slave_elem,
                                                    possible_master.element,
                                                    SolverMc.Functions.CopyArray(possible_master.xp));

                                            one_slave_element.Add(new_position);
                                            atLeastOneHanging = true;
                                            continue;
                                            #endregion
                                        }
                                        else
                                        {
                                            // minError tracks the smallest absolute error among
                                            // master elements that NodeIn accepts. The first
                                            // accepted element always replaces positive infinity.
                                            double minError = double.PositiveInfinity;

                                            // Index 0 and the first coordinate block always belong
                                            // to the slave node. Each master element then appends
                                            // its own entries after them.
                                            List<int> list = new List<int>(5) { 0 };
                                            List<double> Nodesxyz = new List<double>(5 * (int)mesh.dimension);
                                            Nodesxyz.AddRange(mesh.xyz.GetNodeXYZ(slaveNode));
                                            #region master macro loop
                                            foreach (int mmacroI in master_surfaces)
                                            {
                                                var mmacro = mesh.mto.GetMacro2d(mmacroI);
                                                int master_elem_count
                                                    = (mmacro.lastElem - mmacro.firstElem) + 1;
                                                #region master macro element loop

                                                // For each master element, list is cut back to [0]
                                                // and Nodesxyz to the slave coordinates before the
                                                // element's nodes are appended. For example, a
                                                // 4-node master element in 3D gives list [0,1,2,3,4]
                                                // and 15 coordinates.
                                                for (int mel = 0; mel < master_elem_count; mel++)
                                                {
                                                    list.RemoveRange(1, list.Count - 1);
                                                    Nodesxyz.RemoveRange((int)mesh.dimension, Nodesxyz.Count - (int)mesh.dimension);

                                                    int _melN = mmacro.firstElem + mel;
                                                    var msNodes = mesh.elem2d.GetNodes(_melN);
                                                    int master_elem_nodes_count = msNodes.Count;

                                                    for (int mn = 0; mn < master_elem_nodes_count; mn++)
                                                    {
                                                        list.Add(mn + 1);
                                                        Nodesxyz.AddRange(mesh.xyz.GetNodeXYZ(msNodes[mn]));
                                                    }

                                                    // Passes the element's transformation matrix from
                                                    // fileTr, so NodeIn gets the master element's local
                                                    // frame together with the coordinates.
                                                    var localTr = fileTr.GetTrMatrixOf2dElement(_melN);

                                                    // Only elements for which NodeIn returns true are
                                                    // candidates. Among these, the smallest |nerror|
                                                    // wins, and a tie keeps the element found first.
                                                    if (SolverMc.Functions.NodeIn(list, Nodesxyz, 3,
                                                        localTr, out var nilocal,
                                                        out var nerror, out var is_in))
                                                    {
                                                        if (Math.Abs(nerror) < minError)
                                                        {
                                                            new_element_id = _melN;
                                                            minError = Math.Abs(nerror);
                                                            // The local coordinates are copied, so the stored
                                                            // entry keeps them after the next NodeIn call.
                                                            new_isoparametric_coor = SolverMc.Functions.CopyArray(nilocal);
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            #endregion
                                        }
                                    }
                                    #endregion

                                    //neni v zadne mmacro
                                    if (new_element_id.HasValue)
                                    {
                                        // A node that found a master marks the element as hanging
                                        // and is cached for later elements of this surface.
                                        atLeastOneHanging = true;
                                        var item
                                            = new Data.OneLine(
                                                slaveNode,
                                                _slave_elem,
                                                new_element_id.Value,
                                                new_isoparametric_coor);
                                        one_slave_element.Add(item);

                                        ml_search.Add(slaveNode, item);
                                    }
                                    else
                                    {
                                        // A node without a master is still recorded, with master
                                        // element 0 and the shared zero coordinates. This keeps
                                        // the entry list aligned with the element's nodes.
                                        one_slave_element.Add(
                                            new Data.OneLine(
                                                slaveNode,
                                                _slave_elem,
                                                0,
                                                nullN));
                                    }
                                }

                                // The element is kept only when some node hangs. The count test
                                // holds whenever the element has at least one node.
                                if ((one_slave_element.Count > 0) & atLeastOneHanging)
                                {
                                    // The header fields are set once, from the first slave surface
                                    // that yields a hanging element. Elements from later surfaces
                                    // are appended to the same list and keep that header.
                                    if (data == null)
                                    {
                                        data = new Data();
                                        data.slave_macro = smacroI;
                                        data.slave_macro_elem_count = slave_elem_count;
                                        data.first_elem = smacro.firstElem;
                                    }
                                    data.slave_elem_nodes_map_to_master_elems.Add(one_slave_element);
                                }
                            }
                            #endregion
                    }
                    // The result is stored and calculated is set even when data is still null. In
                    // that case the next call runs the search again.
                    this.data = data;
                    this.calculated = true;
                }
            }


            [Serializable]
            public partial class Data
            {
                /// <summary>
                /// slave_macro, slave_macro_elem_count and first_elem describe the first slave
                /// surface that produced hanging elements, as set in Calculate.
                /// </summary>
                public int slave_macro;
                public int slave_macro_elem_count;
                public int first_elem;
            }
        }
    }
}
