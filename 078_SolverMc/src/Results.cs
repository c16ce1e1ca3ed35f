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
	}
}
