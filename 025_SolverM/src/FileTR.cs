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
    /// Transformation matrices of the finite elements (rows: the element's local axes in global
    /// coordinates, 3×3 row by row): of the line elements with the eccentricities of their ends
    /// (BTRI), of the surface elements (ETRI) and of the solid elements (VTRI); and the hanging
    /// (integrated) nodes of an independent mesh (INTN). The transformation matrices task makes
    /// and writes them; the analyses read them.
    /// </summary>
    public partial class FileTR
    {
        public Dictionary<int, (double[] tr, double[] eccStart, double[] eccEnd)> elem_1d { get; private set; } = new Dictionary<int, (double[], double[], double[])>();
        /// <summary>Matrices of the surface elements.</summary>
        public Dictionary<int, double[]> elem_trn { get; set; } = new Dictionary<int, double[]>();
        public Dictionary<int, double[]> elem_3d { get; private set; } = new Dictionary<int, double[]>();
        public INTN integrated_nodes { get; private set; }
        /// <summary>Set when eccentricities of line elements were changed for this analysis (a BTRI of its own is written).</summary>
        public bool modified_1d { get; set; }

        private static readonly double[] Unit = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

        public double[] GetTrMatrixOf1dElementWithoutEcc(int elem) => elem_1d.TryGetValue(elem, out var e) ? (double[])e.tr.Clone() : (double[])Unit.Clone();

        /// <summary>
        /// The matrix of the element's eccentric axis: the axis between its ends moved by their
        /// eccentricities (the element's own matrix when both are moved alike).
        /// </summary>
        public double[] GetTrMatrixOf1dElement(int elem)
        {
            if (!elem_1d.TryGetValue(elem, out var e)) return (double[])Unit.Clone();
            double[] d = Functions.CreateVectorAB(e.eccStart, e.eccEnd);
            if (Functions.CalcLenghtOfVector(d) < 1e-12) return (double[])e.tr.Clone();
            // Axis in local coordinates: the unit x plus the difference of the end offsets
            // (given relative to the element length 1).
            double[] axis = { 1 + d[0], d[1], d[2] };
            double[] g = Functions.MatrixTransXVector(e.tr, axis);
            double[] y = { e.tr[3], e.tr[4], e.tr[5] };
            double lg = Functions.CalcLenghtOfVector(g);
            double[] x = Functions.MultiplyVector(1 / lg, g);
            double[] z = { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] };
            double lz = Functions.CalcLenghtOfVector(z);
            z = Functions.MultiplyVector(1 / lz, z);
            y = new[] { z[1] * x[2] - z[2] * x[1], z[2] * x[0] - z[0] * x[2], z[0] * x[1] - z[1] * x[0] };
            return new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
        }

        public (double[] start, double[] end) GetEccOf1dElement(int elem) => elem_1d.TryGetValue(elem, out var e) ? ((double[])e.eccStart.Clone(), (double[])e.eccEnd.Clone()) : (new double[3], new double[3]);

        public void SetEccOf1dElement(int elem, double[] start, double[] end)
        {
            double[] tr = GetTrMatrixOf1dElementWithoutEcc(elem);
            elem_1d[elem] = (tr, start ?? new double[3], end ?? new double[3]);
            modified_1d = true;
        }

        public double[] GetTrMatrixOf2dElement(int elem) => elem_trn.TryGetValue(elem, out var t) ? (double[])t.Clone() : (double[])Unit.Clone();

        #region creation
        /// <summary>
        /// Matrices of the model's mesh: line elements from their nodes and their member's
        /// rotation (by angle, or towards a help node), surface elements from their first edge
        /// and normal, solid elements in global axes.
        /// </summary>
        public static FileTR Create(MinorTask.TaskInfo taskInfo, model_type model, VelkaData VD)
        {
            FileTR tr = new FileTR();
            Mesh mesh = VD.mesh;
            if (mesh == null) return tr;
            Dictionary<int, Member> members = VD.members?.member?.ToDictionary(m => m.id) ?? new Dictionary<int, Member>();
            if (mesh.mto != null)
            {
                foreach (var m in mesh.mto.macro1d.Values)
                {
                    members.TryGetValue(m.member, out Member member);
                    for (int e = m.firstElem; e <= m.lastElem && e > 0; e++)
                        tr.elem_1d[e] = (Beam(mesh, e, member?.rotation), new double[3], new double[3]);
                }
            }
            for (int e = 1; mesh.elem1d != null && e <= mesh.elem1d.count; e++)
                if (!tr.elem_1d.ContainsKey(e)) tr.elem_1d[e] = (Beam(mesh, e, null), new double[3], new double[3]);
            tr.elem_trn = CreateETRI(VD.surfaces, mesh, model);
            for (int e = 1; mesh.elem3d != null && e <= mesh.elem3d.count; e++) tr.elem_3d[e] = (double[])Unit.Clone();
            tr.integrated_nodes = INTN.Read(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".INTN"));
            return tr;
        }

        private static double[] Beam(Mesh mesh, int elem, Rotation1d rotation)
        {
            (int a, int b) = mesh.GetElem1dNodes(elem);
            double[] pa = mesh.GetNodeCoordinate(a, true), pb = mesh.GetNodeCoordinate(b, true);
            double[] v = Functions.CreateVectorAB(pa, pb);
            if (Functions.CalcLenghtOfVector(v) < 1e-15) return (double[])Unit.Clone();
            double angle = 0;
            if (rotation is RotationByAngle ra) angle = ra.angle;
            else if (rotation is RotationByAngleAroundAxis raa) angle = raa.angle;
            Functions.MatrixRotationVectorToGlobalSystem(v, angle, out double[] t);
            if (rotation is RotationByNode rn)
            {
                // The help node gives the local xz plane (or xy for axis y).
                double[] x = Functions.MultiplyVector(1.0 / Functions.CalcLenghtOfVector(v), v);
                double[] h = Functions.CreateVectorAB(pa, rn.coordinates);
                double dot = h[0] * x[0] + h[1] * x[1] + h[2] * x[2];
                double[] p = { h[0] - dot * x[0], h[1] - dot * x[1], h[2] - dot * x[2] };
                double lp = Functions.CalcLenghtOfVector(p);
                if (lp > 1e-12)
                {
                    p = Functions.MultiplyVector(1.0 / lp, p);
                    double[] y, z;
                    if (rn.axis == direction.y)
                    {
                        y = p;
                        z = new[] { x[1] * y[2] - x[2] * y[1], x[2] * y[0] - x[0] * y[2], x[0] * y[1] - x[1] * y[0] };
                    }
                    else
                    {
                        z = p;
                        y = new[] { z[1] * x[2] - z[2] * x[1], z[2] * x[0] - z[0] * x[2], z[0] * x[1] - z[1] * x[0] };
                    }
                    t = new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
                    if (rn.rotation_angle.HasValue && rn.rotation_angle.Value != 0)
                    {
                        double[] r = Functions.Rodrigues(x, rn.rotation_angle.Value);
                        y = Functions.MatrixXVector(r, y);
                        z = Functions.MatrixXVector(r, z);
                        t = new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
                    }
                }
            }
            return t;
        }

        /// <summary>Matrices of the surface elements: local x along the first edge, z normal to the element.</summary>
        public static Dictionary<int, double[]> CreateETRI(Surfaces surfaces, Mesh mesh, model_type model)
        {
            Dictionary<int, double[]> r = new Dictionary<int, double[]>();
            for (int e = 1; mesh?.elem2d != null && e <= mesh.elem2d.count; e++)
            {
                List<int> n = mesh.elem2d.GetNodes(e);
                double[] p0 = mesh.GetNodeCoordinate(n[0], true), p1 = mesh.GetNodeCoordinate(n[1], true), p2 = mesh.GetNodeCoordinate(n[2], true);
                double[] x = Functions.CreateVectorAB(p0, p1), w = Functions.CreateVectorAB(p0, p2);
                double[] z = { x[1] * w[2] - x[2] * w[1], x[2] * w[0] - x[0] * w[2], x[0] * w[1] - x[1] * w[0] };
                double lx = Functions.CalcLenghtOfVector(x), lz = Functions.CalcLenghtOfVector(z);
                if (lx < 1e-15 || lz < 1e-15) { r[e] = (double[])Unit.Clone(); continue; }
                x = Functions.MultiplyVector(1 / lx, x);
                z = Functions.MultiplyVector(1 / lz, z);
                double[] y = { z[1] * x[2] - z[2] * x[1], z[2] * x[0] - z[0] * x[2], z[0] * x[1] - z[1] * x[0] };
                r[e] = new[] { x[0], x[1], x[2], y[0], y[1], y[2], z[0], z[1], z[2] };
            }
            return r;
        }

        /// <summary>The matrices with the section changes of the analysis' line elements applied (their eccentric axes).</summary>
        public static FileTR CreateSectionChange(FileTR source, FilPXDS pxds, model_type model, VelkaData VD)
        {
            FileTR tr = new FileTR
            {
                elem_trn = new Dictionary<int, double[]>(source.elem_trn),
                integrated_nodes = source.integrated_nodes,
            };
            foreach (var e in source.elem_1d) tr.elem_1d[e.Key] = e.Value;
            foreach (var e in source.elem_3d) tr.elem_3d[e.Key] = e.Value;
            foreach (var sc in pxds.element_1D.section_change_type_id)
            {
                if (!pxds.element_1D.element_1D_section_change.TryGetValue(sc.Value, out var change) || !tr.elem_1d.TryGetValue(sc.Key, out var e)) continue;
                double[] s = { 0, change.Item1.Item1, change.Item1.Item2 }, en = { 0, change.Item2.Item1, change.Item2.Item2 };
                tr.elem_1d[sc.Key] = (e.tr, Functions.MatrixTransXVector(e.tr, s), Functions.MatrixTransXVector(e.tr, en));
                tr.modified_1d = true;
            }
            return tr;
        }
        #endregion

        #region files
        private static void Write1d(BinaryWriter bw, FileTR tr)
        {
            bw.Write(tr.elem_1d.Count);
            foreach (var e in tr.elem_1d.OrderBy(x => x.Key))
            {
                bw.Write(e.Key);
                Functions.Write(bw, e.Value.tr);
                Functions.Write(bw, e.Value.eccStart);
                Functions.Write(bw, e.Value.eccEnd);
            }
        }

        private static void WriteMatrices(BinaryWriter bw, Dictionary<int, double[]> m)
        {
            bw.Write(m.Count);
            foreach (var e in m.OrderBy(x => x.Key))
            {
                bw.Write(e.Key);
                Functions.Write(bw, e.Value);
            }
        }

        private static byte[] Bytes(Action<BinaryWriter> write)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                write(bw);
                bw.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>Adds the BTRI, ETRI and VTRI files of the matrices to the task's files.</summary>
        public static bool TryWrite(FileTR tr, model_type model, MinorTask.TaskInfo taskInfo, FilesMy files)
        {
            files.AddFile(new FilesMy.File(taskInfo.name + FileEnum.BTRI, Bytes(bw => Write1d(bw, tr))));
            files.AddFile(new FilesMy.File(taskInfo.name + FileEnum.ETRI, Bytes(bw => WriteMatrices(bw, tr.elem_trn))));
            files.AddFile(new FilesMy.File(taskInfo.name + FileEnum.VTRI, Bytes(bw => WriteMatrices(bw, tr.elem_3d))));
            return true;
        }

        /// <summary>The line element matrices with the analysis' section changes (BTRS file).</summary>
        public static bool TryWriteSectionChange(FileTR tr, model_type model, MinorTask.TaskInfo taskInfo, FilesMy files)
        {
            files.AddFile(new FilesMy.File(taskInfo.name + ".BTRS", Bytes(bw => Write1d(bw, tr))));
            return true;
        }

        /// <summary>The line element matrices with changed eccentricities as the analysis' own BTRI file.</summary>
        public static bool TryWriteBtriExc(FilPXDS pxds, FileTR tr, model_type model, MinorTask.TaskInfo taskInfo, FilesMy files, string fileBTRI)
        {
            files.AddFile(new FilesMy.File(fileBTRI, Bytes(bw => Write1d(bw, tr))));
            return true;
        }

        /// <summary>Reads the matrices of the task's working folder (files with the analysis suffix) and its INTN.</summary>
        public static FileTR Read(VelkaData VD, MinorTask.TaskInfo taskInfo, string suffix)
        {
            FileTR tr = new FileTR();
            string b = Path.Combine(taskInfo.WorkingFolder, taskInfo.name);
            string btri = b + FileEnum.BTRI + suffix, etri = b + FileEnum.ETRI + suffix, vtri = b + FileEnum.VTRI + suffix;
            if (!File.Exists(btri)) btri = b + FileEnum.BTRI;
            if (!File.Exists(etri)) etri = b + FileEnum.ETRI;
            if (!File.Exists(vtri)) vtri = b + FileEnum.VTRI;
            if (File.Exists(btri))
                using (BinaryReader br = new BinaryReader(File.OpenRead(btri)))
                {
                    int n = br.ReadInt32();
                    for (int i = 0; i < n; i++)
                    {
                        int id = br.ReadInt32();
                        double[] t = new double[9], s = new double[3], e = new double[3];
                        Functions.Read(br, t); Functions.Read(br, s); Functions.Read(br, e);
                        tr.elem_1d[id] = (t, s, e);
                    }
                }
            tr.elem_trn = ReadMatrices(etri);
            tr.elem_3d = ReadMatrices(vtri);
            tr.integrated_nodes = INTN.Read(b + ".INTN");
            return tr;
        }

        private static Dictionary<int, double[]> ReadMatrices(string path)
        {
            Dictionary<int, double[]> r = new Dictionary<int, double[]>();
            if (!File.Exists(path)) return r;
            using (BinaryReader br = new BinaryReader(File.OpenRead(path)))
            {
                int n = br.ReadInt32();
                for (int i = 0; i < n; i++)
                {
                    int id = br.ReadInt32();
                    double[] t = new double[9];
                    Functions.Read(br, t);
                    r[id] = t;
                }
            }
            return r;
        }
        #endregion

        /// <summary>
        /// Hanging nodes of an independent mesh (INTN file of the mesh generator): the nodes that
        /// hang on line, surface or solid elements (element and its node), their eccentricities,
        /// their weights over the master nodes, and whether the spherical approximation region
        /// is used. A text file: a line "SPH 0|1", then lines "N dim node elem elemNode",
        /// "E node x y z" (eccentricity) and "W node master weight".
        /// </summary>
        public class INTN
        {
            public Dictionary<int, (int elemId, int elemNode)> nodesTo1D { get; private set; } = new Dictionary<int, (int, int)>();
            public Dictionary<int, (int elemId, int elemNode)> nodesTo2D { get; private set; } = new Dictionary<int, (int, int)>();
            public Dictionary<int, (int elemId, int elemNode)> nodesTo3D { get; private set; } = new Dictionary<int, (int, int)>();
            public Dictionary<int, (double x, double y, double z)> exc { get; private set; } = new Dictionary<int, (double x, double y, double z)>();
            public Dictionary<int, List<Tuple<int, double>>> vahove_fce { get; private set; } = new Dictionary<int, List<Tuple<int, double>>>();
            public bool sphregion { get; private set; }

            public bool IsEmpty() => nodesTo1D.Count == 0 && nodesTo2D.Count == 0 && nodesTo3D.Count == 0;

            public static INTN Read(string path)
            {
                if (!File.Exists(path)) return null;
                INTN r = new INTN();
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length == 0) continue;
                    switch (p[0])
                    {
                        case "SPH": r.sphregion = p.Length > 1 && p[1] == "1"; break;
                        case "N":
                            var d = p[1] == "1" ? r.nodesTo1D : p[1] == "2" ? r.nodesTo2D : r.nodesTo3D;
                            d[int.Parse(p[2])] = (int.Parse(p[3]), int.Parse(p[4]));
                            break;
                        case "E": r.exc[int.Parse(p[1])] = (double.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture), double.Parse(p[3], System.Globalization.CultureInfo.InvariantCulture), double.Parse(p[4], System.Globalization.CultureInfo.InvariantCulture)); break;
                        case "W":
                            int node = int.Parse(p[1]);
                            if (!r.vahove_fce.TryGetValue(node, out var list)) r.vahove_fce[node] = list = new List<Tuple<int, double>>();
                            list.Add(Tuple.Create(int.Parse(p[2]), double.Parse(p[3], System.Globalization.CultureInfo.InvariantCulture)));
                            break;
                    }
                }
                return r;
            }

            /// <summary>
            /// Nodes of members that lie inside surface elements without being their nodes hang on
            /// those elements: they are added to the mesh's INTN file (in the model's working
            /// folder) as hanging on the surface element that holds them.
            /// </summary>
            public static void CreateINTNMembers(VelkaData VD)
            {
                Mesh mesh = VD?.mesh;
                if (mesh?.mto == null || mesh.elem2d == null || mesh.elem2d.count == 0 || mesh.elem1d == null) return;
                FileTR tr = new FileTR { elem_trn = CreateETRI(VD.surfaces, mesh, VD.globalStructureSettings.model) };
                HashSet<int> surfaceNodes = new HashSet<int>();
                for (int e = 1; e <= mesh.elem2d.count; e++) surfaceNodes.UnionWith(mesh.elem2d.GetNodes(e));
                List<string> lines = new List<string>();
                foreach (var m in mesh.mto.macro1d.Values)
                    foreach (int node in mesh.GetMacro1dNodes(m.macro))
                    {
                        if (surfaceNodes.Contains(node)) continue;
                        foreach (int macro2d in mesh.mto.macro2d.Keys)
                        {
                            int elem = mesh.FindElemForNodeInMacro2D(tr, node, macro2d, out bool self, true, false);
                            if (elem > 0 && !self) { lines.Add("N 2 " + node + " " + elem + " 0"); break; }
                        }
                    }
                if (lines.Count > 0)
                    File.WriteAllLines(Path.Combine(VD.workingFolder, VD.name + ".INTN"), new[] { "SPH 0" }.Concat(lines));
            }
        }
    }

    /// <summary>Extensions of the solver's input files (with their dot).</summary>
    public static class FileEnum
    {
        public const string PRO = ".PRO";
        public const string PROL = ".PROL";
        public const string PXDS = ".PXDS";
        public const string PKON = ".PKON";
        public const string SUPX = ".SUPX";
        public const string LX = ".LX";
        public const string LXNF = ".LXNF";
        public const string BTRI = ".BTRI";
        public const string ETRI = ".ETRI";
        public const string VTRI = ".VTRI";
        public const string CPO = ".CPO";
        public const string CSB = ".CSB";
        public const string PNL_INB = ".PNL_INB";
        public const string PNL_MATX = ".PNL_MATX";
    }

    /// <summary>Sizes in bytes of the values and records in the solver's binary files.</summary>
    public static class Const
    {
        /// <summary>Components of a point in a plane model and in space.</summary>
        public const int PLANE_2D = 2;
        public const int PLANE_3D = 3;

        public static class Si
        {
            public const int b = sizeof(byte);
            public const int i32 = sizeof(int);
            public const int db = sizeof(double);
            public const int double_3 = 3 * db;
            // Subsoil records of surface elements: NONSUBS, NCSS, Soilin_mod, three reserve bytes
            // and a reserve int (16 bytes), then the doubles of the model type.
            public const int plate_subsoil = 16 + 8 * db;
            public const int grillage_and_shell_subsoil = 16 + 12 * db;
            public const int membrane_subsoil = 16 + 10 * db;
            // Eccentricity records of surface elements: four corners of two or three doubles.
            public const int plate_bar_eccentricity = 4 * PLANE_2D * db;
            public const int shell_membrane_eccentricity = 4 * PLANE_3D * db;
        }
    }
}
