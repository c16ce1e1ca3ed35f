/*
 * Turns deserialized XML surface-load records into in-memory load objects, with one class per load
 * family: force, ponding, snow, temperature, strain, mass, rotary motion and imperfection. Each
 * family constructor takes one XML record, walks its non-null element arrays in a fixed order, and
 * wraps every element in a component object appended to that family's list. Constructors that also
 * receive a VelkaData pass it on to the component kinds that take it, such as the uniform force,
 * which resolves its rotation through Rotation.AssignRotation. Imperfections are copied into node
 * and line records instead, and a point or vector with a missing coordinate throws.
 * SurfaceLoad_Force_base reads a property named direction by reflection, so a caller can ask any
 * force component for its direction without knowing its concrete type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml.Serialization;
using Newtonsoft.Json;

using static SolverMi.XML;
using System.IO.MemoryMappedFiles;
using System.Diagnostics.Eventing.Reader;
using SolverMi;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class SurfaceLoad_Force : SurfaceLoad_base
        {


            //===================================================================
            public SurfaceLoad_Force(SolverMi.XML.free_load mf, VelkaData vd)
            {
                //concentrated_local_force_moment
                if (mf.concentrated_local_force_moment != null)
                {
                    // The blocks run in a fixed order, so components holds all local concentrated
                    // loads first, then global ones, then line, rectangular, circular and polygon
                    // kinds. An absent (null) array is skipped and adds nothing.
                    for (int i = 0; i < mf.concentrated_local_force_moment.Count(); i++)
                    {
                        // Local-system kinds are built from the XML element alone. The global
                        // kinds, plus rectangular_force_local_variable, also receive vd.
                        components.Add(new SurfaceLoad_free_concentrated_local_force(mf.concentrated_local_force_moment[i]));
                    }
                }
                //concentrated_force (Global)
                if (mf.concentrated_force_moment != null)
                {
                    for (int i = 0; i < mf.concentrated_force_moment.Count(); i++)
                    {
                        // Global concentrated loads get vd as well as the element.
                        components.Add(new SurfaceLoad_free_concentrated_force(mf.concentrated_force_moment[i], vd));
                    }
                }
                //line_force_local_uniform
                if (mf.line_force_local_uniform != null)
                {
                    // Each uniform local line force becomes one component, in the element order of
                    // the XML array.
                    for (int i = 0; i < mf.line_force_local_uniform.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_line_force_local_uniform(mf.line_force_local_uniform[i]));
                    }
                }
                //line_force_local_linear
                if (mf.line_force_local_linear != null)
                {
                    // Linear local line forces follow the uniform ones in components.
                    for (int i = 0; i < mf.line_force_local_linear.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_line_force_local_linear(mf.line_force_local_linear[i]));
                    }
                }
                //line_force_uniform
                if (mf.line_force_uniform != null)
                {
                    for (int i = 0; i < mf.line_force_uniform.Count(); i++)
                    {
                        // Global line forces get vd, like every other global kind here.
                        components.Add(new SurfaceLoad_free_line_force_uniform(mf.line_force_uniform[i], vd));
                    }
                }
                //line_force_linear
                if (mf.line_force_linear != null)
                {
                    for (int i = 0; i < mf.line_force_linear.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_line_force_linear(mf.line_force_linear[i], vd));
                    }
                }
                //rectangular_force_local_uniform
                if (mf.rectangular_force_local_uniform != null)
                {
                    for (int i = 0; i < mf.rectangular_force_local_uniform.Count(); i++)
                    {
                        // Rectangular loads start here and run local uniform, local linear, local
                        // variable, then the global counterparts.
                        components.Add(new SurfaceLoad_free_rectangular_force_local_uniform(mf.rectangular_force_local_uniform[i]));
                    }
                }
                //rectangular_force_local_linear
                if (mf.rectangular_force_local_linear != null)
                {
                    for (int i = 0; i < mf.rectangular_force_local_linear.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_rectangular_force_local_linear(mf.rectangular_force_local_linear[i]));
                    }
                }
                //rectangular_force_local_variable
                if (mf.rectangular_force_local_variable != null)
                {
                    for (int i = 0; i < mf.rectangular_force_local_variable.Count(); i++)
                    {
                        // This local kind is the only local force kind in this constructor that
                        // also takes vd.
                        components.Add(new SurfaceLoad_free_rectangular_force_local_variable(mf.rectangular_force_local_variable[i], vd));
                    }
                }
                //rectangular_force_uniform
                if (mf.rectangular_force_uniform != null)
                {
                    for (int i = 0; i < mf.rectangular_force_uniform.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_rectangular_force_uniform(mf.rectangular_force_uniform[i], vd));
                    }
                }
                //rectangular_force_linear
                if (mf.rectangular_force_linear != null)
                {
                    for (int i = 0; i < mf.rectangular_force_linear.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_rectangular_force_linear(mf.rectangular_force_linear[i], vd));
                    }
                }
                //rectangular_force_variable
                if (mf.rectangular_force_variable != null)
                {
                    for (int i = 0; i < mf.rectangular_force_variable.Count(); i++)
                    {
                        // Global variable rectangular loads close the rectangular group.
                        components.Add(new SurfaceLoad_free_rectangular_force_variable(mf.rectangular_force_variable[i], vd));
                    }
                }
                // circular_force_local_uniform
                if (mf.circular_force_local_uniform != null)
                {
                    for (int i = 0; i < mf.circular_force_local_uniform.Count(); i++)
                    {
                        // Circular loads follow the same local-then-global pattern, with no
                        // variable kind.
                        components.Add(new SurfaceLoad_free_circular_force_local_uniform(mf.circular_force_local_uniform[i]));
                    }
                }
                //circular_force_local_linear
                if (mf.circular_force_local_linear != null)
                {
                    for (int i = 0; i < mf.circular_force_local_linear.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_circular_force_local_linear(mf.circular_force_local_linear[i]));
                    }
                }
                //circular_force_uniform
                if (mf.circular_force_uniform != null)
                {
                    for (int i = 0; i < mf.circular_force_uniform.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_circular_force_uniform(mf.circular_force_uniform[i], vd));
                    }
                }
                //circular_force_linear
                if (mf.circular_force_linear != null)
                {
                    for (int i = 0; i < mf.circular_force_linear.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_circular_force_linear(mf.circular_force_linear[i], vd));
                    }
                }
                //polygon_force_local_uniform
                if (mf.polygon_force_local_uniform != null)
                {
                    for (int i = 0; i < mf.polygon_force_local_uniform.Count(); i++)
                    {
                        // Polygon loads come last. The uniform and 3-node kinds come first, then
                        // the "_in" arrays.
                        components.Add(new SurfaceLoad_free_polygon_force_local_uniform(mf.polygon_force_local_uniform[i]));
                    }
                }
                //polygon_force_local_linear_3nodes
                if (mf.polygon_force_local_linear_3nodes != null)
                {
                    for (int i = 0; i < mf.polygon_force_local_linear_3nodes.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_polygon_force_local_linear_3nodes(mf.polygon_force_local_linear_3nodes[i]));
                    }
                }
                // Global 3-node polygon loads sit between the local 3-node and the global uniform
                // kinds, and take vd.
                if (mf.polygon_force_linear_3nodes != null)
                {
                    for (int i = 0; i < mf.polygon_force_linear_3nodes.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_polygon_force_linear_3nodes(mf.polygon_force_linear_3nodes[i], vd));
                    }
                }
                //polygon_force_uniform
                if (mf.polygon_force_uniform != null)
                {
                    for (int i = 0; i < mf.polygon_force_uniform.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_polygon_force_uniform(mf.polygon_force_uniform[i], vd));
                    }
                }

                //polygon_force_local_linear_in
                if (mf.polygon_force_local_linear_in != null)
                {
                    // The "_in" arrays map to component classes without that suffix. The local one
                    // is built without vd.
                    for (int i = 0; i < mf.polygon_force_local_linear_in.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_free_polygon_force_local_linear(mf.polygon_force_local_linear_in[i]));
                    }
                }

                //polygon_force_linear_in
                if (mf.polygon_force_linear_in != null)
                {
                    for (int i = 0; i < mf.polygon_force_linear_in.Count(); i++)
                    {
                        // The global "_in" polygon load gets vd and is the last kind appended.
                        components.Add(new SurfaceLoad_free_polygon_force_linear(mf.polygon_force_linear_in[i], vd));
                    }
                }

            }
        }

        /// <summary>
        /// Holds the ponding loads of one surface as a list of ponding components.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Ponding : SurfaceLoad_base
        {
            /// <summary>
            /// The list is created at declaration, so a record with no uniform array yields an
            /// empty list rather than null. The private setter fixes the list instance but not its
            /// contents.
            /// </summary>
            public List<SurfaceLoad_Ponding_base> components { get; private set; } = new List<SurfaceLoad_Ponding_base>();

            //===================================================================
            public SurfaceLoad_Ponding(SolverMi.XML.surface_ponding mf)
            {
                //uniform
                if (mf.uniform != null)
                {
                    for (int i = 0; i < mf.uniform.Count(); i++)
                    {
                        // Each uniform ponding element is converted without model data.
                        components.Add(new SurfaceLoad_uniform_ponding(mf.uniform[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Holds snow loads, currently only the inclination-based kind, as a list of snow
        /// components.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Snow : SurfaceLoad_base
        {
            public List<SurfaceLoad_Snow_base> components { get; private set; } = new List<SurfaceLoad_Snow_base>();

            //===================================================================
            public SurfaceLoad_Snow(SolverMi.XML.surface_snow mf, VelkaData vd)
            {
                //uniform
                if (mf.according_inclination != null)
                {
                    for (int i = 0; i < mf.according_inclination.Count(); i++)
                    {
                        // Each according_inclination element is wrapped with vd. Its properties
                        // are defined in SurfaceLoad_accordingInclination_snow.
                        components.Add(new SurfaceLoad_accordingInclination_snow(mf.according_inclination[i], vd));
                    }
                }
            }
        }

        /// <summary>
        /// Holds temperature loads of a surface in the order uniform, 3-node linear, linear and
        /// radial, all in local coordinates.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Temperature : SurfaceLoad_base
        {
            public List<SurfaceLoad_Temperature_base> components { get; private set; } = new List<SurfaceLoad_Temperature_base>();

            //===================================================================
            public SurfaceLoad_Temperature(SolverMi.XML.surface_temperature mf)
            {
                // None of the temperature kinds take vd; each is built from its XML element alone.
                if (mf.uniform_local_temperature != null)
                {
                    for (int i = 0; i < mf.uniform_local_temperature.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_temperature_uniform_local(mf.uniform_local_temperature[i]));
                    }
                }
                if (mf.linear_3nodes_local_temperature != null)
                {
                    for (int i = 0; i < mf.linear_3nodes_local_temperature.Count(); i++)
                    {
                        // 3-node linear temperatures are appended after all uniform ones.
                        components.Add(new SurfaceLoad_temperature_3nodes_linear_local(mf.linear_3nodes_local_temperature[i]));
                    }
                }
                if (mf.linear_in_local_temperature != null)
                {
                    for (int i = 0; i < mf.linear_in_local_temperature.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_temperature_linear_local(mf.linear_in_local_temperature[i]));
                    }
                }
                if (mf.radial_local_temperature != null)
                {
                    for (int i = 0; i < mf.radial_local_temperature.Count(); i++)
                    {
                        // Radial local temperatures are appended last.
                        components.Add(new SurfaceLoad_radial_temperature_local(mf.radial_local_temperature[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Holds strain loads in the order uniform, 3-node, linear and precamber, all local and
        /// built without vd.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Strain : SurfaceLoad_base
        {
            public List<SurfaceLoad_Strain_base> components { get; private set; } = new List<SurfaceLoad_Strain_base>();

            //===================================================================
            public SurfaceLoad_Strain(SolverMi.XML.surface_strain ss)
            {
                //uniform_local_strain
                if (ss.uniform_local_strain != null)
                {
                    for (int i = 0; i < ss.uniform_local_strain.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_strain_uniform_local(ss.uniform_local_strain[i]));
                    }
                }
                //linear_3nodes_local_strain
                if (ss.linear_3nodes_local_strain != null)
                {
                    for (int i = 0; i < ss.linear_3nodes_local_strain.Count(); i++)
                    {
                        // linear_3nodes_local_strain elements are wrapped in
                        // SurfaceLoad_strain_uniform_local_3nodes.
                        components.Add(new SurfaceLoad_strain_uniform_local_3nodes(ss.linear_3nodes_local_strain[i]));
                    }
                }
                //linear_in_local_strain
                if (ss.linear_in_local_strain != null)
                {
                    for (int i = 0; i < ss.linear_in_local_strain.Count(); i++)
                    {
                        // linear_in_local_strain elements are wrapped in
                        // SurfaceLoad_strain_uniform_local_linear.
                        components.Add(new SurfaceLoad_strain_uniform_local_linear(ss.linear_in_local_strain[i]));
                    }
                }
                //uniform_local_precamber
                if (ss.uniform_local_precamber != null)
                {
                    for (int i = 0; i < ss.uniform_local_precamber.Count(); i++)
                    {
                        // Precamber entries share the strain list and come after all strain kinds.
                        components.Add(new SurfaceLoad_precamber_uniform_local(ss.uniform_local_precamber[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Holds mass loads. Each shape comes as a local kind built from the element alone and a
        /// non-local kind that, except for uniform_mass, also receives vd.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Mass : SurfaceLoad_base
        {
            public List<SurfaceLoad_Mass_base> components { get; private set; } = new List<SurfaceLoad_Mass_base>();

            //===================================================================
            public SurfaceLoad_Mass(SolverMi.XML.surface_mass mf, VelkaData vd)
            {
                //linear_in_local_mass
               if (mf.linear_in_local_mass != null)
                {
                    for (int i = 0; i < mf.linear_in_local_mass.Count(); i++)
                    {
                        // Local linear masses are added first; the order of blocks fixes the order
                        // in components.
                        components.Add(new SurfaceLoad_linear_mass_local(mf.linear_in_local_mass[i]));
                    }
                }
                //linear_in_mass
                if (mf.linear_in_mass != null)
                {
                    for (int i = 0; i < mf.linear_in_mass.Count(); i++)
                    {
                        // The non-local linear mass gets vd.
                        components.Add(new SurfaceLoad_linear_mass(mf.linear_in_mass[i], vd));
                    }
                }
                //linear_3nodes_local_mass
                if (mf.linear_3nodes_local_mass != null)
                {
                    for (int i = 0; i < mf.linear_3nodes_local_mass.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_linear_mass_3nodes_local(mf.linear_3nodes_local_mass[i]));
                    }
                }
                //linear_3nodes_mass
                if (mf.linear_3nodes_mass != null)
                {
                    for (int i = 0; i < mf.linear_3nodes_mass.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_linear_mass_3nodes(mf.linear_3nodes_mass[i], vd));
                    }
                }
                //radial_local_mass
                if (mf.radial_local_mass != null)
                {
                    for (int i = 0; i < mf.radial_local_mass.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_radial_mass_local(mf.radial_local_mass[i]));
                    }
                }
                //radial_mass
                if (mf.radial_mass != null)
                {
                    for (int i = 0; i < mf.radial_mass.Count(); i++)
                    {
                        // Non-local radial mass gets vd like the other non-local mass kinds.
                        components.Add(new SurfaceLoad_radial_mass(mf.radial_mass[i], vd));
                    }
                }
                //uniform_local_mass
                if (mf.uniform_local_mass != null)
                {
                    for (int i = 0; i < mf.uniform_local_mass.Count(); i++)
                    {
                        components.Add(new SurfaceLoad_uniform_local_mass(mf.uniform_local_mass[i]));
                    }
                }
                //uniform_mass
                if (mf.uniform_mass != null)
                {
                    for (int i = 0; i < mf.uniform_mass.Count(); i++)
                    {
                        // uniform_mass is built without vd, unlike the other non-local mass kinds
                        // in this constructor.
                        components.Add(new SurfaceLoad_uniform_mass(mf.uniform_mass[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Holds rotary-motion entries of a surface as a list.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_rotary_motion : SurfaceLoad_base
        {
            public List<SurfaceLoad_rotary_motion_base> components { get; private set; } = new List<SurfaceLoad_rotary_motion_base>();

            //===================================================================
            public SurfaceLoad_rotary_motion(SolverMi.XML.surface_rotary_motion mrm)
            {
                //rotary_motion
                if (mrm.rotary_motion != null)
                {
                    for (int i = 0; i < mrm.rotary_motion.Count(); i++)
                    {
                        // For this Add to compile, Surface_rotary_motion_base has to be assignable
                        // to SurfaceLoad_rotary_motion_base, the list's element type.
                        components.Add(new Surface_rotary_motion_base(mrm.rotary_motion[i]));
                    }
                }
            }
        }

        /// <summary>
        /// Empty common base that lets node and line imperfections share one type.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Imperfection_base
        {
        }

        /// <summary>
        /// Keeps node and line imperfections in two separate typed lists instead of one components
        /// list.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Imperfection : SurfaceLoad_base
        {
            /// <summary>
            /// Node imperfections are appended in XML order. The list stays empty when the record
            /// has no node array.
            /// </summary>
            public List<SurfaceLoad_local_imperfection_node> components_node { get; private set; } = new List<SurfaceLoad_local_imperfection_node>();
            /// <summary>
            /// Line imperfections are appended in XML order. The list stays empty when the record
            /// has no line array.
            /// </summary>
            public List<SurfaceLoad_local_imperfection_line> components_line { get; private set; } = new List<SurfaceLoad_local_imperfection_line>();

            //===================================================================
            public SurfaceLoad_Imperfection(SolverMi.XML.surface_imperfection_base m)
            {
                //local_imperfection_node
                if (m.node != null)
                {
                    // Each node is converted into a point, a direction vector and an optional z
                    // imperfection.
                    foreach(SolverMi.XML.surface_imperfection_baseNode mNode in m.node)
                    {
                        // New arrays are created per node, so no two node records share coordinate
                        // storage.
                        double[] point_coord = new double[3];
                        double[] vector_coord = new double[3];
                        // In the XmlSerializer pattern, each xSpecified flag tells whether the
                        // attribute was present. All three must be set, otherwise the whole
                        // constructor fails with an exception and no object is returned.
                        if (mNode.xSpecified && mNode.ySpecified && mNode.zSpecified)
                        {
                            point_coord[0] = mNode.x;
                            point_coord[1] = mNode.y;
                            point_coord[2] = mNode.z;
                        }
                        else
                            throw new Exception("Missing coordinate(s) of point_3d");

                        // The vector gets the same all-three-coordinates check as the point, with
                        // its own message.
                        if (mNode.vector.xSpecified && mNode.vector.ySpecified && mNode.vector.zSpecified)
                        {
                            vector_coord[0] = mNode.vector.x;
                            vector_coord[1] = mNode.vector.y;
                            vector_coord[2] = mNode.vector.z;
                        }
                        else
                            throw new Exception("Missing coordinate(s) of vector_3d");

                        // Passed through unchanged, so it is null when the XML value is null.
                        double? imp_z = mNode.value_imperfection_in_z;
                        // The node record keeps references to point_coord and vector_coord rather
                        // than copies.
                        components_node.Add(new SurfaceLoad_local_imperfection_node(point_coord, vector_coord, imp_z));
                    }
                }

                //local_imperfection_line
                if (m.line != null)
                {
                    foreach (SolverMi.XML.surface_imperfection_baseLine mLine in m.line)
                    {
                        // Distances are copied element by element into a new double array, so the
                        // record does not share the XML array.
                        double[] dists = new double[mLine.distances.Length];
                        for (int i = 0; i < mLine.distances.Length; i++)
                        {
                            dists[i] = mLine.distances[i];
                        }

                        // The imperfection values are copied the same way. This array and dists
                        // are sized from their own sources.
                        double[] imperf_z = new double[mLine.value_imperfection_in_z.Length];
                        for (int i = 0; i < mLine.value_imperfection_in_z.Length; i++)
                        {
                            imperf_z[i] = mLine.value_imperfection_in_z[i];
                        }
                        // The @ prefix is needed because ref is a C# keyword. The cast yields int?
                        // for the record's reference field.
                        int? refr = (int?)mLine.@ref;
                        // The record stores the arrays it is given, which here are the fresh
                        // copies made above.
                        components_line.Add(new SurfaceLoad_local_imperfection_line(dists, imperf_z, refr));
                    }
                }
            }
        }

        /// <summary>
        /// Immutable-from-outside record of one node imperfection: point, vector and optional z
        /// value.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_local_imperfection_node : SurfaceLoad_Imperfection_base
        {
            /// <summary>
            /// Three entries in x, y, z order, as filled by SurfaceLoad_Imperfection.
            /// </summary>
            public double[] point3d_coord { get; private set; }
            public double[] vector3d_coord { get; private set; }
            public double? imperfection_z { get; private set; }

            /// <summary>
            /// Stores the given array references directly, so a caller that changes the arrays
            /// afterwards changes this record too.
            /// </summary>
            public SurfaceLoad_local_imperfection_node(double[] point_coord, double[] vector_coord, double? imp_z)
            {
                point3d_coord = point_coord;
                vector3d_coord = vector_coord;
                imperfection_z = imp_z;
            }
        }

        /// <summary>
        /// Record of one line imperfection: distances paired by position with z imperfection
        /// values, plus an optional reference number.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_local_imperfection_line : SurfaceLoad_Imperfection_base
        {
            public double[] distances { get; private set; }
            public double[] imperfection_z { get; private set; }
            public int? reference { get; private set; }

            /// <summary>
            /// Assigns the given arrays by reference, without copying or checking their lengths.
            /// </summary>
            public SurfaceLoad_local_imperfection_line(double[] dists, double[] imperf_z, int? refr)
            {
                distances = dists;
                imperfection_z = imperf_z;
                reference = refr;
            }
        }

        /// <summary>
        /// Common base for force components. It can report a direction for any subclass that
        /// declares one.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Force_base
        {
            /// <summary>
            /// Looks up a public instance property named "direction" on the runtime type and
            /// returns its value. For example, SurfaceLoad_uniform_force yields its converted
            /// direction, while a subclass without such a property yields null.
            /// </summary>
            public direction? GetDirection()
            {
                direction? result = null;
                // GetType() returns the concrete subclass, so a property declared only in a
                // derived class is still found.
                System.Reflection.PropertyInfo directionProp = this.GetType().GetProperty("direction");
                if (directionProp != null)
                {
                    // GetValue returns the boxed value, and the cast unboxes it to direction?. A
                    // null property value gives null.
                    result = (direction?)directionProp.GetValue(this, null);
                }
                return result;
            }

        }
        /// <summary>
        /// Empty marker bases used as element types of the family component lists.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_Ponding_base { }

        [Serializable]
        public class SurfaceLoad_Snow_base { }

        [Serializable]
        public class SurfaceLoad_Temperature_base { }

        [Serializable]
        public class SurfaceLoad_Strain_base { }

        [Serializable]
        public class SurfaceLoad_Mass_base { }

        [Serializable]
        public class SurfaceLoad_rotary_motion_base { }

        /// <summary>
        /// One uniform force component: direction, magnitude, projection basis and an optional
        /// rotation.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_uniform_force : SurfaceLoad_Force_base
        {
            public direction? direction { get; private set; }
            /// <summary>
            /// The NaN default is always overwritten, because the constructor assigns m.value on
            /// every path.
            /// </summary>
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; }
            /// <summary>
            /// The direction and projection are converted through VelkaData helpers before being
            /// stored.
            /// </summary>
            public SurfaceLoad_uniform_force(SolverMi.XML.surface_load_uniform_force m, VelkaData vd)
            {
                this.direction = VelkaData.ConvertDirection(m.direction);
                this.value = m.value;
                this.on = VelkaData.ConvertProjection(m.on);
                // rotation stays null when the XML has no rotation. Only then is vd not used.
                if (m.rotation != null)
                {
                    // vd is passed to AssignRotation; this is the only use of the model data in
                    // this constructor.
                    this.rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
            
        }

        /// <summary>
        /// One uniform ponding component with a value and an optional precipitation.
        /// </summary>
        [Serializable]
        public class SurfaceLoad_uniform_ponding : SurfaceLoad_Ponding_base
        {
            /// <summary>
            /// The NaN default is always replaced by m.value in the constructor.
            /// </summary>
            public double value { get; private set; } = double.NaN;
            public double precipitation { get; private set; }
            public SurfaceLoad_uniform_ponding(SolverMi.XML.surface_load_uniform_ponding m)
            {                
                this.value = m.value;
                // When precipitationSpecified is false, precipitation keeps its default of 0.
                if (m.precipitationSpecified)
                {
                    this.precipitation = m.precipitation;
                }
            }
        }

        [Serializable]
        public partial class SurfaceLoad_accordingInclination_snow : SurfaceLoad_Snow_base
        {            
            /// <summary>
            /// Private setters mean these are assigned only by code inside this partial class, not
            /// by the snow-load constructor that creates it.
            /// </summary>
            public bool accumulate_snow { get; private set; }
            public Function shape_coefficient_diagram { get; private set; }
            public int? nfunction { get; private set; }
        }
    }
}
