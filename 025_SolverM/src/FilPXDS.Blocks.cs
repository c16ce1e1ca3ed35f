using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolverM
{
    public partial class FilPXDS
    {
        /// <summary>
        /// Properties of the line elements: their stiffness types, subsoils, eccentricities, local
        /// axis rotations and section changes, each table with the type id of every element.
        /// </summary>
        public class Element_1D
        {
            public Dictionary<Elements_1D.Stiffness, int> stiffness { get; private set; } = new Dictionary<Elements_1D.Stiffness, int>(new Elements_1D.Stiffness.StiffnessComparer());
            public Dictionary<int, int> stiffness_type_id { get; private set; } = new Dictionary<int, int>();
            /// <summary>Subsoils by the subsoil's id.</summary>
            public Dictionary<int, Elements_1D.Subsoil> subsoil { get; private set; } = new Dictionary<int, Elements_1D.Subsoil>();
            public Dictionary<int, int> subsoil_type_id { get; private set; } = new Dictionary<int, int>();
            public Dictionary<Elements_1D.Eccentricity, int> eccentricity { get; private set; } = new Dictionary<Elements_1D.Eccentricity, int>(new Elements_1D.Eccentricity.EccentricityComparer());
            public Dictionary<int, int> eccentricity_type_id { get; private set; } = new Dictionary<int, int>();
            public Dictionary<Elements_1D.Rotation, int> rotation { get; private set; } = new Dictionary<Elements_1D.Rotation, int>(new Elements_1D.Rotation.RotationComparer());
            public Dictionary<int, int> rotation_type_id { get; private set; } = new Dictionary<int, int>();
            public Dictionary<int, int> section_change_type_id { get; private set; } = new Dictionary<int, int>();
            /// <summary>Section changes by their id: the offsets and differences at the element start and end.</summary>
            public Dictionary<int, ((double, double, double, double, double, int), (double, double, double, double, double, int))> element_1D_section_change { get; private set; }
                = new Dictionary<int, ((double, double, double, double, double, int), (double, double, double, double, double, int))>();
        }

        /// <summary>The contacts of all dimensions gathered for a task.</summary>
        public class BlockData
        {
            public FilePKON.Contact0D contact_0d { get; private set; } = new FilePKON.Contact0D();
            public FilePKON.Contact1D contact_1d { get; private set; } = new FilePKON.Contact1D();
            public FilePKON.Contact2D contact_2d { get; private set; } = new FilePKON.Contact2D();
            public FilePKON.Contact3D contact_3d { get; private set; } = new FilePKON.Contact3D();
        }

        /// <summary>
        /// A node the masses of other nodes are moved to for a modal analysis: the node and the
        /// mesh nodes (of the given nodes, members, surfaces and solids) whose masses it takes.
        /// </summary>
        public class ReductionMasstoNode
        {
            public int node_id_result { get; private set; }
            public List<int> nodes_new { get; private set; } = new List<int>();

            public ReductionMasstoNode(VelkaData.ReductionMassToNode.Data_base data, VelkaData.Mesh mesh)
            {
                node_id_result = data.node_id_result;
                HashSet<int> n = new HashSet<int>();
                if (data.nodes != null) n.UnionWith(data.nodes);
                if (data.members != null) foreach (int m in data.members) n.UnionWith(mesh.GetMacro1dNodes(m));
                if (data.surfaces != null) foreach (int s in data.surfaces) n.UnionWith(mesh.GetMacro2dNodes(s));
                if (data.solids != null) foreach (int s in data.solids) n.UnionWith(mesh.GetMacro3dNodes(s));
                n.Remove(node_id_result);
                nodes_new = n.OrderBy(x => x).ToList();
            }
        }

        /// <summary>
        /// Kind and deactivation of a macro (by dimension and macro id): the solver skips a
        /// deactivated macro; the kind says what the macro is.
        /// </summary>
        public class TypeAndDeactivation
        {
            public enum parametr { deactivation = 0, prut_1d = 1, plocha_2d = 2, plocha_3d = 3, teleso_3d = 4 }

            public int dimension { get; private set; }
            public int macro { get; private set; }
            public Dictionary<parametr, int> data { get; private set; } = new Dictionary<parametr, int>();

            public TypeAndDeactivation(int dimension, int macro)
            {
                this.dimension = dimension;
                this.macro = macro;
            }

            /// <summary>Sets the value of the parameter for the macro (adding the macro when it is new).</summary>
            public static void AddorSetData(int dimension, int macro, int value, parametr p, Dictionary<(int, int), TypeAndDeactivation> table)
            {
                if (!table.TryGetValue((dimension, macro), out TypeAndDeactivation t))
                    table.Add((dimension, macro), t = new TypeAndDeactivation(dimension, macro));
                t.data[p] = value;
            }

            /// <summary>Marks the macros that the analysis' structure modification deactivates.</summary>
            public static void FillDeactivationMacro(VelkaData VD, MinorTask.TaskInfo taskInfo, VelkaData.AnalysisTask task, FilPXDS pxds)
            {
                VelkaData.StructureModification.DeactivationModification d = task.analysis.modification?.deactivation;
                if (d == null) return;
                foreach (int member in d.Members)
                    AddorSetData(1, member, 1, parametr.deactivation, pxds.type_and_deactivation);
                foreach (int surface in d.Surfaces)
                    AddorSetData(2, surface, 1, parametr.deactivation, pxds.type_and_deactivation);
                foreach (int solid in d.Solids)
                    AddorSetData(3, solid, 1, parametr.deactivation, pxds.type_and_deactivation);
            }

            /// <summary>Writes the table (dimension, macro, parameter, value) after the other sections.</summary>
            public static bool TryWrite(BinaryWriter bw, ref int[] header_array, Dictionary<(int, int), TypeAndDeactivation> table)
            {
                if (table == null || table.Count == 0) return true;
                foreach (var t in table.OrderBy(x => x.Key))
                    foreach (var d in t.Value.data.OrderBy(x => x.Key))
                    {
                        bw.Write(t.Key.Item1);
                        bw.Write(t.Key.Item2);
                        bw.Write((int)d.Key);
                        bw.Write(d.Value);
                    }
                return true;
            }
        }
    }
}
