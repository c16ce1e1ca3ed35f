/*
 * Converts parsed member-load input objects (mass, force/moment and temperature groups) into
 * solver-side load records nested in VelkaData. Each group constructor walks the optional
 * collections on its input object, skips any that are null, and appends one typed component per
 * entry to a components list. Kinds are appended in a fixed order, and entries keep their input
 * order within a kind. Components keep the raw values and distances and pass enums through
 * ConvertDirection, ConvertDistanceType and ConvertProjection. Global-form force and moment
 * components also receive the owning VelkaData so their rotation and varying-load parts can be
 * resolved against it. Consumers read direction through each base class's reflection-based
 * GetDirection, and must tell kinds apart by runtime type because forces, moments and prestress
 * share one component base.
 */
using Serilog;
using static SolverMi.XML;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.XPath;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class VelkaData
    {


        /// <summary>
        /// Mass group for one member: a list of typed mass components built from a member_mass
        /// input. An input with no uniform, concentrated or variable entries yields an empty list,
        /// never null.
        /// </summary>
        [Serializable]
        public class MemberLoad_Mass : MemberLoad_base
        {
            /// <summary>
            /// Filled only by the constructor, in this order: all uniform entries, then all
            /// concentrated entries, then all variable entries. For example, two uniform entries
            /// and one variable entry give uniform components at indices 0 and 1 and the variable
            /// component at index 2.
            /// </summary>
            public List<MemberLoad_Mass_base> components { get; private set; } = new List<MemberLoad_Mass_base>();

            public MemberLoad_Mass(member_mass mf)
            {
                // Each input collection is optional. A null collection is skipped rather than
                // treated as an error, so any mix of kinds, including none at all, is accepted.
                if (mf.uniform_mass != null)
                {
                    for (int i = 0; i < mf.uniform_mass.Count(); i++)
                    {
                        components.Add(new MemberLoad_uniform_mass(mf.uniform_mass[i]));
                    }
                }
                if (mf.concentrated_mass != null)
                {
                    for (int i = 0; i < mf.concentrated_mass.Count(); i++)
                    {
                        components.Add(new MemberLoad_concentrated_mass(mf.concentrated_mass[i]));
                    }
                }
                if (mf.variable_mass != null)
                {
                    for (int i = 0; i < mf.variable_mass.Count(); i++)
                    {
                        components.Add(new MemberLoad_variable_mass(mf.variable_mass[i]));
                    }
                }
            }

        }

        /// <summary>
        /// Common base that lets the three mass kinds live in one list. It declares no direction
        /// itself; each subclass adds its own property.
        /// </summary>
        [Serializable]
        public class MemberLoad_Mass_base
        {
            /// <summary>
            /// Reads direction by reflection instead of a virtual member. It looks up a public
            /// property named exactly "direction" on the runtime type and returns its value, or
            /// null when the type has no such property or the property holds null. Renaming the
            /// property in a subclass makes this quietly return null, and a property of another
            /// type would fail the cast.
            /// </summary>
            public direction? GetDirection()
            {
                // Starts as null, so a type without a direction property yields null rather than a
                // default enum value.
                direction? value = null;

                Type type = this.GetType();
                PropertyInfo prop = type.GetProperty("direction"); ;
                if (prop != null)
                {
                    // A boxed direction? value is either null or a boxed direction, so this
                    // nullable cast unboxes both cases.
                    value = (direction?)prop.GetValue(this, null);
                }

                return value;
            }
        }

        /// <summary>
        /// Uniform mass along the member: one direction and one magnitude.
        /// </summary>
        [Serializable]
        public class MemberLoad_uniform_mass : MemberLoad_Mass_base
        {
            public direction? direction { get; private set; }
            /// <summary>
            /// The constructor always overwrites this NaN initializer with m.value.
            /// </summary>
            public double value { get; private set; } = double.NaN;

            public MemberLoad_uniform_mass(member_load_uniform_local_mass m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
            }
        }
        /// <summary>
        /// Mass applied at points along the member. Values and distances are kept as parallel
        /// arrays, and distance_type is converted from m.type.
        /// </summary>
        [Serializable]
        public class MemberLoad_concentrated_mass : MemberLoad_Mass_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public MemberLoad_concentrated_mass(member_load_concentrated_local_mass m)
            {
                direction = ConvertDirection(m.direction);
                // Unlike the variable mass and all force kinds below, which assign m.values and
                // m.distances directly, this kind routes both arrays through ConvertDoubleArray.
                values = ConvertDoubleArray(m.values);
                distances = ConvertDoubleArray(m.distances);
                distance_type = ConvertDistanceType(m.type);
            }
        }
        /// <summary>
        /// Mass varying along the member, described by value and distance arrays taken directly
        /// from the input.
        /// </summary>
        [Serializable]
        public class MemberLoad_variable_mass : MemberLoad_Mass_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public MemberLoad_variable_mass(member_load_variable_local_mass m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }



        /// <summary>
        /// Force and moment group for one member. It holds optional start and end eccentricities,
        /// the coordinate system they are given in, and one list for every force, moment and
        /// prestress component.
        /// </summary>
        [Serializable]
        public class MemberLoad_Force : MemberLoad_base
        {
            /// <summary>
            /// Eccentricities are stored as [y, z] pairs. Both arrays stay null when the input
            /// gives no eccentricity at all, and only one is set when only a separate start or only
            /// a separate end is given, so readers must check for null.
            /// </summary>
            public double[] ecc_s { get; private set; }
            public double[] ecc_e { get; private set; }
            /// <summary>
            /// Stays Local unless an eccentricity block explicitly specifies GLOBAL.
            /// </summary>
            public coordinete_system coordinete_system { get; private set; } = coordinete_system.Local;
            public List<MemberLoad_Force_base> components { get; private set; } = new List<MemberLoad_Force_base>();

            /// <summary>
            /// vd is not used here directly; it is only forwarded to the global-form component
            /// constructors.
            /// </summary>
            public MemberLoad_Force(member_force_moment mf, VelkaData vd)
            {

                // Separate start and end eccentricities are read first. Each becomes a two-element
                // array with y at index 0 and z at index 1, the same layout the combined block
                // below uses.
                if (mf.eccentricity_start != null)
                {
                    ecc_s = new double[2];
                    ecc_s[0] = mf.eccentricity_start.y;
                    ecc_s[1] = mf.eccentricity_start.z;
                }
                if (mf.eccentricity_end != null)
                {
                    ecc_e = new double[2];
                    ecc_e[0] = mf.eccentricity_end.y;
                    ecc_e[1] = mf.eccentricity_end.z;
                }



                // A combined eccentricity block takes precedence. It replaces both arrays with
                // fresh zero-filled ones, so any separate start or end values read above are
                // discarded. A start or end missing inside the block leaves that end at [0, 0].
                // For example, eccentricity_start (0.1, 0.2) plus a block with only end (0.3, 0.4)
                // gives ecc_s [0, 0] and ecc_e [0.3, 0.4].
                if (mf.eccentricity != null)
                {
                    ecc_s = new double[2];
                    ecc_e = new double[2];

                    // systemSpecified follows the XmlSerializer convention for optional value-type
                    // members. When it is false, or when system is neither LOCAL nor GLOBAL, the
                    // Local default is kept.
                    if (mf.eccentricity.systemSpecified)
                    {
                        switch (mf.eccentricity.system)
                        {
                            case system_type.LOCAL:
                                coordinete_system = coordinete_system.Local;
                                break;
                            case system_type.GLOBAL:
                                coordinete_system = coordinete_system.Global;
                                break;
                        }
                    }
                    // Inside the block, start and end are each optional, and one given alone sets
                    // only its own end.
                    if (mf.eccentricity.start != null)
                    {
                        ecc_s[0] = mf.eccentricity.start.y;
                        ecc_s[1] = mf.eccentricity.start.z;
                    }
                    if (mf.eccentricity.end != null)
                    {
                        ecc_e[0] = mf.eccentricity.end.y;
                        ecc_e[1] = mf.eccentricity.end.z;
                    }
                }

                // Components are appended kind by kind in this fixed sequence: the global form
                // before the local form for each kind, forces before moments, then varying-in-z,
                // and finally initial prestress. Within a kind, input order is kept. Reordering
                // these blocks changes the index each component ends up at.
                if (mf.uniform_force != null)
                {
                    for (int i = 0; i < mf.uniform_force.Count(); i++)
                    {
                        // Global-form kinds receive vd so their rotation and varying-load parts
                        // can be built against this model. The local-form kinds that alternate
                        // with them do not.
                        components.Add(new MemberLoad_uniform_force(mf.uniform_force[i], vd));
                    }
                }
                if (mf.uniform_local_force != null)
                {
                    for (int i = 0; i < mf.uniform_local_force.Count(); i++)
                    {
                        components.Add(new MemberLoad_uniform_local_force(mf.uniform_local_force[i]));
                    }
                }
                if (mf.concentrated_force != null)
                {
                    for (int i = 0; i < mf.concentrated_force.Count(); i++)
                    {
                        components.Add(new MemberLoad_concentrated_force(mf.concentrated_force[i], vd));
                    }
                }
                if (mf.concentrated_local_force != null)
                {
                    for (int i = 0; i < mf.concentrated_local_force.Count(); i++)
                    {
                        components.Add(new MemberLoad_concentrated_local_force(mf.concentrated_local_force[i]));
                    }
                }
                if (mf.variable_force != null)
                {
                    for (int i = 0; i < mf.variable_force.Count(); i++)
                    {
                        components.Add(new MemberLoad_variable_force(mf.variable_force[i], vd));
                    }
                }
                if (mf.variable_local_force != null)
                {
                    for (int i = 0; i < mf.variable_local_force.Count(); i++)
                    {
                        components.Add(new MemberLoad_variable_local_force(mf.variable_local_force[i]));
                    }
                }
                if (mf.uniform_moment != null)
                {
                    for (int i = 0; i < mf.uniform_moment.Count(); i++)
                    {
                        components.Add(new MemberLoad_uniform_moment(mf.uniform_moment[i], vd));
                    }
                }
                if (mf.uniform_local_moment != null)
                {
                    for (int i = 0; i < mf.uniform_local_moment.Count(); i++)
                    {
                        components.Add(new MemberLoad_uniform_local_moment(mf.uniform_local_moment[i]));
                    }
                }
                if (mf.concentrated_moment != null)
                {
                    for (int i = 0; i < mf.concentrated_moment.Count(); i++)
                    {
                        components.Add(new MemberLoad_concentrated_moment(mf.concentrated_moment[i], vd));
                    }
                }
                if (mf.concentrated_local_moment != null)
                {
                    for (int i = 0; i < mf.concentrated_local_moment.Count(); i++)
                    {
                        components.Add(new MemberLoad_concentrated_local_moment(mf.concentrated_local_moment[i]));
                    }
                }
                if (mf.variable_moment != null)
                {
                    for (int i = 0; i < mf.variable_moment.Count(); i++)
                    {
                        components.Add(new MemberLoad_variable_moment(mf.variable_moment[i], vd));
                    }
                }
                if (mf.variable_local_moment != null)
                {
                    for (int i = 0; i < mf.variable_local_moment.Count(); i++)
                    {
                        components.Add(new MemberLoad_variable_local_moment(mf.variable_local_moment[i]));
                    }
                }
                if (mf.varying_in_z_force != null)
                {
                    for (int i = 0; i < mf.varying_in_z_force.Count(); i++)
                    {
                        // Both varying-in-z forms are built without vd, although the first is a
                        // global-form kind.
                        components.Add(new MemberLoad_varying_in_z_force(mf.varying_in_z_force[i]));
                    }
                }
                if (mf.varying_in_z_local_force != null)
                {
                    for (int i = 0; i < mf.varying_in_z_local_force.Count(); i++)
                    {
                        components.Add(new MemberLoad_varying_in_z_local_force(mf.varying_in_z_local_force[i]));
                    }
                }
                if (mf.initial_prestress != null)
                {
                    for (int i = 0; i < mf.initial_prestress.Count(); i++)
                    {
                        // Prestress has no direction property, so GetDirection returns null for
                        // it.
                        components.Add(new MemberLoad_initial_prestress(mf.initial_prestress[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Shared base for every force, moment and prestress component, which lets them all sit in
        /// MemberLoad_Force.components.
        /// </summary>
        [Serializable]
        public class MemberLoad_Force_base
        {
            /// <summary>
            /// Uses the same reflection lookup as the mass base. It returns the value of a public
            /// property called "direction" on the runtime type, or null when there is none, as with
            /// MemberLoad_initial_prestress.
            /// </summary>
            public direction? GetDirection()
            {
                direction? value = null;

                Type type = this.GetType();
                PropertyInfo prop = type.GetProperty("direction"); ;
                if (prop != null)
                {
                    value = (direction?)prop.GetValue(this, null);
                }

                return value;
            }
        }

        /// <summary>
        /// Uniform force from a global-form input: magnitude, direction, a projection setting, and
        /// optional rotation and varying-load parts.
        /// </summary>
        [Serializable]
        public class MemberLoad_uniform_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            /// <summary>
            /// Converted from m.on and always set, unlike distance_on on the concentrated and
            /// variable kinds.
            /// </summary>
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_uniform_force(member_load_uniform_force m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                on = ConvertProjection(m.on);
                // rotation and varying_load stay null when the input omits them.
                if (m.rotation != null)
                {
                    // The rotation is resolved through vd, the VelkaData this group belongs to.
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction, vd);

                }
            }
        }
        /// <summary>
        /// Local-form uniform force: no projection or rotation, and the varying load is built
        /// without vd.
        /// </summary>
        [Serializable]
        public class MemberLoad_uniform_local_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_uniform_local_force(member_load_uniform_local_force m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction);

                }
            }
        }
        /// <summary>
        /// Point forces at one or more positions. Values and distances are assigned directly from
        /// the input as parallel arrays.
        /// </summary>
        [Serializable]
        public class MemberLoad_concentrated_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            /// <summary>
            /// Nullable so that an absent distance_on stays null instead of taking the enum's
            /// default value. It is set only when distance_onSpecified is true.
            /// </summary>
            public projection? distance_on { get; private set; }
            public distance_type distance_type { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }


            public MemberLoad_concentrated_force(member_load_concentrated_force m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.distance_onSpecified)
                {
                    distance_on = ConvertProjection(m.distance_on);
                }
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction, vd);

                }
            }
        }
        /// <summary>
        /// Local-form point forces: like the global form, but without distance_on or rotation.
        /// </summary>
        [Serializable]
        public class MemberLoad_concentrated_local_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_concentrated_local_force(member_load_concentrated_local_force m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction);

                }
            }
        }
        /// <summary>
        /// Force varying along the member, defined by value and distance arrays, with a projection,
        /// an optional distance_on, a rotation and a varying load.
        /// </summary>
        [Serializable]
        public class MemberLoad_variable_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public projection on { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public projection? distance_on { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }


            public MemberLoad_variable_force(member_load_variable_force m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                on = ConvertProjection(m.on);
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                // Uses the same optional-presence check as the concentrated force, so distance_on
                // stays null when the input leaves it out.
                if (m.distance_onSpecified)
                {
                    distance_on = ConvertProjection(m.distance_on);
                }
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction, vd);

                }
            }
            /// <summary>
            /// Builds a variable force from values already in solver form rather than from input.
            /// distance_on and varying_load are left null, and rotation is stored exactly as
            /// passed.
            /// </summary>
            public MemberLoad_variable_force(direction? direction, double[] values, projection on, double[] distances, distance_type distance_type, Rotation rotation)
            {
                this.direction = direction;
                this.values = values;
                this.on = on;
                this.distances = distances;
                this.distance_type = distance_type;
                this.rotation = rotation;
            }
        }
        /// <summary>
        /// Local-form variable force, with no projection or rotation.
        /// </summary>
        [Serializable]
        public class MemberLoad_variable_local_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_variable_local_force(member_load_variable_local_force m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction);

                }
            }
            /// <summary>
            /// Direct constructor from solver-form values; varying_load is left null.
            /// </summary>
            public MemberLoad_variable_local_force(direction? direction, double[] values, double[] distances, distance_type distance_type)
            {
                this.direction = direction;
                this.values = values;
                this.distances = distances;
                this.distance_type = distance_type;
            }
        }



        /// <summary>
        /// Uniform moment. It mirrors MemberLoad_uniform_force field for field and derives from the
        /// force base, so moments share the force component list and are told apart only by type.
        /// </summary>
        [Serializable]
        public class MemberLoad_uniform_moment : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_uniform_moment(member_load_uniform_moment m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                on = ConvertProjection(m.on);
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction, vd);

                }
            }
        }
        /// <summary>
        /// Local-form uniform moment, mirroring the local uniform force.
        /// </summary>
        [Serializable]
        public class MemberLoad_uniform_local_moment : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_uniform_local_moment(member_load_uniform_local_moment m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction);

                }
            }
        }
        /// <summary>
        /// Point moments, built the same way as global point forces, including the
        /// distance_onSpecified check.
        /// </summary>
        [Serializable]
        public class MemberLoad_concentrated_moment : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public projection? distance_on { get; private set; } //Same as force
            public Rotation rotation { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }
            public MemberLoad_concentrated_moment(member_load_concentrated_moment m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.distance_onSpecified)
                {
                    distance_on = ConvertProjection(m.distance_on);
                }
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction, vd);

                }
            }
        }
        /// <summary>
        /// Local-form point moments, mirroring the local point forces.
        /// </summary>
        [Serializable]
        public class MemberLoad_concentrated_local_moment : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_concentrated_local_moment(member_load_concentrated_local_moment m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction);
                }
            }
        }
        /// <summary>
        /// Moment varying along the member, mirroring the global variable force.
        /// </summary>
        [Serializable]
        public class MemberLoad_variable_moment : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public projection on { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public projection? distance_on { get; private set; }
            public Rotation rotation { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_variable_moment(member_load_variable_moment m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                on = ConvertProjection(m.on);
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.distance_onSpecified)
                {
                    distance_on = ConvertProjection(m.distance_on);
                }
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction, vd);

                }
            }
        }
        /// <summary>
        /// Local-form variable moment, mirroring the local variable force.
        /// </summary>
        [Serializable]
        public class MemberLoad_variable_local_moment : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_variable_local_moment(member_load_variable_local_moment m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.varying_load_in_direction != null)
                {
                    varying_load = new VaryingLoad_in_direction(m.varying_load_in_direction);

                }
            }
        }
        /// <summary>
        /// Force whose varying_load is always created from m.coefficient_z and m.z, rather than
        /// only when the input carries a varying-load element. It takes no vd and has no rotation.
        /// </summary>
        [Serializable]
        public class MemberLoad_varying_in_z_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_varying_in_z_force(member_load_varying_in_z_force m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                on = ConvertProjection(m.on);
                varying_load = new VaryingLoad_in_direction(m.coefficient_z, m.z);
            }
        }
        /// <summary>
        /// Local-form counterpart of the varying-in-z force, without a projection.
        /// </summary>
        [Serializable]
        public class MemberLoad_varying_in_z_local_force : MemberLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public VaryingLoad_in_direction varying_load { get; private set; }

            public MemberLoad_varying_in_z_local_force(member_load_varying_in_z_local_force m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                varying_load = new VaryingLoad_in_direction(m.coefficient_z, m.z);
            }
        }
        /// <summary>
        /// Initial prestress: a single value with no direction, projection or rotation of its own.
        /// </summary>
        [Serializable]
        public class MemberLoad_initial_prestress : MemberLoad_Force_base
        {
            public double value { get; private set; } = double.NaN;

            public MemberLoad_initial_prestress(member_load_initial_prestress m)
            {
                value = m.value;
            }
        }



        //-----------------------------------------
        //---------------TEMPERATURE---------------
        //-----------------------------------------
        [Serializable]
        public class MemberLoad_Temperature_base
        {
            /// <summary>
            /// Uses the same reflection lookup as the other two bases. For a uniform temperature it
            /// finds the direction property declared below.
            /// </summary>
            public direction? GetDirection()
            {
                direction? value = null;

                Type type = this.GetType();
                PropertyInfo prop = type.GetProperty("direction"); ;
                if (prop != null)
                {
                    value = (direction?)prop.GetValue(this, null);
                }

                return value;
            }
        }
        /// <summary>
        /// Temperature group for one member: uniform entries followed by variable entries, each in
        /// input order, with null collections skipped.
        /// </summary>
        [Serializable]
        public class MemberLoad_Temperature : MemberLoad_base
        {
            /// <summary>
            /// Never null; it is empty when the input has neither uniform nor variable entries.
            /// </summary>
            public List<MemberLoad_Temperature_base> components { get; private set; } = new List<MemberLoad_Temperature_base>(); //components


            public MemberLoad_Temperature(member_temperature m)
            {
                if (m.uniform != null)
                {
                    for (int i = 0; i < m.uniform.Count(); i++)
                    {
                        components.Add(new MemberLoad_uniform_temperature(m.uniform[i]));
                    }
                }
                if (m.variable != null)
                {
                    for (int i = 0; i < m.variable.Count(); i++)
                    {
                        components.Add(new MemberLoad_variable_temperature(m.variable[i]));
                    }
                }
            }
        }
        [Serializable]
        public partial class MemberLoad_uniform_temperature : MemberLoad_Temperature_base
        {
            /// <summary>
            /// This is the property GetDirection finds on this type, so its name must stay
            /// "direction" for that lookup to work.
            /// </summary>
            public direction? direction { get; private set; }
        }
    }
}
