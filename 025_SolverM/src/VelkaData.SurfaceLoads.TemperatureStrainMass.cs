/*
 * Converts parsed XML surface-load records for temperature, strain, precamber, mass, rotary motion
 * and form finding into serializable objects. Most constructors copy value arrays and convert
 * nodes, directions and points through shared helpers. The non-local mass variants also read a
 * projection plane, take an explicit projection direction only when CheckProjectionDirection
 * returns false, and resolve an optional rotation against the model data. SurfaceLoad_Formfinding
 * flattens five input arrays into one components list, resetting sag settings before each entry
 * and filling them only for SAG entries. GetSagSettings encodes which sag geometry was given as a
 * small integer code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class VelkaData
    {
        #region Surface Load
        [Serializable]
        public class SurfaceLoad_temperature_3nodes_linear_local : SurfaceLoad_Temperature_base
        {
            /// <summary>
            /// values and deltasT hold the same array instances as the XML record, because arrays
            /// are assigned by reference. Only nodes is converted, into an int array.
            /// </summary>
            public double[] values { private set; get; }
            public double[] deltasT { private set; get; }
            public int[] nodes { private set; get; }

            public SurfaceLoad_temperature_3nodes_linear_local(SolverMi.XML.surface_load_linear_3nodes_local_temperature m)
            {
                this.values = m.values;
                this.deltasT = m.deltaT;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_temperature_linear_local : SurfaceLoad_Temperature_base
        {
            public double[] values { private set; get; }
            /// <summary>
            /// Nullable, so "no linear direction" can be held apart from a real direction value.
            /// </summary>
            public direction? linear_in { private set; get; }
            public double[] deltasT { private set; get; }
            public int[] nodes { private set; get; }

            public SurfaceLoad_temperature_linear_local(SolverMi.XML.surface_load_linear_in_local_temperature m)
            {
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = m.values;
                this.deltasT = m.deltaT;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_radial_temperature_local : SurfaceLoad_Temperature_base
        {
            public double[] axisnode1 { private set; get; }
            public double[] axisnode2 { private set; get; }
            public double[] values { private set; get; }
            public double[] deltasT { private set; get; }
            public int[] nodes { private set; get; }

            public SurfaceLoad_radial_temperature_local(SolverMi.XML.surface_load_radial_local_temperature m)
            {
                // The axis points are set only when both are present, so a reader sees either two
                // points or two nulls, never just one.
                if (m.axisnode1 != null && m.axisnode2 != null)
                {
                    this.axisnode1 = ConvertPoint(m.axisnode1);
                    this.axisnode2 = ConvertPoint(m.axisnode2);
                }
                this.values = m.values;
                this.deltasT = m.deltaT;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_strain_uniform_local : SurfaceLoad_Strain_base
        {
            public double epsilon_x { private set; get; }
            public double epsilon_y { private set; get; }

            public SurfaceLoad_strain_uniform_local(SolverMi.XML.surface_load_uniform_local_strain m)
            {
                this.epsilon_x = m.epsilon_x;
                this.epsilon_y = m.epsilon_y;
            }
        }
        [Serializable]
        public class SurfaceLoad_strain_uniform_local_3nodes : SurfaceLoad_Strain_base
        {
            /// <summary>
            /// The empty-array defaults are always overwritten in the constructor, so a null XML
            /// array leaves this property null, not empty.
            /// </summary>
            public double[] epsilons_x { private set; get; } = new double[0];
            public double[] epsilons_y { private set; get; } = new double[0];
            public int[] nodes { private set; get; }

            public SurfaceLoad_strain_uniform_local_3nodes(SolverMi.XML.surface_load_linear_3nodes_local_strain m)
            {
                this.epsilons_x = m.epsilons_x;
                this.epsilons_y = m.epsilons_y;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }

        [Serializable]
        public class SurfaceLoad_strain_uniform_local_linear : SurfaceLoad_Strain_base
        {
            public double[] epsilons_x { private set; get; } = new double[0];
            public double[] epsilons_y { private set; get; } = new double[0];
            /// <summary>
            /// Same as the three-node strain load, plus the direction along which the strains vary
            /// linearly.
            /// </summary>
            public direction? linear_in { private set; get; }
            public int[] nodes { private set; get; }

            public SurfaceLoad_strain_uniform_local_linear(SolverMi.XML.surface_load_linear_in_local_strain m)
            {
                this.linear_in = ConvertDirection(m.linear_in);
                this.epsilons_x = m.epsilons_x;
                this.epsilons_y = m.epsilons_y;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_precamber_uniform_local : SurfaceLoad_Strain_base
        {
            /// <summary>
            /// Precamber is carried as a single scalar and sits under the strain base type.
            /// </summary>
            public double value { private set; get; }

            public SurfaceLoad_precamber_uniform_local(SolverMi.XML.surface_load_uniform_local_precamber m)
            {
                this.value = m.value;
            }
        }



        [Serializable]
        public class SurfaceLoad_linear_mass_local : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            public direction? linear_in { private set; get; }
            public int[] nodes { private set; get; }
            public double[] values { private set; get; } = new double[0];

            public SurfaceLoad_linear_mass_local(SolverMi.XML.surface_load_linear_in_local_mass m)
            {
                // Local variants take projection_direction directly, with no projection plane and
                // no CheckProjectionDirection test.
                this.projection_direction = ConvertDirection(m.projection_direction);
                this.effect_direction = ConvertDirection(m.effect_direction);
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_linear_mass : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            public direction? linear_in { private set; get; }
            public int[] nodes { private set; get; }
            public double[] values { private set; get; } = new double[0];
            /// <summary>
            /// Projection setting read from the XML on attribute. It decides, through
            /// CheckProjectionDirection, whether the explicit projection direction is used.
            /// </summary>
            public projection on { private set; get; }
            public Rotation rotation { private set; get; }

            public SurfaceLoad_linear_mass(SolverMi.XML.surface_load_linear_in_mass m, VelkaData vd)
            {
                this.effect_direction = ConvertDirection(m.effect_direction);
                this.linear_in = ConvertDirection(m.linear_in);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);
                // When the check returns true, projection_direction is never set and keeps the
                // enum default, the member whose value is 0.
                if (!CheckProjectionDirection(this.on, m.projection_direction))
                {
                    this.projection_direction = ConvertDirection(m.projection_direction);
                }
                // rotation stays null unless the XML gives one. When present, it is resolved
                // through Rotation.AssignRotation against the model data.
                if (m.rotation != null)
                {
                    this.rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }
        [Serializable]
        public class SurfaceLoad_linear_mass_3nodes_local : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            public int[] nodes { private set; get; }
            public double[] values { private set; get; } = new double[0];

            public SurfaceLoad_linear_mass_3nodes_local(SolverMi.XML.surface_load_linear_3nodes_local_mass m)
            {
                this.projection_direction = ConvertDirection(m.projection_direction);
                this.effect_direction = ConvertDirection(m.effect_direction);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_linear_mass_3nodes : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            public int[] nodes { private set; get; }
            public double[] values { private set; get; } = new double[0];
            public projection on { private set; get; }
            public Rotation rotation { private set; get; }

            public SurfaceLoad_linear_mass_3nodes(SolverMi.XML.surface_load_linear_3nodes_mass m, VelkaData vd)
            {
                this.effect_direction = ConvertDirection(m.effect_direction);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);
                // Same projection rule as the linear mass load: the explicit direction is read
                // only when the check fails, and otherwise it keeps the enum default.
                if (!CheckProjectionDirection(this.on, m.projection_direction))
                {
                    this.projection_direction = ConvertDirection(m.projection_direction);
                }
                if (m.rotation != null)
                {
                    this.rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }
        [Serializable]
        public class SurfaceLoad_radial_mass_local : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            public double[] axisnode1 { private set; get; }
            public double[] axisnode2 { private set; get; }
            public double[] values { private set; get; }
            public int[] nodes { private set; get; }

            public SurfaceLoad_radial_mass_local(SolverMi.XML.surface_load_radial_local_mass m)
            {
                this.projection_direction = ConvertDirection(m.projection_direction);
                this.effect_direction = ConvertDirection(m.effect_direction);
                // Unlike SurfaceLoad_radial_mass, this converts both axis points without a null
                // check.
                this.axisnode1 = ConvertPoint(m.axisnode1);
                this.axisnode2 = ConvertPoint(m.axisnode2);
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
            }
        }
        [Serializable]
        public class SurfaceLoad_radial_mass : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            public double[] axisnode1 { private set; get; }
            public double[] axisnode2 { private set; get; }
            public double[] values { private set; get; }
            public int[] nodes { private set; get; }
            public projection on { private set; get; }
            public Rotation rotation { private set; get; }

            public SurfaceLoad_radial_mass(SolverMi.XML.surface_load_radial_mass m, VelkaData vd)
            {
                this.effect_direction = ConvertDirection(m.effect_direction);
                // Both axis points must be present for either one to be stored.
                if (m.axisnode1 != null && m.axisnode2 != null)
                {
                    this.axisnode1 = ConvertPoint(m.axisnode1);
                    this.axisnode2 = ConvertPoint(m.axisnode2);
                }
                this.values = m.values;
                this.nodes = ConvertUintArray(m.nodes);
                this.on = ConvertProjection(m.on);
                if (!CheckProjectionDirection(this.on, m.projection_direction))
                {
                    this.projection_direction = ConvertDirection(m.projection_direction);
                }
                if (m.rotation != null)
                {
                    this.rotation = Rotation.AssignRotation(m.rotation, vd);
                }
            }
        }

        [Serializable]
        public class SurfaceLoad_uniform_local_mass : SurfaceLoad_Mass_base
        {
            public direction projection_direction { private set; get; }
            public direction effect_direction { private set; get; }
            /// <summary>
            /// The NaN default is replaced by the XML value in the constructor.
            /// </summary>
            public double value { private set; get; } = double.NaN;

            public SurfaceLoad_uniform_local_mass(SolverMi.XML.surface_load_uniform_local_mass m)
            {
                this.value = m.value;
                this.projection_direction = ConvertDirection(m.projection_direction);
                this.effect_direction = ConvertDirection(m.effect_direction);
            }
        }
        [Serializable]
        public class SurfaceLoad_uniform_mass : SurfaceLoad_Mass_base
        {
            /// <summary>
            /// Nullable with a null default, so a load whose projection comes from on alone holds
            /// null here instead of an enum value.
            /// </summary>
            public direction? projection_direction { private set; get; } = null;
            public direction effect_direction { private set; get; }
            public projection on { private set; get; }
            public double value { private set; get; } = double.NaN;

            public SurfaceLoad_uniform_mass(SolverMi.XML.surface_load_uniform_mass m)
            {
                this.value = m.value;
                this.effect_direction = ConvertDirection(m.effect_direction);
                this.on = ConvertProjection(m.on);
                if (!CheckProjectionDirection(this.on, m.projection_direction))
                {
                    this.projection_direction = ConvertDirection(m.projection_direction);
                }
            }
        }

        [Serializable]
        public class Surface_rotary_motion_base : SurfaceLoad_rotary_motion_base
        {
            public double[] axisnode1 { private set; get; }
            public double[] axisnode2 { private set; get; }
            public double[] velocity { private set; get; }
            public double[] acceleration { private set; get; }

            public Surface_rotary_motion_base(SolverMi.XML.member_load_rotary_motion m)
            {
                axisnode1 = ConvertPoint(m.axisnode1);
                axisnode2 = ConvertPoint(m.axisnode2);
                velocity = ConvertDoubleArray(m.velocity);
                acceleration = ConvertDoubleArray(m.acceleration);
            }
        }

        [Serializable]
        public class SurfaceLoad_Formfinding : SurfaceLoad_base
        {
            /// <summary>
            /// Names which input array a form-finding component came from, so the flattened
            /// components list still carries its source category.
            /// </summary>
            public enum load_type_form_finding
            {
                Load,
                ProjectionLoadInOrtogonalDirection,
                ProjectionLoadInRadialDirection,
                ProjectionLoadDefaultDirection,
                LoadDensity,
                SurfaceSag
            }
            public List<SurfaceLoad_Formfinding_base> components { private set; get; } = new List<SurfaceLoad_Formfinding_base>();

            public SurfaceLoad_Formfinding(SolverMi.XML.surface_form_finding mp, ref VelkaData VD)
            {
                // These locals are shared by all five loops. Each entry resets them through
                // InitializeSagSettings, so one SAG entry's values cannot leak into the entries
                // after it. uhel is never changed, so every component gets 0.
                double value_sag = 0;   // default values
                double uhel = 0;
                int geom_type = 0;
                int surface_id = 0;

                if (mp.load != null)
                {
                    for (int i = 0; i < mp.load.Count(); i++)
                    {
                        // Plain, default-direction and density loads start with no nodes. They get
                        // nodes only if GetSagSettings appends the three sag nodes.
                        List<Node> node = new List<Node>();
                        InitializeSagSettings(ref geom_type, ref surface_id, ref value_sag);
                        if (mp.load[i].load_type == SolverMi.XML.load_type.SAG)
                        {
                            GetSagSettings(mp.load[i].surface_sag, ref node, ref geom_type, ref surface_id, ref value_sag);
                        }
                        this.components.Add(new SurfaceLoad_force_formfinding(mp.load[i].value_1, mp.load[i].value_2, load_type_form_finding.Load, mp.load[i].load_type, node, value_sag, uhel, surface_id, geom_type));
                    }
                }

                if (mp.projection_load_in_ortogonal_direction != null)
                {
                    for (int i = 0; i < mp.projection_load_in_ortogonal_direction.Count(); i++)
                    {
                        // Orthogonal projection loads carry their three defining nodes with
                        // indices 0 to 2. A SAG entry with sag nodes appends indices 3 to 5 to the
                        // same list, giving six nodes.
                        List<Node> node = new List<Node>()
                        {
                            new Node(0,0,mp.projection_load_in_ortogonal_direction[i].node_1),
                            new Node(1,1,mp.projection_load_in_ortogonal_direction[i].node_2),
                            new Node(2,2,mp.projection_load_in_ortogonal_direction[i].node_3)
                        };
                        InitializeSagSettings(ref geom_type, ref surface_id, ref value_sag);
                        if (mp.projection_load_in_ortogonal_direction[i].load_type == SolverMi.XML.load_type.SAG)
                        {
                            GetSagSettings(mp.projection_load_in_ortogonal_direction[i].surface_sag, ref node, ref geom_type, ref surface_id, ref value_sag);
                        }
                        this.components.Add(new SurfaceLoad_force_formfinding(mp.projection_load_in_ortogonal_direction[i].value_1, mp.projection_load_in_ortogonal_direction[i].value_2, load_type_form_finding.ProjectionLoadInOrtogonalDirection, mp.projection_load_in_ortogonal_direction[i].load_type, node, value_sag, uhel, surface_id, geom_type));
                    }
                }

                if (mp.projection_load_in_radial_direction != null)
                {
                    for (int i = 0; i < mp.projection_load_in_radial_direction.Count(); i++)
                    {
                        // Radial projection loads carry two nodes with indices 0 and 1. Sag nodes,
                        // if any, are appended after them.
                        List<Node> node = new List<Node>()
                        {
                            new Node(0,0,mp.projection_load_in_radial_direction[i].node_1),
                            new Node(1,1,mp.projection_load_in_radial_direction[i].node_2)
                        };
                        InitializeSagSettings(ref geom_type, ref surface_id, ref value_sag);
                        if (mp.projection_load_in_radial_direction[i].load_type == SolverMi.XML.load_type.SAG)
                        {
                            GetSagSettings(mp.projection_load_in_radial_direction[i].surface_sag, ref node, ref geom_type, ref surface_id, ref value_sag);
                        }
                        this.components.Add(new SurfaceLoad_force_formfinding(mp.projection_load_in_radial_direction[i].value_1, mp.projection_load_in_radial_direction[i].value_2, load_type_form_finding.ProjectionLoadInRadialDirection, mp.projection_load_in_radial_direction[i].load_type, node, value_sag, uhel, surface_id, geom_type));
                    }
                }

                if (mp.projection_load_default_direction != null)
                {
                    for (int i = 0; i < mp.projection_load_default_direction.Count(); i++)
                    {
                        List<Node> node = new List<Node>();
                        InitializeSagSettings(ref geom_type, ref surface_id, ref value_sag);
                        if (mp.projection_load_default_direction[i].load_type == SolverMi.XML.load_type.SAG)
                        {
                            GetSagSettings(mp.projection_load_default_direction[i].surface_sag, ref node, ref geom_type, ref surface_id, ref value_sag);
                        }
                        this.components.Add(new SurfaceLoad_force_formfinding(mp.projection_load_default_direction[i].value_1, mp.projection_load_default_direction[i].value_2, load_type_form_finding.ProjectionLoadDefaultDirection, mp.projection_load_default_direction[i].load_type, node, value_sag, uhel, surface_id, geom_type));
                    }
                }

                if (mp.load_density != null)
                {
                    for (int i = 0; i < mp.load_density.Count(); i++)
                    {
                        List<Node> node = new List<Node>();
                        InitializeSagSettings(ref geom_type, ref surface_id, ref value_sag);
                        if (mp.load_density[i].load_type == SolverMi.XML.load_type.SAG)
                        {
                            GetSagSettings(mp.load_density[i].surface_sag, ref node, ref geom_type, ref surface_id, ref value_sag);
                        }
                        this.components.Add(new SurfaceLoad_force_formfinding(mp.load_density[i].value_1, mp.load_density[i].value_2, load_type_form_finding.LoadDensity, mp.load_density[i].load_type, node, value_sag, uhel, surface_id, geom_type));
                    }
                }
            }

            /// <summary>
            /// Checks the sag definition and writes its settings into the ref arguments, appending
            /// sag nodes to node. It throws if all three sag nodes and surfaces are given together.
            /// The geom_type codes are 2 for a single z-direction value, 1 for three sag nodes and
            /// 3 for surfaces.
            /// </summary>
            public static void GetSagSettings(SolverMi.XML.surface_sag_type sload, ref List<Node> node, ref int geom_type, ref int surface_id, ref double value_sag)
            {
                if (sload.sag_node_1 != null && sload.sag_node_2 != null && sload.sag_node_3 != null && sload.surfacesSpecified)
                {
                    throw new Exception("The specified geometric type of sag definition for form-finding is unclear.");
                }

                value_sag = sload.value_sag;
                geom_type = 2;      // default value is in z-direction load pattern defined only by single value
                surface_id = 0;     // define surfaces from whoch normal is used for the load pattern
                // All three nodes are needed. With only two given, none are added and geom_type
                // stays 2.
                if (sload.sag_node_1 != null && sload.sag_node_2 != null && sload.sag_node_3 != null)
                {
                    node.Add(new Node(3, 3, sload.sag_node_1));
                    node.Add(new Node(4, 4, sload.sag_node_2));
                    node.Add(new Node(5, 5, sload.sag_node_3));
                    geom_type = 1;
                }
                // Checked after the node branch. A partial node set together with surfaces does
                // not throw and ends with geom_type 3. For example, sag_node_1 plus surfaces gives
                // geom_type 3 and no nodes.
                if (sload.surfacesSpecified)
                {
                    surface_id = ConvertUint(sload.surfaces);
                    geom_type = 3;
                }
            }

            /// <summary>
            /// Zeroes the shared sag locals before each entry. For non-SAG entries these zeros are
            /// what gets stored, so geom_type 0 marks a non-sag component.
            /// </summary>
            public static void InitializeSagSettings(ref int geom_type, ref int surface_id, ref double value_sag)
            {
                geom_type = 0;
                surface_id = 0;     // define surfaces from whoch normal is used for the load pattern
                value_sag = 0;
            }
        }

        [Serializable]
        public class SurfaceLoad_Formfinding_base
        {
            public SurfaceLoad_Formfinding_base()
            {
            }
        }
        [Serializable]
        public class SurfaceLoad_force_formfinding : SurfaceLoad_Formfinding_base
        {
            /// <summary>
            /// Which of the five input arrays this component came from.
            /// </summary>
            public SurfaceLoad_Formfinding.load_type_form_finding load_type_form_finding { private set; get; }
            /// <summary>
            /// Load type converted into the member form-finding enum, so surface and member
            /// form-finding loads share one type.
            /// </summary>
            public MemberLoad_Formfinding.load_type load_type { private set; get; }
            public double value_1 { private set; get; } = double.NaN;
            public double value_2 { private set; get; } = double.NaN;
            public List<Node> nodes { private set; get; } = new List<Node>();
            /// <summary>
            /// value_sag, surface_id and geom_type are overwritten only when the argument HasValue,
            /// so a null argument keeps NaN or 0. uhel is assigned unconditionally, so a null
            /// argument stores null. The calls in this file always pass non-null values.
            /// </summary>
            public double? value_sag { private set; get; } = double.NaN;
            public double? uhel { private set; get; } = double.NaN;
            public int? surface_id { private set; get; } = 0;
            public int? geom_type { private set; get; } = 0;

            public SurfaceLoad_force_formfinding(double value_1, double value_2, SurfaceLoad_Formfinding.load_type_form_finding load_type_form_finding, SolverMi.XML.load_type load_type, List<Node> nodes, double? value_sag, double? uhel, int? surface_id, int? geom_type)
            {
                this.value_1 = value_1;
                this.value_2 = value_2;
                this.load_type_form_finding = load_type_form_finding;
                // The list passed in is stored as it is, not copied, so the caller's node list and
                // this property are the same object.
                this.nodes = nodes;
                this.load_type = MemberLoad_Formfinding.ConvertMemberFormFindingType(load_type);
                this.uhel = uhel;
                if (value_sag.HasValue)
                {
                    this.value_sag = value_sag;
                }
                if (surface_id.HasValue)
                {
                    this.surface_id = surface_id;
                }
                if (geom_type.HasValue)
                {
                    this.geom_type = geom_type;
                }
            }
        }
        #endregion
    }
}
