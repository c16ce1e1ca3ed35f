/*
 * Turns parsed line-load and surface-load input records into the solver's own load objects, which
 * are nested inside VelkaData. LineLoad, SurfaceLoad and SurfaceLoad_Free first look up each
 * referenced line or surface id through VelkaData. They then switch on the runtime type of the
 * input record to build one typed payload, and any kind they don't recognise throws. The line
 * force and moment classes copy the direction, values, distances, distance type and projection,
 * converting each through a helper. The global variants also build a Rotation when the input
 * carries one. SurfaceLoad.CreateSurfaceLoad is the batch entry for surface loads, and
 * DeleteSurfaces later removes surfaces from a built load.
 */
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        #region line loads

        /// <summary>
        /// VelkaData class for any line load (force/moment, deformation or mass part).
        /// </summary>
        [Serializable]
        public class LineLoad_base { }

        /// <summary>
        /// VelkaData class for the force and moment kinds of a line load.
        /// </summary>
        [Serializable]
        public class LineLoad_Force_base : LineLoad_base { }

        /// <summary>
        /// Force/moment part of a line load; the input kind line_force_moment carries no values
        /// of its own.
        /// </summary>
        [Serializable]
        public class LineLoad_Force : LineLoad_Force_base
        {
            /// <summary>
            /// Neither argument is read, so the object carries nothing but its type; LineLoad still
            /// passes VelkaData in its line_force_moment branch.
            /// </summary>
            public LineLoad_Force(line_force_moment lfm, VelkaData VD) { }
        }

        /// <summary>
        /// Mass part of a line load; the input kind line_mass carries no values of its own.
        /// </summary>
        [Serializable]
        public class LineLoad_Mass : LineLoad_base
        {
            /// <summary>
            /// The argument is not read; the instance only marks the load as a mass load.
            /// </summary>
            public LineLoad_Mass(line_mass lm) { }
        }

        public partial class LineLoad_uniform_local_force : LineLoad_Force_base
        {
            /// <summary>
            /// Nullable, but the constructor always assigns it from the input's converted
            /// direction.
            /// </summary>
            public direction? direction { get; private set; }
            /// <summary>
            /// NaN is only the initializer; the constructor overwrites it with m.value, so NaN
            /// remains only if the input value itself is NaN.
            /// </summary>
            public double value { get; private set; } = double.NaN;

            /// <summary>
            /// Local-axis variant: it takes no VelkaData and builds no Rotation, unlike the global
            /// uniform moment and the concentrated and variable force classes.
            /// </summary>
            public LineLoad_uniform_local_force(member_load_uniform_local_force m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
            }
        }

        /// <summary>
        /// Point forces at given positions along the line, in a global direction, with an optional
        /// Rotation. Values and distances are kept as given, and their lengths are not compared
        /// here.
        /// </summary>
        [Serializable]
        public class LineLoad_concentrated_force : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            /// <summary>
            /// Tells how the entries in distances are to be read; it comes from m.type through
            /// ConvertDistanceType.
            /// </summary>
            public distance_type distance_type { get; private set; }
            public Rotation rotation { get; private set; }

            public LineLoad_concentrated_force(member_load_concentrated_force m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                // Rotation stays null when the input has none, so code reading this property has
                // to handle null.
                if (m.rotation != null)
                {
                    // VelkaData is passed so that AssignRotation can resolve whatever the rotation
                    // input refers to within the model.
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }

        /// <summary>
        /// Same data as LineLoad_concentrated_force but with local directions, so it has no
        /// rotation and needs no VelkaData.
        /// </summary>
        [Serializable]
        public class LineLoad_concentrated_local_force : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public LineLoad_concentrated_local_force(member_load_concentrated_local_force m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }

        /// <summary>
        /// Force that varies along the line. It adds the projection 'on' to the concentrated
        /// force's fields and keeps the same optional rotation.
        /// </summary>
        [Serializable]
        public class LineLoad_variable_force : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            /// <summary>
            /// Projection setting converted from m.on by ConvertProjection. The property is named
            /// 'on' and shares its name with the input field.
            /// </summary>
            public projection on { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public Rotation rotation { get; private set; }

            /// <summary>
            /// Steps run in the same order as the other global variants: direction, values,
            /// projection, distances, distance type, then rotation only if the input has one.
            /// </summary>
            public LineLoad_variable_force(member_load_variable_force m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                on = ConvertProjection(m.on);
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }

        /// <summary>
        /// Local-axis counterpart of LineLoad_variable_force, with no projection and no rotation.
        /// </summary>
        [Serializable]
        public class LineLoad_variable_local_force : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public LineLoad_variable_local_force(member_load_variable_local_force m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }

        /// <summary>
        /// Uniform moment along the line in a global direction, with a projection and an optional
        /// Rotation. The value starts as NaN until the constructor sets it.
        /// </summary>
        [Serializable]
        public class LineLoad_uniform_moment : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }

            /// <summary>
            /// Rotation is resolved only when m.rotation is non-null; otherwise the property stays
            /// null.
            /// </summary>
            public LineLoad_uniform_moment(member_load_uniform_moment m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                on = ConvertProjection(m.on);
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }

        /// <summary>
        /// Local-axis uniform moment: it stores only direction and value, with no projection or
        /// rotation.
        /// </summary>
        [Serializable]
        public class LineLoad_uniform_local_moment : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;

            public LineLoad_uniform_local_moment(member_load_uniform_local_moment m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
            }
        }

        /// <summary>
        /// Point moments at given distances in a global direction. It mirrors
        /// LineLoad_concentrated_force field for field, including the optional rotation.
        /// </summary>
        [Serializable]
        public class LineLoad_concentrated_moment : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public Rotation rotation { get; private set; }

            public LineLoad_concentrated_moment(member_load_concentrated_moment m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }

        /// <summary>
        /// Local-axis counterpart of LineLoad_concentrated_moment, without rotation.
        /// </summary>
        [Serializable]
        public class LineLoad_concentrated_local_moment : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public LineLoad_concentrated_local_moment(member_load_concentrated_local_moment m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }

        /// <summary>
        /// Moment that varies along the line in a global direction. It has the same fields and
        /// construction order as LineLoad_variable_force.
        /// </summary>
        [Serializable]
        public class LineLoad_variable_moment : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public projection on { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }
            public Rotation rotation { get; private set; }

            public LineLoad_variable_moment(member_load_variable_moment m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                on = ConvertProjection(m.on);
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
                if (m.rotation != null)
                {
                    rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }

        /// <summary>
        /// Local-axis counterpart of LineLoad_variable_moment, without projection or rotation.
        /// </summary>
        [Serializable]
        public class LineLoad_variable_local_moment : LineLoad_Force_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public LineLoad_variable_local_moment(member_load_variable_local_moment m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }


        /// <summary>
        /// Prescribed deformation of a line, stored as one Component per axis the input supplies.
        /// </summary>
        [Serializable]
        public class LineLoad_Deformation : LineLoad_base
        {
            /// <summary>
            /// Starts empty. If the input has none of x, y, z or phi_x, the list stays empty and no
            /// error is raised.
            /// </summary>
            public List<Component> components { get; private set; } = new List<Component>();
            [Serializable]
            public class Component
            {
                /// <summary>
                /// Always set by the Component constructor, which takes a non-nullable direction.
                /// </summary>
                public direction? direction { get; private set; }
                /// <summary>
                /// start and end hold the deformation value at the two ends of the component,
                /// copied from the input's start and end.
                /// </summary>
                public double start { get; private set; } = double.NaN;
                public double end { get; private set; } = double.NaN;
                public Component(direction d, double istart, double iend)
                {
                    direction = d;
                    start = istart;
                    end = iend;
                }
            }

            /// <summary>
            /// Components are added in the fixed order x, y, z, phi_x, skipping any axis whose
            /// input is null. For example, input with only y and phi_x gives two components: y,
            /// then phi_x.
            /// </summary>
            public LineLoad_Deformation(line_deformation ld)
            {
                if (ld.x != null)
                {
                    components.Add(new Component(direction.x, ld.x.start, ld.x.end));
                }

                if (ld.y != null)
                {
                    components.Add(new Component(direction.y, ld.y.start, ld.y.end));
                }

                if (ld.z != null)
                {
                    components.Add(new Component(direction.z, ld.z.start, ld.z.end));
                }

                if (ld.phi_x != null)
                {
                    components.Add(new Component(direction.phi_x, ld.phi_x.start, ld.phi_x.end));
                }
            }
        }

        /// <summary>
        /// One line load applied to one or more lines, with a payload chosen by the input record's
        /// type.
        /// </summary>
        [Serializable]
        public class LineLoad
        {
            public int id { get; private set; }
            /// <summary>
            /// Holds one resolved Line for each id in the input, in input order; a repeated id
            /// gives a repeated entry.
            /// </summary>
            public Line[] line { get; private set; }
            public LineLoad_base load { get; private set; }
            /// <summary>
            /// Both parameters are passed by ref but never reassigned here. Callers must pass
            /// assignable variables.
            /// </summary>
            public LineLoad(ref line_load_base RLL, ref VelkaData VD)
            {
                id = (int)RLL.id;
                // The array is sized from the input's id count, so every slot is filled by the
                // loop below.
                line = new Line[RLL.lines.Count()];

                for (int i = 0; i < RLL.lines.Count(); i++)
                {
                    // Each id is resolved through VelkaData.GetLineById. The lines must therefore
                    // already exist in VD before any line load is built.
                    line[i] = VD.GetLineById((int)RLL.lines[i]);
                }

                // Pattern switch on the runtime type of the record. Only force/moment, deformation
                // and mass records are accepted.
                switch (RLL)
                {
                    case line_force_moment rLR:
                        load = new LineLoad_Force(rLR, VD);
                        break;
                    case line_deformation rLD:
                        load = new LineLoad_Deformation(rLD);
                        break;
                    case line_mass lM:
                        load = new LineLoad_Mass(lM);
                        break;
                    default:
                        // The message shows the load id, not the record's type, which is useful
                        // for finding the record in the input.
                        throw new Exception("Unknown line load ID:\"" + id + "\".");

                }
            }


        }
        #endregion

        #region surface loads


        /// <summary>
        /// One surface load, built from a plain load record, an imperfection record or a
        /// form-finding record. Each path fills a different subset of the fields.
        /// </summary>
        [Serializable]
        public class SurfaceLoad
        {
            public int id { get; private set; }
            /// <summary>
            /// Filled only by the plain-load constructor; the other two constructors leave it
            /// empty.
            /// </summary>
            public List<Surface> surface { get; private set; } = new List<Surface>();
            /// <summary>
            /// Filled only by the form-finding constructor, with one inner list per surface set in
            /// the input.
            /// </summary>
            public List<List<Surface>> surface_list { get; private set; } = new List<List<Surface>>();
            public SurfaceLoad_base load { get; private set; }

            /// <summary>
            /// It looks surfaces up through VD.surfaces.GetSurfaceById, while CreateSurfaceSet and
            /// SurfaceLoad_Free use VD.GetSurfaceById.
            /// </summary>
            public SurfaceLoad(ref surface_load_base SL, ref VelkaData VD)
            {
                id = (int)SL.id;
                for (int i = 0; i < SL.surfaces.Count(); i++)
                {
                    surface.Add(VD.surfaces.GetSurfaceById((int)SL.surfaces[i]));
                }

                // Each surface load kind maps to its own payload class. Only force, mass and snow
                // also receive VelkaData.
                switch (SL)
                {

                    case surface_temperature sT:
                        load = new SurfaceLoad_Temperature(sT);
                        break;
                    case surface_strain sS:
                        load = new SurfaceLoad_Strain(sS);
                        break;
                    case surface_force sF:
                        load = new SurfaceLoad_Force(sF, VD);
                        break;
                    case surface_rotary_motion sRM:
                        load = new SurfaceLoad_rotary_motion(sRM);
                        break;
                    case surface_mass sm:
                        load = new SurfaceLoad_Mass(sm, VD);
                        break;
                    case surface_ponding sp:
                        load = new SurfaceLoad_Ponding(sp);
                        break;
                    case surface_snow ss:
                        load = new SurfaceLoad_Snow(ss, VD);
                        break;
                    default:
                        throw new Exception("Unknown surface load ID:\"" + id + "\".");
                }
            }

            /// <summary>
            /// Sets only the payload. The id stays 0 and both surface lists stay empty, and this
            /// path is not reached from CreateSurfaceLoad.
            /// </summary>
            public SurfaceLoad(ref surface_imperfection_base m)
            {
                load = new SurfaceLoad_Imperfection(m);
            }

            /// <summary>
            /// Form-finding loads keep their surfaces grouped by set in surface_list instead of the
            /// flat surface list.
            /// </summary>
            public SurfaceLoad(ref surface_load_ff_base ml, ref VelkaData VD)
            {
                id = (int)ml.id;
                for (int i = 0; i < ml.surface_set.Count(); i++)
                {
                    // Each input surface set is resolved on its own, so the set boundaries
                    // survive. For example, sets {1,2} and {5} become [[S1,S2],[S5]].
                    surface_list.Add(CreateSurfaceSet(ml.surface_set[i].surfaces, ref VD));
                }

                // surface_form_finding is the only kind accepted here; any other
                // surface_load_ff_base record throws.
                switch (ml)
                {
                    case surface_form_finding Formfinding:
                        load = new SurfaceLoad_Formfinding(Formfinding, ref VD);
                        break;
                    default:
                        throw new Exception("Unknown surface load ID:\"" + id + "\".");
                }
            }

            /// <summary>
            /// Create cstatic surface loads
            /// mls = Main load surfaces
            /// </summary>
            /// <param name="mls"></param>
            /// <param name="vd"></param>
            /// <returns></returns>
            public static List<SurfaceLoad> CreateSurfaceLoad(surface_load_base_all[] mls, ref VelkaData vd)
            {
                // A null input array gives an empty list instead of an exception.
                List<SurfaceLoad> list = new List<SurfaceLoad>();
                if (mls != null)
                {
                    for (int i = 0; i < mls.Count(); i++)
                    {
                        // surface_load_base is tested before surface_load_ff_base, and anything
                        // else, including imperfection records, throws with the record's id.
                        switch (mls[i])
                        {
                            case surface_load_base ml:
                                list.Add(new SurfaceLoad(ref ml, ref vd));
                                break;
                            case surface_load_ff_base mlf:
                                list.Add(new SurfaceLoad(ref mlf, ref vd));
                                break;
                            default:
                                throw new Exception("Unknown solid load ID:\"" + mls[i].id + "\".");
                        }
                    }
                }
                return list;
            }
            /// <summary>
            /// Resolves each id in order through VelkaData.GetSurfaceById and returns a new list,
            /// so a repeated id gives a repeated entry.
            /// </summary>
            public static List<Surface> CreateSurfaceSet(uint[] surfaces, ref VelkaData VD)
            {
                List<Surface> parts = new List<Surface>();
                for (int j = 0; j < surfaces.Count(); j++)
                {
                    parts.Add(VD.GetSurfaceById((int)surfaces[j]));
                }
                return parts;
            }

            /// <summary>
            /// Delete all surfaces in the first part of a load set and also in all parts, part of which takes part in the load set, which is being deleted.
            /// </summary>
            public void DeleteSurfaces(List<int> surfacesIds)
            {
                // The flat list is rebuilt without the matching surfaces, so the surfaces that
                // remain keep their order.
                surface = surface.Where(x => !surfacesIds.Contains(x.id)).ToList();
                // Runs backwards so that RemoveAt does not shift entries not yet visited.
                for (int i = surface_list.Count - 1; i > -1; i--)
                {
                    // A whole set is dropped if any one of its surfaces is deleted. For example,
                    // [[1,2],[3]] with id 2 removed becomes [[3]].
                    if (surface_list[i].Any(x => surfacesIds.Contains(x.id)))
                    {
                        surface_list.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Free load: the same id and surface lookup as SurfaceLoad, but it always builds a
        /// SurfaceLoad_Force payload and stores the surfaces in an array.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Free
        {
            public int id { get; private set; }
            /// <summary>
            /// The empty array is only the initial value; the constructor replaces it with one
            /// sized to the input's id count.
            /// </summary>
            public Surface[] surfaces { get; private set; } = new Surface[0];
            public SurfaceLoad_base load { get; private set; }

            public SurfaceLoad_Free(ref free_load SL, ref VelkaData VD)
            {
                id = (int)SL.id;
                // Every slot is filled in input order, so the array length equals the number of
                // ids given.
                surfaces = new Surface[SL.surfaces.Count()];
                for (int i = 0; i < SL.surfaces.Count(); i++)
                {
                    surfaces[i] = VD.GetSurfaceById((int)SL.surfaces[i]);
                }

                switch (SL)
                {
                    case free_load F:
                        // Uses the SurfaceLoad_Force constructor that takes a free_load record,
                        // not the surface_force one shown below.
                        load = new SurfaceLoad_Force(F, VD);
                        break;
                    default:
                        throw new Exception("Unknown free load ID:\"" + id + "\".");
                }
            }
        }

        /// <summary>
        /// Common base for every surface load payload; it holds no data.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_base
        {
            public SurfaceLoad_base()
            {
            }
        }

        [Serializable]
        public partial class SurfaceLoad_Force : SurfaceLoad_base
        {
            /// <summary>
            /// All kind of surface loads
            /// </summary>
            public List<SurfaceLoad_Force_base> components { get; private set; } = new List<SurfaceLoad_Force_base>();

            /// <summary>
            /// Collects every force kind in the record into components, in a fixed order: uniform,
            /// uniform local, three-node linear, three-node linear local, linear, linear local,
            /// radial, radial local, variable, variable local.
            /// </summary>
            public SurfaceLoad_Force(surface_force mf, VelkaData vd)
            {
                // Each kind's array may be null and is then skipped. With two uniform forces and
                // one radial force, components ends up as [uniform0, uniform1, radial0].
                if (mf.uniform_force != null)
                {

                    for (int j = 0; j < mf.uniform_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_uniform_force(mf.uniform_force[j], vd));
                    }
                }
                if (mf.uniform_local_force != null)
                {

                    for (int j = 0; j < mf.uniform_local_force.Count(); j++)
                    {
                        // Local variants take no VelkaData, except the variable local force at the
                        // end, which is also passed vd.
                        components.Add(new SurfaceLoad_uniform_force_local(mf.uniform_local_force[j]));
                    }
                }
                if (mf.linear_3nodes_force != null)
                {

                    for (int j = 0; j < mf.linear_3nodes_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_linear_force_3nodes(mf.linear_3nodes_force[j], vd));
                    }
                }
                if (mf.linear_3nodes_local_force != null)
                {

                    for (int j = 0; j < mf.linear_3nodes_local_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_linear_force_3nodes_local(mf.linear_3nodes_local_force[j]));
                    }
                }
                if (mf.linear_in_force != null)
                {

                    for (int j = 0; j < mf.linear_in_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_linear_force(mf.linear_in_force[j], vd));
                    }
                }
                if (mf.linear_in_local_force != null)
                {

                    for (int j = 0; j < mf.linear_in_local_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_linear_force_local(mf.linear_in_local_force[j]));
                    }
                }
                if (mf.radial_force != null)
                {

                    for (int j = 0; j < mf.radial_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_radial_force(mf.radial_force[j], vd));
                    }
                }
                if (mf.radial_local_force != null)
                {

                    for (int j = 0; j < mf.radial_local_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_radial_force_local(mf.radial_local_force[j]));
                    }
                }
                if (mf.variable_force != null)
                {

                    for (int j = 0; j < mf.variable_force.Count(); j++)
                    {
                        components.Add(new SurfaceLoad_force_variable(mf.variable_force[j], vd));
                    }
                }
                if (mf.variable_local_force != null)
                {

                    for (int j = 0; j < mf.variable_local_force.Count(); j++)
                    {
                        // This is the one local kind that receives vd, so its constructor can
                        // resolve model data itself.
                        components.Add(new SurfaceLoad_force_variable_local(mf.variable_local_force[j], vd));
                    }
                }
            }
        }
        #endregion
    }
}
