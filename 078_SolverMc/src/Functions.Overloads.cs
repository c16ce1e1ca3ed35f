using System;
using System.IO;

namespace SolverMc {
	public static partial class Functions {
		/// <summary>Item-wise linear interpolation between two vectors (coef 0 gives start, 1 gives end).</summary>
		public static double[] LinearInterpolation(double[] start, double[] end, double coef) {
			if (start == null || end == null) return start ?? end;
			double[] r = new double[Math.Min(start.Length, end.Length)];
			for (int i = 0; i < r.Length; i++) r[i] = start[i] + (end[i] - start[i]) * coef;
			return r;
		}

		/// <summary>
		/// Whether the square matrix stored row by row in a flat array (n×n values) is positive
		/// definite (semi: positive semi-definite).
		/// </summary>
		public static bool IsPositiveDefinite(double[] flat, bool semi = false) {
			int n = (int)Math.Round(Math.Sqrt(flat.Length));
			if (n * n != flat.Length) throw new ArgumentException("The array does not hold a square matrix.");
			double[,] a = new double[n, n];
			for (int i = 0; i < n; i++)
				for (int j = 0; j < n; j++) a[i, j] = flat[i * n + j];
			return IsPositiveDefinite(a, semi);
		}

		/// <summary>
		/// Stiffness between two sections as in the overload without the flag; with linear set the
		/// bending stiffness is interpolated linearly instead.
		/// </summary>
		public static double InterpolationStiffness(double A1, double A2, double EI1, double EI2, double E1, double E2, double length, double x, bool linear) {
			if (linear) return LinearInterpolation(EI1, EI2, length == 0 ? 0 : x / length);
			return InterpolationStiffness(A1, A2, EI1, EI2, E1, E2, length, x);
		}

		/// <summary>A copy of the array.</summary>
		public static T[] CopyArray<T>(T[] a) => a == null ? null : (T[])a.Clone();

		/// <summary>The items from index from to index to, both included.</summary>
		public static T[] CopyArray<T>(T[] a, int from, int to) {
			T[] r = new T[to - from + 1];
			Array.Copy(a, from, r, 0, r.Length);
			return r;
		}

		public static void Read(BinaryReader br, long[] a) { for (int i = 0; i < a.Length; i++) a[i] = br.ReadInt64(); }

		/// <summary>count doubles read from the memory at the byte offset start.</summary>
		public static unsafe double[] ConvertByteToArrayDouble(byte* data, int count, int start) {
			double[] r = new double[count];
			for (int i = 0; i < count; i++) r[i] = *(double*)(data + start + 8 * i);
			return r;
		}

		public static unsafe int ConvertByteToInt(byte* data, int start) => *(int*)(data + start);

		public static unsafe double ConvertByteToDouble(byte* data, int start) => *(double*)(data + start);

		/// <summary>The vector turned about the axis by the angle; no angle leaves it as it is.</summary>
		public static double[] RodriguesRotateVector(double[] v, double[] axis, double? angle) =>
			angle.HasValue ? RodriguesRotateVector(v, axis, angle.Value) : v;

		/// <summary>Determinant of the 3×3 matrix with the three vectors as its rows.</summary>
		public static double Det3x3(double[] r1, double[] r2, double[] r3) =>
			r1[0] * (r2[1] * r3[2] - r2[2] * r3[1]) - r1[1] * (r2[0] * r3[2] - r2[2] * r3[0]) + r1[2] * (r2[0] * r3[1] - r2[1] * r3[0]);

		/// <summary>Item-wise interpolation between two float vectors, as doubles.</summary>
		public static double[] CalcLinearInterpolation(float[] a, float[] b, double coef) {
			double[] r = new double[Math.Min(a.Length, b.Length)];
			for (int i = 0; i < r.Length; i++) r[i] = a[i] + (b[i] - a[i]) * coef;
			return r;
		}
	}
}
