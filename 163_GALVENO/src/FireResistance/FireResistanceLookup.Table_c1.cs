/*
 * Holds a fixed 36-by-4 table of point lists and returns the one cell chosen by a resistance type,
 * concrete strength and partial factor. GetResistanceCurve3 fills every cell through CreatePoints,
 * which turns a flat run of numbers into consecutive (first, second) pairs. It then asks
 * GetResistanceIndices for a row and column and returns that cell. No state is kept between calls,
 * because the table is a local array built anew each time, so callers need not call anything in
 * any order.
 */
using System;
using System.Collections.Generic;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

#pragma warning disable 1591

namespace FireResistance
{
	internal static partial class FireResistanceLookup
	{
		/// <summary>
		/// Builds all 144 cells before picking one, so the work is the same for any input. The list
		/// returned is that cell's own instance from a table made only for this call, so a caller
		/// may change it without affecting later results. A cell holds zero, one or two pairs, and
		/// callers must be ready for an empty list.
		/// </summary>
		public static IList<Tuple<double,double>> GetResistanceCurve3(FrResistanceType suriceType, int fck, double gammaC)
		{
			// Every cell of the array is assigned below, so no cell that passes the bounds check
			// is ever null.
			List<Tuple<double, double>>[,] table = new List<Tuple<double, double>>[36, 4];

			// A single pair of arguments gives a one-element list, here [(150, 25)].
			table[0, 0] = CreatePoints(150, 25);
			table[0, 1] = CreatePoints(150, 25);
			table[0, 2] = CreatePoints(150, 25);
			table[0, 3] = CreatePoints(150, 25);

			table[1, 0] = CreatePoints(150, 25);
			table[1, 1] = CreatePoints(150, 25);
			table[1, 2] = CreatePoints(150, 25);
			table[1, 3] = CreatePoints(150, 25);

			table[2, 0] = CreatePoints(150, 25);
			table[2, 1] = CreatePoints(150, 25);
			table[2, 2] = CreatePoints(150, 25);
			table[2, 3] = CreatePoints(200, 25);

			table[3, 0] = CreatePoints(150, 25);
			table[3, 1] = CreatePoints(150, 25);
			table[3, 2] = CreatePoints(200, 25);
			table[3, 3] = CreatePoints(250, 25);

			table[4, 0] = CreatePoints(150, 25);
			table[4, 1] = CreatePoints(150, 25);
			table[4, 2] = CreatePoints(250, 25);
			table[4, 3] = CreatePoints(300, 25);

			table[5, 0] = CreatePoints(150, 25);
			table[5, 1] = CreatePoints(200, 25);
			// Four values give two pairs, (250, 30) then (300, 25), in the order written.
			table[5, 2] = CreatePoints(250, 30, 300, 25);
			table[5, 3] = CreatePoints(350, 25);

			table[6, 0] = CreatePoints(150, 25);
			table[6, 1] = CreatePoints(150, 25);
			table[6, 2] = CreatePoints(200, 25);
			table[6, 3] = CreatePoints(200, 30, 250, 25);

			table[7, 0] = CreatePoints(150, 25);
			table[7, 1] = CreatePoints(150, 25);
			table[7, 2] = CreatePoints(200, 25);
			table[7, 3] = CreatePoints(250, 25);

			table[8, 0] = CreatePoints(150, 25);
			table[8, 1] = CreatePoints(200, 25);
			table[8, 2] = CreatePoints(250, 25);
			table[8, 3] = CreatePoints(300, 25);

			table[9, 0] = CreatePoints(150, 25);
			table[9, 1] = CreatePoints(200, 40, 250, 25);
			table[9, 2] = CreatePoints(250, 40, 300, 25);
			table[9, 3] = CreatePoints(350, 30, 400, 25);

			table[10, 0] = CreatePoints(200, 25);
			table[10, 1] = CreatePoints(250, 30, 300, 25);
			table[10, 2] = CreatePoints(300, 40, 350, 25);
			table[10, 3] = CreatePoints(450, 35, 550, 25);

			table[11, 0] = CreatePoints(200, 30, 250, 25);
			table[11, 1] = CreatePoints(250, 40, 300, 25);
			table[11, 2] = CreatePoints(400, 30, 450, 25);
			table[11, 3] = CreatePoints(550, 60, 600, 35);

			table[12, 0] = CreatePoints(150, 25);
			table[12, 1] = CreatePoints(200, 25);
			table[12, 2] = CreatePoints(200, 50, 250, 25);
			table[12, 3] = CreatePoints(250, 30, 300, 25);

			table[13, 0] = CreatePoints(150, 35, 200, 25);
			table[13, 1] = CreatePoints(200, 30, 250, 25);
			table[13, 2] = CreatePoints(250, 25);
			table[13, 3] = CreatePoints(300, 25);

			table[14, 0] = CreatePoints(200, 25);
			table[14, 1] = CreatePoints(250, 25);
			table[14, 2] = CreatePoints(300, 25);
			table[14, 3] = CreatePoints(350, 50, 400, 25);

			table[15, 0] = CreatePoints(200, 35, 250, 25);
			table[15, 1] = CreatePoints(250, 40, 300, 25);
			table[15, 2] = CreatePoints(350, 35, 400, 25);
			table[15, 3] = CreatePoints(450, 50, 550, 25);

			table[16, 0] = CreatePoints(250, 25);
			table[16, 1] = CreatePoints(300, 35, 350, 25);
			table[16, 2] = CreatePoints(400, 45, 550, 25);
			// This is a single pair whose second value is not 25. Cells [21,3], [23,2], [28,2],
			// [33,2] and [35,1] are built the same way.
			table[16, 3] = CreatePoints(600, 40);

			table[17, 0] = CreatePoints(250, 30, 300, 25);
			table[17, 1] = CreatePoints(350, 35, 400, 25);
			table[17, 2] = CreatePoints(550, 40, 600, 25);
			// With no arguments, CreatePoints returns an empty list rather than null, so this cell
			// yields a valid curve with no points.
			table[17, 3] = CreatePoints();

			table[18, 0] = CreatePoints(200, 25);
			table[18, 1] = CreatePoints(250, 25);
			table[18, 2] = CreatePoints(250, 25);
			table[18, 3] = CreatePoints(300, 45, 350, 25);

			table[19, 0] = CreatePoints(250, 25);
			table[19, 1] = CreatePoints(250, 25);
			table[19, 2] = CreatePoints(300, 25);
			table[19, 3] = CreatePoints(400, 25);

			table[20, 0] = CreatePoints(250, 25);
			table[20, 1] = CreatePoints(300, 25);
			table[20, 2] = CreatePoints(350, 50, 400, 25);
			table[20, 3] = CreatePoints(450, 50, 500, 25);

			table[21, 0] = CreatePoints(250, 25);
			table[21, 1] = CreatePoints(350, 25);
			table[21, 2] = CreatePoints(450, 40, 500, 25);
			table[21, 3] = CreatePoints(550, 50);

			table[22, 0] = CreatePoints(250, 50, 300, 25);
			table[22, 1] = CreatePoints(400, 25);
			table[22, 2] = CreatePoints(500, 60, 550, 25);
			table[22, 3] = CreatePoints();

			table[23, 0] = CreatePoints(300, 25);
			table[23, 1] = CreatePoints(450, 40, 500, 25);
			table[23, 2] = CreatePoints(600, 45);
			table[23, 3] = CreatePoints();

			table[24, 0] = CreatePoints(250, 25);
			table[24, 1] = CreatePoints(250, 25);
			table[24, 2] = CreatePoints(350, 25);
			table[24, 3] = CreatePoints(400, 50, 450, 25);

			table[25, 0] = CreatePoints(250, 25);
			table[25, 1] = CreatePoints(300, 30, 350, 25);
			table[25, 2] = CreatePoints(400, 25);
			table[25, 3] = CreatePoints(450, 50, 500, 25);

			table[26, 0] = CreatePoints(250, 50, 300, 25);
			table[26, 1] = CreatePoints(350, 50, 400, 25);
			table[26, 2] = CreatePoints(450, 40, 500, 25);
			table[26, 3] = CreatePoints(550, 60, 600, 35);

			table[27, 0] = CreatePoints(300, 40, 350, 25);
			table[27, 1] = CreatePoints(450, 25);
			table[27, 2] = CreatePoints(550, 40, 600, 25);
			table[27, 3] = CreatePoints();

			table[28, 0] = CreatePoints(350, 30, 400, 25);
			table[28, 1] = CreatePoints(500, 25);
			table[28, 2] = CreatePoints(600, 80);
			table[28, 3] = CreatePoints();

			table[29, 0] = CreatePoints(400, 30, 450, 25);
			table[29, 1] = CreatePoints(550, 45, 600, 25);
			table[29, 2] = CreatePoints();
			table[29, 3] = CreatePoints();

			table[30, 0] = CreatePoints(250, 25);
			table[30, 1] = CreatePoints(350, 25);
			table[30, 2] = CreatePoints(450, 25);
			table[30, 3] = CreatePoints(500, 40, 550, 25);

			table[31, 0] = CreatePoints(300, 25);
			table[31, 1] = CreatePoints(400, 25);
			table[31, 2] = CreatePoints(500, 25);
			table[31, 3] = CreatePoints(600, 25);

			table[32, 0] = CreatePoints(350, 25);
			table[32, 1] = CreatePoints(450, 25);
			table[32, 2] = CreatePoints(550, 50, 600, 25);
			table[32, 3] = CreatePoints();

			table[33, 0] = CreatePoints(400, 25);
			table[33, 1] = CreatePoints(500, 60, 550, 25);
			table[33, 2] = CreatePoints(600, 80);
			table[33, 3] = CreatePoints();

			table[34, 0] = CreatePoints(450, 25);
			table[34, 1] = CreatePoints(600, 25);
			table[34, 2] = CreatePoints();
			table[34, 3] = CreatePoints();

			table[35, 0] = CreatePoints(500, 25);
			table[35, 1] = CreatePoints(600, 80);
			table[35, 2] = CreatePoints();
			table[35, 3] = CreatePoints();

			// Row and column come only from GetResistanceIndices. A row outside 0..35 or a column
			// outside 0..3 makes the array access below throw IndexOutOfRangeException.
			Tuple<int, int> indices = GetResistanceIndices(suriceType, fck, gammaC);
			return table[indices.Item1, indices.Item2];
		}

		/// <summary>
		/// Pairs values[0] with values[1], values[2] with values[3], and so on. For example, (200,
		/// 30, 250, 25) gives [(200, 30), (250, 25)].
		/// </summary>
		private static List<Tuple<double, double>> CreatePoints(params double[] values)
		{
			List<Tuple<double, double>> items = new List<Tuple<double, double>>();
			// The i + 1 < Length test stops before a lone trailing value. An odd count therefore
			// drops its last number without error, and an empty array gives an empty list.
			for (int i = 0; i + 1 < values.Length; i += 2)
			{
				items.Add(new Tuple<double, double>(values[i], values[i + 1]));
			}
			return items;
		}
	}
}
