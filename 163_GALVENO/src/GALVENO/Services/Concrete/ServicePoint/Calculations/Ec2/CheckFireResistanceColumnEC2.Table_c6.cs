/*
 * Returns a small list of number pairs from a fixed table of 36 rows by 4 columns, chosen by a
 * fire resistance type, an integer lambda and a double n. The table is built as a local array of
 * lists on every call. GetIndexes maps the three arguments to a row and a column, and the list
 * stored in that cell is returned as it is. A cell holds zero, one or two pairs, and an empty cell
 * comes back as an empty list rather than null. No state is kept between calls, so calls can
 * happen in any order and any number of times.
 */
using System;
using System.Collections.Generic;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	static partial class CheckFireResistanceColumnEC2
	{
		/// <summary>
		/// The arguments are passed straight to GetIndexes and are used nowhere else, so any
		/// validation or rounding of lambda and n happens there. The returned list is one of the
		/// lists created during this call, so a caller can add, remove or sort its pairs without
		/// changing what later calls return. The tuples themselves are immutable. Callers must
		/// handle a count of zero, one or two: a cell with two pairs gives the caller two
		/// alternative combinations to choose from.
		/// </summary>
		public static IList<Tuple<double, double>> Table_c6(FrResistanceType resistanceType, int lambda, double n)
		{
			// The first dimension holds 36 rows, numbered 0 to 35 in the order of the brace blocks
			// below, and the second holds 4 columns in the order the lists appear inside each
			// block. Every Item1 is a multiple of 50 from 150 to 600, and every Item2 is a
			// multiple of 5 from 25 to 80. In every cell with two pairs, Item1 rises and Item2
			// falls from the first pair to the second. For example, row 1, column 1 holds (150,
			// 30) and then (200, 25). Column 0 is filled in every row. Column 3 is filled only in
			// rows 0, 1, 2, 6, 7 and 12. Rows 28, 29 and 32 to 35 have entries only in column 0.
			// When editing, keep every row at exactly four lists. The compiler rejects a block
			// with a different count, but a list placed in the wrong position within a block
			// silently shifts every later column in that row.
			var table_c6_fire = new List<Tuple<double, double>>[,]
			{
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 35), new Tuple<double, double>(300, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 40), new Tuple<double, double>(550, 25)}
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 30), new Tuple<double, double>(200, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(300, 35), new Tuple<double, double>(450, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 30)}
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 30), new Tuple<double, double>(250, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(400, 40), new Tuple<double, double>(500, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 40)}
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 35), new Tuple<double, double>(300, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(450, 50), new Tuple<double, double>(550, 25)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 40), new Tuple<double, double>(400, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 40), new Tuple<double, double>(600, 30)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(300, 40), new Tuple<double, double>(500, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 40)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 30), new Tuple<double, double>(200, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 40), new Tuple<double, double>(450, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(450, 50), new Tuple<double, double>(550, 30)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 40)}
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(150, 35), new Tuple<double, double>(250, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 40), new Tuple<double, double>(500, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 40), new Tuple<double, double>(550, 35)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 60)}
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 35), new Tuple<double, double>(300, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(300, 45), new Tuple<double, double>(550, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 55), new Tuple<double, double>(550, 40)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 40), new Tuple<double, double>(500, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(400, 40), new Tuple<double, double>(600, 30)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 45)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 40), new Tuple<double, double>(550, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 40), new Tuple<double, double>(550, 35)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 60)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 40), new Tuple<double, double>(600, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 45), new Tuple<double, double>(600, 35)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 40), new Tuple<double, double>(450, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(300, 50), new Tuple<double, double>(500, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 55), new Tuple<double, double>(600, 40)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 80)}
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(200, 50), new Tuple<double, double>(500, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(350, 50), new Tuple<double, double>(550, 35)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 50)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 45), new Tuple<double, double>(550, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 45), new Tuple<double, double>(550, 40)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 60)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 50), new Tuple<double, double>(550, 30)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 50), new Tuple<double, double>(550, 45)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 80)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(300, 50), new Tuple<double, double>(550, 35)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 45)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(350, 50), new Tuple<double, double>(600, 35)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 50)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(250, 50), new Tuple<double, double>(550, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 50), new Tuple<double, double>(550, 40)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(300, 50), new Tuple<double, double>(600, 25)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 55), new Tuple<double, double>(550, 45)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 55)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(400, 50), new Tuple<double, double>(550, 35)},
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 60), new Tuple<double, double>(600, 45)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 80)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(450, 50), new Tuple<double, double>(600, 40)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 50), new Tuple<double, double>(550, 45)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 55)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 45)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 70)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 45), new Tuple<double, double>(550, 30)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 55)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 75)},
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 50), new Tuple<double, double>(600, 40)},
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(500, 60), new Tuple<double, double>(550, 50)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 70)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 55)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 75)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 60)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 45)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 70)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 55)},
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 75)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 65)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 70)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 75)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				},
				{
					new List<Tuple<double, double>> {new Tuple<double, double>(600, 80)},
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>(),
					new List<Tuple<double, double>>()
				}
			};


			// Item1 of the tuple selects the row, which is the outer array dimension, and Item2
			// selects the column, which is the inner dimension. Swapping them would still compile
			// for small values but would read a different cell. As a trace, indexes of (6, 2)
			// select the seventh block and its third list. That list is (450, 50) followed by
			// (550, 30).
			var indexes = GetIndexes(resistanceType, lambda, n);

			// Access to a rectangular array is bounds-checked. An Item1 outside 0 to 35, or an
			// Item2 outside 0 to 3, throws IndexOutOfRangeException from this line instead of
			// returning an empty list. An in-range index that lands on an unfilled cell returns a
			// list with Count equal to zero. For example, (3, 3) returns an empty list, while (7,
			// 3) returns the single pair (600, 60). Callers should test Count before reading the
			// first element. Calling First on an empty cell would throw, and indexing element zero
			// of an empty list throws ArgumentOutOfRangeException.
			return table_c6_fire[indexes.Item1, indexes.Item2];
		}
	}
}
