using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Helpers of <see cref="SolverMc.Functions"/> called on their first argument (value.BitIsSet(5),
/// matrix.MatrixXVector(v) ...). Kept apart from Functions: "using static Functions" does not
/// make extension methods callable by their bare name.
/// </summary>
public static class FunctionsExtensions {
	public static bool BitIsSet(this int value, int bit) => SolverMc.Functions.BitIsSet(value, bit);

	public static int BitSet(this int value, int bit) => SolverMc.Functions.BitSet(value, bit);

	public static double[] MatrixXVector(this double[] matrix, double[] vector) => SolverMc.Functions.MatrixXVector(matrix, vector);

/// <summary>The absolute values of the items (a new array).</summary>
	public static double[] AbsArray(this double[] a) => a.Select(Math.Abs).ToArray();

/// <summary>A copy of the list with a copy of every array in it.</summary>
	public static List<double[]> DeepCloneList(this List<double[]> list) =>
		list?.Select(a => a == null ? null : (double[])a.Clone()).ToList();

	/// <summary>The items from index from to index to, both included.</summary>
	public static double[] CopyArray(this double[] a, int from, int to) => SolverMc.Functions.CopyArray(a, from, to);
}
