using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SolverMc {
	public static partial class Results {
		/// <summary>
		/// Reads an RXC file (list of the results a complete linear analysis consists of): one item
		/// a line, six whole numbers separated by spaces or tabs (analysis id, FEM base type, whether
		/// the item has its own result file, and three further numbers of the solver). Empty lines
		/// and lines starting with '#' are skipped. A missing file gives an empty list.
		/// </summary>
		public static void LoadRxcFile(string path, out List<(int, int, int, int, int, int)> items) {
			items = new List<(int, int, int, int, int, int)>();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string l = line.Trim();
				if (l.Length == 0 || l.StartsWith("#")) continue;
				int[] v = l.Split(new[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToArray();
				if (v.Length < 6) throw new FormatException("RXC line needs six numbers: " + line);
				items.Add((v[0], v[1], v[2], v[3], v[4], v[5]));
			}
		}
	
		/// <summary>
		/// Internal forces of line elements from a solver result file (SolverResultFile): for each
		/// element asked for, its forces (N, Vy, Vz, Mx, My, Mz) at the start and at the end. The
		/// files are read in order and the first that holds every element wanted gives the values;
		/// false when none does.
		/// </summary>
		public static bool TryLoadResults1DINTERNAL_FORCE_1D(List<string> paths, List<int> elements, out List<(float[], float[])> forces) {
			forces = null;
			foreach (string path in paths) {
				if (!SolverResultFile.TryRead(path, out SolverResultFile r)) continue;
				List<(float[], float[])> list = new List<(float[], float[])>(elements.Count);
				bool all = true;
				foreach (int e in elements) {
					if (!r.elements1d.TryGetValue(e, out var f)) { all = false; break; }
					list.Add(((float[])f.start.Clone(), (float[])f.end.Clone()));
				}
				if (!all) continue;
				forces = list;
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A result file of the solver (the analysis' result file, e.g. name.RO001): the
	/// deformations of the nodes and the internal forces of the line elements.
	/// Layout (little-endian): "SMRES1"; the result kind (int, the FEM base type) and the
	/// analysis id (int); the number of nodes, then per node its id (int) and ux, uy, uz, φx,
	/// φy, φz (double); the number of line elements, then per element its id (int) and N, Vy, Vz,
	/// Mx, My, Mz at its start and at its end (float).
	/// </summary>
	public class SolverResultFile {
		public const string Magic = "SMRES1";
		public int femBaseType;
		public int analysisId;
		public SortedDictionary<int, double[]> nodes = new SortedDictionary<int, double[]>();
		public SortedDictionary<int, (float[] start, float[] end)> elements1d = new SortedDictionary<int, (float[] start, float[] end)>();

		public static bool TryRead(string path, out SolverResultFile result) {
			result = null;
			if (!File.Exists(path)) return false;
			using (BinaryReader br = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
				if (br.BaseStream.Length < Magic.Length || new string(br.ReadChars(Magic.Length)) != Magic) return false;
				SolverResultFile r = new SolverResultFile { femBaseType = br.ReadInt32(), analysisId = br.ReadInt32() };
				int n = br.ReadInt32();
				for (int i = 0; i < n; i++) {
					int id = br.ReadInt32();
					double[] u = new double[6];
					for (int k = 0; k < 6; k++) u[k] = br.ReadDouble();
					r.nodes[id] = u;
				}
				int m = br.ReadInt32();
				for (int i = 0; i < m; i++) {
					int id = br.ReadInt32();
					float[] a = new float[6], b = new float[6];
					for (int k = 0; k < 6; k++) a[k] = br.ReadSingle();
					for (int k = 0; k < 6; k++) b[k] = br.ReadSingle();
					r.elements1d[id] = (a, b);
				}
				result = r;
			}
			return true;
		}

		public void Write(string path) {
			using (BinaryWriter bw = new BinaryWriter(File.Create(path))) {
				bw.Write(Magic.ToCharArray());
				bw.Write(femBaseType);
				bw.Write(analysisId);
				bw.Write(nodes.Count);
				foreach (var n in nodes) {
					bw.Write(n.Key);
					foreach (double d in n.Value) bw.Write(d);
				}
				bw.Write(elements1d.Count);
				foreach (var e in elements1d) {
					bw.Write(e.Key);
					foreach (float f in e.Value.start) bw.Write(f);
					foreach (float f in e.Value.end) bw.Write(f);
				}
			}
		}
	}
}
