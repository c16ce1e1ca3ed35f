/*
 * Turns the solver input's discontinuity, opening and contact data into in-memory objects and lets
 * later code look them up by id. Discontinuities walks the input list and builds one Discontinuity
 * per entry, keeping each in a list and in an id map. Each Discontinuity picks its kind from the
 * runtime XML class. It builds its own nodes, then lines over those nodes, then surfaces, and
 * flags the materials of the solids it lies in. Openings does the same for surface openings
 * through a factory that maps ids to list positions. Contacts holds hinge, release and connection
 * lists and can rewrite their spring components in bulk.
 */
using Serilog;
using static SolverMc.AnalysesInfo;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using XML = SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        [System.Serializable]
        public class Discontinuities
        {
            /// <summary>
            /// Entries keep input order and are the same instances held in table, so both views see
            /// the same objects.
            /// </summary>
            public List<Discontinuity> discontinuity { get; private set; } = new List<Discontinuity>();
            /// <summary>
            /// Maps each id to its discontinuity. Only the input constructor fills it, so after the
            /// parameterless constructor every id lookup fails.
            /// </summary>
            public Dictionary<int, Discontinuity> table { get; private set; } = new Dictionary<int, Discontinuity>();

            public Discontinuities()
            {
            }

            public Discontinuities(ref solver_input SI, ref VelkaData VD)
            {
                // A null or empty input section leaves both collections empty rather than
                // throwing.
                if ((SI.discontinuities != null) && (SI.discontinuities.discontinuity.Count() > 0))
                {

                    for (int i = 0; i < SI.discontinuities.discontinuity.Count(); i++)
                    {
                        Discontinuity temp = VelkaData.FillDiscontinuity(SI.discontinuities.discontinuity[i], ref VD, i);
                        discontinuity.Add(temp);
                        // A repeated id makes Dictionary.Add throw an ArgumentException, which
                        // ends construction.
                        table.Add(temp.id, temp);
                    }
                }
            }

            public Discontinuity GetDiscontinuityById(int id)
            {
                Discontinuity ret = null;

                // An unknown id becomes a plain Exception carrying the id in quotes, never a null
                // result.
                if (!table.TryGetValue(id, out ret))
                {
                    throw new Exception("Unable to find Discontinuity ID: \"" + id.ToString() + "\".");
                }

                return ret;
            }
        }

        [System.Serializable]
        public class Discontinuity
        {
            public enum e_type
            {
                None,
                Opening,
                Crack,
                Solid_hack
            }

            /// <summary>
            /// Set by the constructor from the runtime XML class, not from which subclass is
            /// constructed. The type test sits in the base constructor, so each subclass gets its
            /// kind the same way.
            /// </summary>
            public e_type typ;

            public int id { get; private set; }
            /// <summary>
            /// Position given by the caller, kept apart from the id read from the input.
            /// </summary>
            public int ix { get; private set; }
            /// <summary>
            /// Copied once from the global mesh element length at construction, so later changes to
            /// the mesh settings do not reach it.
            /// </summary>
            public double lenght_of_elements { get; private set; }
            public Nodes nodes { get; private set; }
            public Lines lines { get; private set; }
            public Surfaces surfaces { get; private set; }

            /// <summary>
            /// Solids named in the input, in input order. Index i here matches in_solids[i] of the
            /// input.
            /// </summary>
            public List<Solid> in_solids { get; private set; } = new List<Solid>();

            public Discontinuity(XML.discontinuity_base disb, ref VelkaData VD, int index)
            {
                id = Convert.ToInt32(disb.id);
                this.ix = index;

                this.lenght_of_elements = VD.meshSettings.glob.globalElementLength;

                // The type tests run in the order opening, crack, solid_as_xfem, and a class
                // matching none of them throws. Opening and crack share one path that differs only
                // in typ. Nodes come first, then lines built over those nodes, then surfaces,
                // which receive this object with nodes and lines already set.
                if (disb is XML.opening opening)
                {
                    this.typ = e_type.Opening;
                    this.nodes = new Nodes(opening.nodes);
                    this.lines = new Lines(opening.lines, this.nodes);
                    this.surfaces = new Surfaces(opening.surfaces, this, ref VD);
                }
                else if (disb is XML.crack crack)
                {
                    this.typ = e_type.Crack;
                    this.nodes = new Nodes(crack.nodes);
                    this.lines = new Lines(crack.lines, this.nodes);
                    this.surfaces = new Surfaces(crack.surfaces, this, ref VD);
                }
                else if(disb is XML.solid_as_xfem sax)
                {
                    // The solid_as_xfem kind carries no geometry of its own. It gets empty node
                    // and line sets and surfaces built from a null source.
                    this.typ = e_type.Solid_hack;
                    this.nodes = new Nodes();
                    this.lines = new Lines();
                    this.surfaces = new Surfaces(null, this, ref VD);
                }
                else
                {
                    throw new Exception("Unknown discontinuity type \"" + disb.GetType().ToString() + "\"!");
                }

                // Runs for every kind. Each id is converted with ConvertUint and resolved through
                // the solids collection.
                for (int i = 0; i < disb.in_solids.Count(); i++)
                {
                    in_solids.Add(VD.solids.GetSolidById(ConvertUint(disb.in_solids[i])));

                    // Indexing in_solids[i] is valid because one solid is appended per iteration
                    // to a list that starts empty. The flag is set on the material that the
                    // solid's physical properties resolve to, not on the solid.
                    in_solids[i].physical_properties.GetMaterial(VD.materials).XFemDiscontinuity = true;
                }
            }

            /// <summary>
            /// These lookups delegate to the collections built in the constructor; for Solid_hack
            /// those collections are empty.
            /// </summary>
            public Node NodeById(int i)
            {
                return nodes.GetNodeById(i);
            }

            public Line LineById(int i)
            {
                return lines.GetLineById(i);

            }

            public Surface SurfaceById(int i)
            {
                return surfaces.GetSurfaceById(i);
            }

            public int GetId()
            {
                return id;
            }
        }

        [System.Serializable]
        public class Discontinuity_crack : Discontinuity
        {
            /// <summary>
            /// Adds nothing to the base. The kind still comes from the base constructor's type test
            /// on sur.
            /// </summary>
            public Discontinuity_crack(XML.crack sur, ref VelkaData VD, int index) : base(sur, ref VD, index)
            {
            }
        }

        [System.Serializable]
        public class Discontinuity_opening : Discontinuity
        {
            public Discontinuity_opening(XML.opening sur, ref VelkaData VD, int index) : base(sur, ref VD, index)
            {
            }
        }
        [System.Serializable]
        public class Discontinuity_solid_as_XFEM : Discontinuity
        {
            /// <summary>
            /// Passing a solid_as_xfem makes the base constructor choose Solid_hack, with empty
            /// nodes and lines.
            /// </summary>
            public Discontinuity_solid_as_XFEM(XML.solid_as_xfem sur, ref VelkaData VD, int index) : base(sur, ref VD, index)
            {
            }
        }

        [System.Serializable]
        public class Openings
        {
            /// <summary>
            /// Surface openings in input order; surfaceOpeningIds points into this list by
            /// position.
            /// </summary>
            public List<Opening_surface> SurfaceOpening { get; private set; } = new List<Opening_surface>();

            /// <summary>
            /// Maps each opening id, as read by ConvertUint, to its index in SurfaceOpening.
            /// </summary>
            private Dictionary<int, int> surfaceOpeningIds { get; set; } = new Dictionary<int, int>();

            /// <summary>
            /// Private, so instances come only from CreateOpenings, which fills the list and the id
            /// map together.
            /// </summary>
            private Openings()
            {

            }

            /// <summary>
            /// A null or empty array yields an empty Openings. Example: surface openings with ids
            /// 7, 3 and 9 get positions 0, 1 and 2, and the map 7→0, 3→1, 9→2.
            /// </summary>
            public static Openings CreateOpenings(XML.opening_base[] xmlOpenings, Lines LinesObj)
            {
                Openings ret = new Openings();

                if ((xmlOpenings != null) && (xmlOpenings.Length > 0))
                {
                    int i = 0;

                    for (int cur = 0; cur < xmlOpenings.Length; cur++)
                    {
                        // Any opening class other than opening_surface throws, so the counter i
                        // always equals cur when it is used.
                        if (xmlOpenings[cur] is XML.opening_surface xml_sur)
                        {
                            ret.SurfaceOpening.Add(new VelkaData.Opening_surface(xml_sur, ref LinesObj, i++));
                            // Count - 1 is read after the Add, so it is the new item's position. A
                            // repeated id makes Dictionary.Add throw.
                            ret.surfaceOpeningIds.Add(ConvertUint(xml_sur.id), ret.SurfaceOpening.Count - 1);
                        }
                        else
                        {
                            throw new Exception("Unknown opening type \"" + xmlOpenings[cur].GetType().ToString() + "\"!");
                        }
                    }
                }

                return ret;
            }

            /// <summary>
            /// The id is turned into a position first, so an unknown id throws the message from
            /// IdToIxSurfaceOpening rather than an index error.
            /// </summary>
            public Opening_surface GetSurfaceOpeningById(int i)
            {
                return SurfaceOpening[IdToIxSurfaceOpening(i)];
            }

            public int IdToIxSurfaceOpening(int i)
            {
                if (this.surfaceOpeningIds.TryGetValue(i, out int value))
                {
                    return value;
                }

                throw new Exception("Surface Opening \"" + i.ToString() + "\" was not found!");
            }
        }

        [System.Serializable]
        public class Opening
        {
            public int id { get; private set; }
            public int ix { get; private set; }

            public Opening(XML.opening_base ob, int index)
            {
                id = Convert.ToInt32(ob.id);
                this.ix = index;
            }

            public int GetId()
            {
                return id;
            }
        }

        [System.Serializable]
        public class Opening_surface : Opening
        {
            /// <summary>
            /// Starts as an empty array and is replaced in the constructor by one sized to the
            /// input line list.
            /// </summary>
            public Line[] lines { get; private set; } = new Line[0];

            /// <summary>
            /// Resolves each input line id, converted with Convert.ToInt32, through the given Lines
            /// collection and keeps input order.
            /// </summary>
            public Opening_surface(XML.opening_surface sur, ref Lines LinesObj, int i) : base(sur, i)
            {
                lines = new Line[sur.lines.Count()];

                for (int j = 0; j < sur.lines.Count(); j++)
                {
                    lines[j] = LinesObj.GetLineById(Convert.ToInt32(sur.lines[j]));
                }
            }
            /// <summary>
            /// Same as the constructor above, but line ids are resolved through the section
            /// geometry instead of a Lines collection.
            /// </summary>
            public Opening_surface(XML.opening_surface sur, Section_geometry VDSG, int i) : base(sur, i)
            {
                lines = new Line[sur.lines.Count()];

                for (int j = 0; j < sur.lines.Count(); j++)
                {
                    lines[j] = VDSG.LineById(Convert.ToInt32(sur.lines[j]));
                }
            }
        }

        [System.Serializable]
        public partial class Contacts
        {
            private bool load1;
            private bool load2;

            private int load_mesh;

            private int? member_warping_hinge = null;
            private int? member_hinges_start = null;
            private int? member_hinges_end = null;

            public (Nullable<int> nrt, Nullable<int> lrt, Nullable<int> srt) node_line_surf_release_hinges = (null, null, null);

            public List<List<(int member_id, int sign)>> member_warping_connection { get; private set; } = new List<List<(int member_id, int sign)>>();
            public Dictionary<int, (int i, int id)> member_warping_connection_special_nodes { get; set; } = new Dictionary<int, (int i, int id)>();

            Dictionary<Tuple<int, int>, int> mod_created_member_hinges { get; set; } = new Dictionary<Tuple<int, int>, int>();
            public List<MemberHinge> member_hinges { get; private set; } = new List<MemberHinge>();

            public List<NodeReleaseType> node_release_type { get; private set; } = new List<NodeReleaseType>();
            public List<LineReleaseType> line_release_type { get; private set; } = new List<LineReleaseType>();
            public List<SurfaceReleaseType> surface_release_type { get; private set; } = new List<SurfaceReleaseType>();

            public bool nonlinearHinges;

            public List<NodeRelease> node_releases { get; private set; } = new List<NodeRelease>();
            public List<LineRelease> line_releases { get; private set; } = new List<LineRelease>();
            public List<SurfaceRelease> surface_releases { get; private set; } = new List<SurfaceRelease>();

            public List<Contact_solid> contact_solid { get; private set; } = new List<Contact_solid>();

            public List<Connection> connection { get; private set; } = new List<Connection>();
            public List<NodalConstraint> nodalConstraints { get; private set; } = new List<NodalConstraint>();

            public ContactsTable table { get; private set; } = new ContactsTable();
            public ContactsSumTable sumTable { get; private set; } = new ContactsSumTable();

            public List<HangingNodesSvar> hanging_nodes_svar { get; private set; } = new List<HangingNodesSvar>();

            public List<K_contact> k_contact { get; private set; } = new List<K_contact>();
            public List<D_contact> d_contact { get; private set; } = new List<D_contact>();

            public bool set_default_as_free { get; private set; } = false;
            public bool set_default_at_hinges_as_free { get; private set; } = false;
            /// <summary>
            /// Releases are used and nothing is set free by default. The setters are private, so
            /// only this class can change these flags.
            /// </summary>
            public bool use_releases { get; private set; } = true;


            public Contacts()
            {

            }

            /// <summary>
            /// Works on member hinges only. Any of the seven listed directions that has no
            /// component gets a new Spring_linear(dir, null, true). Components already present for
            /// the first six directions are left as they are.
            /// </summary>
            public void SetSelected0dContactsRigid()
            {
                List<direction> dofsToFix = new List<direction>() { direction.x,
                                                                    direction.y ,
                                                                    direction.z ,
                                                                    direction.phi_x ,
                                                                    direction.phi_y ,
                                                                    direction.phi_z,
                                                                    direction.dof_7};

                foreach (MemberHinge hg in this.member_hinges)
                {
                    foreach (direction dir in dofsToFix)
                    {
                        if (!hg.components.Any(xx => xx.direction == dir))
                        {
                            hg.components.Add(new Spring_linear(dir, null, true));
                        }
                    }

                    // After the loop above every hinge has a dof_7 component, so this block always
                    // runs. It replaces the first dof_7 component with a new one even when one was
                    // already there. Example: a hinge holding only x and dof_7 keeps its x, gains
                    // y, z, phi_x, phi_y and phi_z, and ends with a replaced dof_7.
                    if (hg.components.Any(xx => xx.direction == direction.dof_7))
                    {
                        int ix = hg.components.FindIndex(xx => xx.direction == direction.dof_7);
                        hg.components[ix] = new Spring_linear(direction.dof_7, null, true);
                    }
                }
            }

            /// <summary>
            /// Applies the same rewrite to member hinges, to the release components of node, line
            /// and surface releases, and to connections. contact_solid, nodalConstraints and the
            /// other lists are not touched.
            /// </summary>
            public void SetSelected0dContactsFree()
            {
                foreach (MemberHinge hg in this.member_hinges)
                {
                    Set0dContactsFree(hg.components);
                }

                foreach (NodeRelease nr in this.node_releases)
                {
                    Set0dContactsFree(nr.release.components);
                }

                foreach (LineRelease lr in this.line_releases)
                {
                    Set0dContactsFree(lr.release.components);
                }

                foreach (SurfaceRelease sr in this.surface_releases)
                {
                    Set0dContactsFree(sr.release.components);
                }

                foreach (Connection cn in this.connection)
                {
                    Set0dContactsFree(cn.components);
                }
            }

            /// <summary>
            /// Only x, y and z are rewritten; phi_x, phi_y and phi_z components stay as they were.
            /// </summary>
            private void Set0dContactsFree(List<Spring_base> components)
            {
                List<direction> dofsToFix = new List<direction>() { direction.x,
                                                                    direction.y ,
                                                                    direction.z};

                foreach (direction dir in dofsToFix)
                {
                    // A missing direction gets a new Spring_linear(dir, 0.0, false) at the end of
                    // the list. An existing one is replaced at its first matching position, so
                    // list order is kept and only that first match changes.
                    if (!components.Any(xx => xx.direction == dir))
                    {
                        components.Add(new Spring_linear(dir, 0.0, false));
                    }
                    else
                    {
                        int ix = components.FindIndex(xx => xx.direction == dir);
                        components[ix] = new Spring_linear(dir, 0.0, false);
                    }
                }

                // Removes only the first dof_7 component found. Example: [x, phi_z, dof_7] becomes
                // [new x, phi_z, dof_7, y, z], then [new x, phi_z, y, z].
                if (components.Any(xx => xx.direction == direction.dof_7))
                {
                    int ix = components.FindIndex(xx => xx.direction == direction.dof_7);
                    components.RemoveAt(ix);
                }
            }
        }
    }
}
