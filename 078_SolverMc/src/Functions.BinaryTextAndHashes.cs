using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SolverMc {
	public static partial class Functions {
		/// <summary>Writes the value as a double; a missing value is written as NaN.</summary>
		public static void WriteDoubleNaN(BinaryWriter bw, double? value) => bw.Write(value ?? double.NaN);

		/// <summary>The item-wise sum; a null array counts as zeros (the result has the longer length).</summary>
		public static double[] SumTwoArrays(double[] a, double[] b) {
			if (a == null) return b == null ? null : (double[])b.Clone();
			if (b == null) return (double[])a.Clone();
			double[] r = new double[Math.Max(a.Length, b.Length)];
			for (int i = 0; i < r.Length; i++)
				r[i] = (i < a.Length ? a[i] : 0) + (i < b.Length ? b[i] : 0);
			return r;
		}

		/// <summary>Writes the text as ASCII bytes, without a length prefix (fixed-width fields).</summary>
		public static void WriteAscii(BinaryWriter bw, string text) => bw.Write(Encoding.ASCII.GetBytes(text ?? string.Empty));

		/// <summary>Writes each value as a 4-byte float.</summary>
		public static void WriteAsFloat(BinaryWriter bw, IEnumerable<double> values) {
			foreach (double v in values) bw.Write((float)v);
		}

		/// <summary>The 4-byte floats of the buffer as doubles.</summary>
		public static double[] ConvertByteFloatToArrayDouble(byte[] data) {
			double[] r = new double[data.Length / 4];
			for (int i = 0; i < r.Length; i++) r[i] = BitConverter.ToSingle(data, i * 4);
			return r;
		}

		/// <summary>count 8-byte integers read from the buffer at the byte offset start.</summary>
		public static List<long> ConvertByteToLongList(byte[] data, int start, int count) {
			List<long> r = new List<long>(Math.Max(count, 0));
			for (int i = 0; i < count; i++) r.Add(BitConverter.ToInt64(data, start + 8 * i));
			return r;
		}

		/// <summary>Hash of the bytes: seed, then hash * factor + byte for each byte (unchecked).</summary>
		public static int GetHashes(byte[] data, int seed, int factor) {
			unchecked {
				int h = seed;
				if (data != null)
					foreach (byte b in data) h = h * factor + b;
				return h;
			}
		}

		/// <summary>The numbers joined by the separator ("1 2 3" with " ").</summary>
		public static string ConvertToString(IEnumerable<int> values, string separator) =>
			values == null ? string.Empty : string.Join(separator, values);

		/// <summary>
		/// The time-function formula with every whole-word use of the name (not a part of a
		/// longer identifier such as "tt" or "t1") replaced by the value in parentheses, e.g.
		/// "sin(t)*t2" with t = 0 gives "sin((0))*t2".
		/// </summary>
		public static string ReplaceWholeWordTimeFunction(string formula, string name, string value) {
			if (string.IsNullOrEmpty(formula) || string.IsNullOrEmpty(name)) return formula;
			return System.Text.RegularExpressions.Regex.Replace(formula,
				@"(?<![A-Za-z0-9_.])" + System.Text.RegularExpressions.Regex.Escape(name) + @"(?![A-Za-z0-9_])",
				"(" + value + ")");
		}

		/// <summary>
		/// Whether the two vectors are equal item by item within the tolerance (same length; two
		/// nulls are equal). The first is passed by reference as the callers keep it as the
		/// "last seen" vector.
		/// </summary>
		public static bool SequenceEqual(ref double[] a, double[] b, double tolerance) {
			if (a == null || b == null) return a == null && b == null;
			if (a.Length != b.Length) return false;
			for (int i = 0; i < a.Length; i++)
				if (Math.Abs(a[i] - b[i]) > tolerance && !(double.IsNaN(a[i]) && double.IsNaN(b[i]))) return false;
			return true;
		}

		/// <summary>Copies the file into each of the folders (created when missing).</summary>
		public static void CopyFiles(string file, bool overwrite, List<string> toFolders) {
			if (toFolders == null) return;
			foreach (string folder in toFolders) CopyFiles(file, overwrite, folder);
		}

		/// <summary>The value with the bit set (direction masks kept as sbyte).</summary>
		public static sbyte BitSet(sbyte value, int bit) => (sbyte)(value | (1 << bit));
	}
}
