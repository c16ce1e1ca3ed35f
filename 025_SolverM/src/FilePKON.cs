using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolverMc;
using static SolverM.VelkaData;
using Functions = SolverMc.Functions;

namespace SolverM
{
    /// <summary>
    /// Contacts of a task (the PKON file): releases and hinges at the ends of line elements
    /// (0d contacts), line releases and connections between surfaces (1d), surface releases
    /// (2d) and contacts of solids (3d); each with its release types, the transformation
    /// matrices of the contact elements and their eccentricities.
    /// </summary>
    public class FilePKON
    {
        /// <summary>Transformation matrix of a contact element (3×3, rows: local axes).</summary>
        public class TransformationMatrix
        {
            public double[] matrix { get; private set; }
            public TransformationMatrix(double[] matrix) { this.matrix = matrix == null ? new double[9] : (double[])matrix.Clone(); }
        }

        /// <summary>
        /// A release type: its springs as the solver reads them — per spring the parameter (the
        /// direction; shifted by the element's DOF for the end of an element), the kind, its
        /// functions, its value and friction.
        /// </summary>
        public class ReleaseTypeBase
        {
            public int number_realese => parametr.Count;
            public bool write_to_PKON { get; protected set; }
            /// <summary>1 start of the element, 2 its end.</summary>
            public int pozition_hinge { get; protected set; } = 1;
            public List<int> parametr { get; } = new List<int>();
            public List<int> type_release { get; } = new List<int>();
            public List<int> function_number_1 { get; } = new List<int>();
            public List<int> function_number_2 { get; } = new List<int>();
            public List<double> value { get; } = new List<double>();
            public List<double> frictiont_1 { get; } = new List<double>();
            public List<double> frictiont_2 { get; } = new List<double>();
            /// <summary>Whether a structure modification changed the release (its springs carry a modification factor).</summary>
            public int modif { get; protected set; }

            protected void AddSprings(List<Spring_base> components)
            {
                if (components == null) return;
                foreach (Spring_base s in components)
                {
                    if (s.modified.HasValue) modif = 1;
                    int par = FileSUPX.Function.GetPARfromDirection(s.direction);
                    int kind = 0, f1 = 0, f2 = 0;
                    double c = 0, fr1 = 0, fr2 = 0;
                    switch (s)
                    {
                        case Spring_friction f:
                            kind = 5; c = f.rigid == true ? 1e10 : f.c; fr1 = f.coef?.Length > 0 ? f.coef[0] : 0; fr2 = f.coef?.Length > 1 ? f.coef[1] : 0; break;
                        case Spring_inefficacy ie:
                            kind = 4; c = ie.rigid == true ? 1e10 : ie.c; f1 = ie.nfunction ?? 0; break;
                        case Spring_2functions two:
                            kind = 3; c = two.c; f1 = two.f1; f2 = two.f2; break;
                        case Spring_function fn:
                            kind = 2; c = fn.c; f1 = fn.nfunction ?? 0; break;
                        case Spring_linear lin:
                            kind = 1; c = lin.rigid == true ? 1e10 : lin.c; break;
                        case Spring_Add _:
                            kind = 0; c = 0; break;
                    }
                    parametr.Add(par);
                    type_release.Add(kind);
                    function_number_1.Add(f1);
                    function_number_2.Add(f2);
                    value.Add(double.IsNaN(c) ? 0 : c * (s.modified ?? 1.0));
                    frictiont_1.Add(fr1);
                    frictiont_2.Add(fr2);
                }
            }

            protected bool SameAs(ReleaseTypeBase o)
            {
                return o != null && pozition_hinge == o.pozition_hinge && write_to_PKON == o.write_to_PKON && modif == o.modif
                    && parametr.SequenceEqual(o.parametr) && type_release.SequenceEqual(o.type_release)
                    && function_number_1.SequenceEqual(o.function_number_1) && function_number_2.SequenceEqual(o.function_number_2)
                    && value.SequenceEqual(o.value) && frictiont_1.SequenceEqual(o.frictiont_1) && frictiont_2.SequenceEqual(o.frictiont_2);
            }

            protected int Hash() => Functions.CombineHashes(parametr, pozition_hinge * 31 + Functions.CombineHashes(value));

            public void Write(BinaryWriter bw)
            {
                bw.Write(number_realese);
                bw.Write(pozition_hinge);
                bw.Write(modif);
                for (int i = 0; i < number_realese; i++)
                {
                    bw.Write(parametr[i]); bw.Write(type_release[i]); bw.Write(function_number_1[i]); bw.Write(function_number_2[i]);
                    bw.Write(value[i]); bw.Write(frictiont_1[i]); bw.Write(frictiont_2[i]);
                }
            }
        }

        /// <summary>Contacts at the ends of line elements: node releases, member hinges and plastic hinges.</summary>
        public class Contact0D
        {
            public sealed class ReleaseType : ReleaseTypeBase
            {
                public ReleaseType(List<Spring_base> components, int pozition_hinge)
                {
                    this.pozition_hinge = pozition_hinge;
                    AddSprings(components);
                }

                /// <summary>
                /// A plastic hinge at both ends of the element: the plastic resistances of the
                /// sections at its start and its end (normal force, shears, torsion, bending).
                /// They go to the solver's own table (not into the PKON rows).
                /// </summary>
                public ReleaseType((double normal, double shear_u, double shear_v, double torsion, double bending_u, double bending_v, double? moments_of_bending_ratio)? start,
                                   (double normal, double shear_u, double shear_v, double torsion, double bending_u, double bending_v, double? moments_of_bending_ratio)? end)
                {
                    write_to_PKON = true;
                    void Add(int pos, (double normal, double shear_u, double shear_v, double torsion, double bending_u, double bending_v, double? moments_of_bending_ratio)? h)
                    {
                        if (!h.HasValue) return;
                        double[] v = { h.Value.normal, h.Value.shear_u, h.Value.shear_v, h.Value.torsion, h.Value.bending_u, h.Value.bending_v };
                        for (int i = 0; i < 6; i++)
                        {
                            parametr.Add(i + 1 + (pos == 2 ? 6 : 0));
                            type_release.Add(6);
                            function_number_1.Add(0);
                            function_number_2.Add(0);
                            value.Add(v[i]);
                            frictiont_1.Add(h.Value.moments_of_bending_ratio ?? 0);
                            frictiont_2.Add(0);
                        }
                    }
                    Add(1, start);
                    Add(2, end);
                }

                public override bool Equals(object obj) => SameAs(obj as ReleaseType);
                public override int GetHashCode() => Hash();

                /// <summary>The release type stored under the id (null when there is none).</summary>
                public static ReleaseType GetStiffnesByValue(Dictionary<ReleaseType, int> types, int id)
                    => types.FirstOrDefault(x => x.Value == id).Key;
            }

            public sealed class Contact0dData
            {
                public enum e_type { release, hinge_start, hinge_end, plastic_hinge, modif }

                public int macro { get; private set; }
                public int elem_id { get; private set; }
                public int elem0d_id { get; private set; }
                public int type_id { get; private set; }
                /// <summary>Index of the release (type) the contact refers to, before the table is renumbered.</summary>
                public int release_ix_new { get; private set; }
                public int ecc_ix { get; private set; }
                public int from { get; private set; }
                public int to { get; private set; }
                public int stiffness_id { get; private set; }
                public int number_release_direction { get; private set; }
                public e_type type { get; private set; }
                public int modif { get; set; }
                /// <summary>First row of the contact's releases in the release table.</summary>
                public int ITF { get; private set; }

                public Contact0dData(int macro, int elem_id, int elem0d_id, int type_id, int release_ix_new, int ecc_ix, int from, int to, int stiffness_id, int number_release_direction, e_type type, int modif = 0)
                {
                    this.macro = macro; this.elem_id = elem_id; this.elem0d_id = elem0d_id; this.type_id = type_id;
                    this.release_ix_new = release_ix_new == 0 ? type_id : release_ix_new;
                    this.ecc_ix = ecc_ix; this.from = from; this.to = to; this.stiffness_id = stiffness_id;
                    this.number_release_direction = number_release_direction; this.type = type; this.modif = modif;
                    ITF = type_id;
                }

                /// <summary>A row of the release table of the PXDS file: element, ITF and number of directions.</summary>
                public Contact0dData(byte[] row)
                {
                    elem_id = BitConverter.ToInt32(row, 0);
                    ITF = BitConverter.ToInt32(row, 4);
                    number_release_direction = row.Length >= 10 ? BitConverter.ToInt16(row, 8) : 0;
                    type = e_type.release;
                }

                public void ChangeITF(int itf) { ITF = itf; }
            }

            public List<Contact0dData> contact0d { get; private set; } = new List<Contact0dData>();
            public Dictionary<ReleaseType, int> contact_0d_type { get; private set; } = new Dictionary<ReleaseType, int>();
            /// <summary>Release types of element ends already placed before the node releases.</summary>
            public List<ReleaseType> contact_0d_type_end { get; private set; } = new List<ReleaseType>();
            public List<TransformationMatrix> transformation_matrix { get; private set; } = new List<TransformationMatrix>();
            public List<double[]> eccentricity { get; private set; } = new List<double[]>();

            /// <summary>Adds the eccentricity (an equal one is shared) and gives its 1-based index.</summary>
            public int AddEccentricity(double[] ecc) => FilePKON.AddEccentricity(eccentricity, ecc);
        }

        /// <summary>Line releases and connections along lines between surfaces.</summary>
        public class Contact1D
        {
            public sealed class ReleaseType : ReleaseTypeBase
            {
                /// <summary>Pile values integrated over the contact element (when the release belongs to a pile).</summary>
                public VelkaData.LineReleaseType.Pile.PileDefinition pile { get; private set; }

                public ReleaseType(List<Spring_base> components) { AddSprings(components); }

                public ReleaseType(List<Spring_base> components, VelkaData.LineReleaseType.Pile.PileDefinition pile)
                {
                    this.pile = pile;
                    AddSprings(components);
                }
            }

            public sealed class Contact1DData
            {
                public int macro, elem_id, contact_id, type_id, ecc_ix, from, to, stiffness_id, transformation_ix, modif;
                public double length, start;

                public Contact1DData(int macro, int elem_id, int contact_id, double length, double start, int type_id, int ecc_ix, int from, int to, int stiffness_id, int transformation_ix, int modif = 0)
                {
                    this.macro = macro; this.elem_id = elem_id; this.contact_id = contact_id; this.length = length; this.start = start;
                    this.type_id = type_id; this.ecc_ix = ecc_ix; this.from = from; this.to = to; this.stiffness_id = stiffness_id;
                    this.transformation_ix = transformation_ix; this.modif = modif;
                }
            }

            public List<Contact1DData> contact1d { get; private set; } = new List<Contact1DData>();
            public Dictionary<int, ReleaseType> contact_1d_type { get; private set; } = new Dictionary<int, ReleaseType>();
            public List<TransformationMatrix> transformation_matrix { get; private set; } = new List<TransformationMatrix>();
            public List<double[]> eccentricity { get; private set; } = new List<double[]>();
            public int AddEccentricity(double[] ecc) => FilePKON.AddEccentricity(eccentricity, ecc);
        }

        /// <summary>Surface releases (contacts of solids over surfaces).</summary>
        public class Contact2D
        {
            public sealed class ReleaseType : ReleaseTypeBase
            {
                public ReleaseType(List<Spring_base> components) { AddSprings(components); }
            }

            public sealed class Contact2DData
            {
                public int macro, elem_id, contact_id, type_id, ecc_ix, from, to, stiffness_id, eccentricity_pointer;
                public double area;

                public Contact2DData(int macro, int elem_id, int contact_id, double area, int type_id, int ecc_ix, int from, int to, int stiffness_id, int eccentricity_pointer)
                {
                    this.macro = macro; this.elem_id = elem_id; this.contact_id = contact_id; this.area = area; this.type_id = type_id;
                    this.ecc_ix = ecc_ix; this.from = from; this.to = to; this.stiffness_id = stiffness_id; this.eccentricity_pointer = eccentricity_pointer;
                }
            }

            public List<Contact2DData> contact2d { get; private set; } = new List<Contact2DData>();
            public Dictionary<int, ReleaseType> contact_2d_type { get; private set; } = new Dictionary<int, ReleaseType>();
            public List<TransformationMatrix> transformation_matrix { get; private set; } = new List<TransformationMatrix>();
        }

        /// <summary>Contacts of solids (solid contact elements between two nodes).</summary>
        public class Contact3D
        {
            public sealed class Contact3DData
            {
                public int solid_id, index, contact_id, from, to, stiffness;
                public double area, length;

                public Contact3DData(int solid_id, int index, int contact_id, double area, double length, int from, int to, int stiffness)
                {
                    this.solid_id = solid_id; this.index = index; this.contact_id = contact_id; this.area = area; this.length = length;
                    this.from = from; this.to = to; this.stiffness = stiffness;
                }
            }

            public List<Contact3DData> contact3d { get; private set; } = new List<Contact3DData>();
            public List<TransformationMatrix> transformation_matrix { get; private set; } = new List<TransformationMatrix>();
        }

        private static int AddEccentricity(List<double[]> list, double[] ecc)
        {
            int i = list.FindIndex(x => x.SequenceEqual(ecc));
            if (i < 0)
            {
                list.Add((double[])ecc.Clone());
                i = list.Count - 1;
            }
            return i + 1;
        }

        /// <summary>
        /// A contact changed by a structure modification in an analysis this one depends on stays
        /// marked as modified here too: the modification marks of the dependencies' PKON files
        /// (in their task folders) are merged into the contacts of this task.
        /// </summary>
        public static void MergeContactModifs(Contact0D c0, Contact1D c1, Contact2D c2, Contact3D c3, MinorTask.TaskInfo taskInfo, List<VelkaData.Dependency> dependencies)
        {
            if (dependencies == null) return;
            foreach (VelkaData.Dependency d in dependencies)
            {
                foreach ((int, double) id in d.analysisId)
                {
                    if (!SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.e_type.Analysis, taskInfo.name, id.Item1, out var info, false)) continue;
                    string file = Path.Combine(info.folder, taskInfo.name + ".PKON");
                    if (!File.Exists(file)) continue;
                    HashSet<int> modified = ReadModified0d(file);
                    foreach (Contact0D.Contact0dData c in c0.contact0d)
                        if (modified.Contains(c.elem_id)) c.modif = 1;
                }
            }
        }

        private static HashSet<int> ReadModified0d(string file)
        {
            HashSet<int> r = new HashSet<int>();
            using (BinaryReader br = new BinaryReader(File.OpenRead(file)))
            {
                if (br.ReadInt32() != Version) return r;
                int n = br.ReadInt32();
                for (int i = 0; i < n; i++)
                {
                    int elem = br.ReadInt32();
                    br.ReadInt32(); br.ReadInt32(); br.ReadInt32();
                    if (br.ReadInt32() != 0) r.Add(elem);
                }
            }
            return r;
        }

        public const int Version = 1;

        /// <summary>
        /// Writes the contacts into the PKON file of the task (with the task's other files): the
        /// 0d contacts (element, type, eccentricity, nodes, modification), their release types,
        /// then the counts and transformation matrices of the 1d, 2d and 3d contacts.
        /// </summary>
        public static bool TryWrite(Contact0D c0, Contact1D c1, Contact2D c2, Contact3D c3, MinorTask.TaskInfo taskInfo, string file, FilesMy input, HeaderFile header)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                bw.Write(Version);
                bw.Write(c0.contact0d.Count);
                foreach (Contact0D.Contact0dData c in c0.contact0d)
                {
                    bw.Write(c.elem_id); bw.Write(c.ITF); bw.Write(c.from); bw.Write(c.to); bw.Write(c.modif);
                }
                bw.Write(c0.contact_0d_type.Count);
                foreach (var t in c0.contact_0d_type.OrderBy(x => x.Value)) t.Key.Write(bw);
                WriteMatrices(bw, c0.transformation_matrix);
                bw.Write(c1.contact1d.Count);
                foreach (Contact1D.Contact1DData c in c1.contact1d)
                {
                    bw.Write(c.elem_id); bw.Write(c.type_id); bw.Write(c.ecc_ix); bw.Write(c.from); bw.Write(c.to); bw.Write(c.transformation_ix); bw.Write(c.length);
                }
                WriteMatrices(bw, c1.transformation_matrix);
                bw.Write(c2.contact2d.Count);
                foreach (Contact2D.Contact2DData c in c2.contact2d)
                {
                    bw.Write(c.elem_id); bw.Write(c.type_id); bw.Write(c.from); bw.Write(c.to); bw.Write(c.area);
                }
                WriteMatrices(bw, c2.transformation_matrix);
                bw.Write(c3.contact3d.Count);
                foreach (Contact3D.Contact3DData c in c3.contact3d)
                {
                    bw.Write(c.index); bw.Write(c.from); bw.Write(c.to); bw.Write(c.stiffness); bw.Write(c.area); bw.Write(c.length);
                }
                WriteMatrices(bw, c3.transformation_matrix);
                bw.Flush();
                input.AddFile(new FilesMy.File(file, ms.ToArray()));
            }
            return true;
        }

        private static void WriteMatrices(BinaryWriter bw, List<TransformationMatrix> list)
        {
            bw.Write(list.Count);
            foreach (TransformationMatrix m in list) Functions.Write(bw, m.matrix);
        }
    }
}
