/*
 * Builds a fixed grid of 36 rows by 4 columns, each cell a short list of number pairs, and returns
 * the one cell picked by the two indices that GetResistanceIndices produces from the category, the
 * source and u_sleeve. The grid is a local variable filled from literals on every call, so nothing
 * is shared between calls. Each call hands back freshly allocated lists that the caller may change
 * without affecting later lookups. The only link to the rest of the partial class is that one
 * call: its Item1 picks the row and its Item2 the column, and the table requires no particular
 * order of calls.
 */
using GALVENO.ServiceTypes.Concrete.MemberData;
using System;
using System.Collections.Generic;


namespace FireResistance
{
	internal static partial class FireResistanceLookup
	{
        /// <summary>
        /// Returns the tabulated value pairs of the table cell selected by the category, the source and the dimension.
        /// </summary>
        /// <param name="category">The fire resistance category.</param>
        /// <param name="source">The table variant.</param>
        /// <param name="u_sleeve">The dimension used to select the row.</param>
        /// <returns></returns>
        public static IList<Tuple<double, double>> GetResistanceCurve2(GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType category, int source, double u_sleeve)
        {
            // The first dimension has rows 0 to 35 and the second has columns 0 to 3. All 144
            // cells are assigned below, so none is left null, but nine of them hold empty lists.
            // Every cell holds at most two pairs. Every first value is a multiple of 50 from 150
            // to 600, and every second value is a multiple of 5 from 25 to 80. Because the array
            // is rebuilt on each call, one lookup allocates all 144 lists even though only one is
            // returned.
            var dataArray = new List<Tuple<double, double>>[36, 4];

            // Rows 0 and 1 hold the single pair (150, 25) in all four columns. For these rows the
            // column picked by Item2 therefore makes no difference to the result.
            dataArray[0, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Column 1 of row 0 is identical to column 0. Each cell is still a separate List
            // instance, so changing one returned list never alters another cell.
            dataArray[0, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[0, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Column 3 of row 0 matches its neighbours. Columns first begin to differ in row 2.
            dataArray[0, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            //----

            dataArray[1, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 1 repeats row 0 cell for cell, so Item1 values of 0 and 1 give equal lists for
            // any column.
            dataArray[1, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[1, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[1, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            //----

            dataArray[2, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 2 keeps (150, 25) in columns 0 to 2. Only its last column differs.
            dataArray[2, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[2, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // This is the first cell with two pairs. In every two-pair cell of the table, the
            // first value rises and the second value falls from the first pair to the second. Here
            // they go from 150 to 200 and from 30 to 25. Code that walks a cell in list order can
            // rely on that direction throughout the grid.
            dataArray[2, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 30),
                new Tuple<double, double>(200, 25)
            };

            //----

            dataArray[3, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[3, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[3, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 3, column 3 raises both first values by 50 against the cell above, giving (200,
            // 30) then (250, 25). Columns 0 to 2 of row 3 still hold only (150, 25).
            dataArray[3, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 30),
                new Tuple<double, double>(250, 25)
            };

            //----

            dataArray[4, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[4, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 4 is the first row where column 2 holds two pairs. Column 3 of the same row
            // drops back to a single pair (250, 25), so a cell's pair count does not always grow
            // with the column index.
            dataArray[4, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 30),
                new Tuple<double, double>(200, 25)
            };

            dataArray[4, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 25)
            };

            //----

            dataArray[5, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[5, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[5, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 30),
                new Tuple<double, double>(250, 25)
            };

            // Row 5, column 3 shifts row 3's column-3 pairs up by 50 in the first value, to (250,
            // 30) and (300, 25).
            dataArray[5, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 30),
                new Tuple<double, double>(300, 25)
            };

            //----

            dataArray[6, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[6, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 6, column 2 returns to the single pair (150, 25), although rows 4 and 5 had two
            // pairs in that column. Values down a column therefore do not change steadily from row
            // to row.
            dataArray[6, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // In this cell the first value jumps by 100 between the pairs, from 200 to 300, and
            // the second value falls by 15, from 40 to 25. The step between pairs is not fixed at
            // 50.
            dataArray[6, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(300, 25)
            };

            //----

            dataArray[7, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[7, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[7, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 30),
                new Tuple<double, double>(250, 25)
            };

            // Row 7 repeats row 5's column 2 exactly. Its column 3 spans 250 to 350.
            dataArray[7, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 35),
                new Tuple<double, double>(350, 25)
            };

            //----

            dataArray[8, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 8 is the first row where column 1 holds two pairs. From here on, every column of
            // row 8 except column 0 has two pairs.
            dataArray[8, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 30),
                new Tuple<double, double>(200, 25)
            };

            dataArray[8, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(250, 25)
            };

            dataArray[8, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 40),
                new Tuple<double, double>(350, 25)
            };

            //----

            dataArray[9, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[9, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 40),
                new Tuple<double, double>(250, 25)
            };

            dataArray[9, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 35),
                new Tuple<double, double>(300, 25)
            };

            // Row 9, column 3 spans the widest first-value range so far, 300 to 600. Its second
            // value falls from 40 to 25.
            dataArray[9, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 40),
                new Tuple<double, double>(600, 25)
            };

            //----

            dataArray[10, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 10, column 1 starts at 200, the first column-1 cell whose first value is above
            // 150.
            dataArray[10, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 35),
                new Tuple<double, double>(250, 25)
            };

            dataArray[10, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 40),
                new Tuple<double, double>(400, 25)
            };

            // This is the first cell whose last pair does not end at 25. It runs from (350, 40) to
            // (450, 35), so callers cannot assume the final second value is always 25.
            dataArray[10, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 40),
                new Tuple<double, double>(450, 35)
            };

            //----

            dataArray[11, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 30),
                new Tuple<double, double>(200, 25)
            };

            // Row 11 is the first row with two pairs in all four columns. Column 0 now runs from
            // (150, 30) to (200, 25).
            dataArray[11, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(300, 25)
            };

            // The first values in this cell are 250 apart, from 300 to 550, while the second
            // values differ by only 5.
            dataArray[11, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 30),
                new Tuple<double, double>(550, 25)
            };

            // Both pairs here have second values of 40 or more, (350, 45) and (450, 40).
            dataArray[11, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 45),
                new Tuple<double, double>(450, 40)
            };

            //----

            dataArray[12, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            // Row 12, column 1 holds the single pair (200, 25). Row 11 had two pairs in that
            // column, which again shows that neither pair count nor values rise steadily down a
            // column.
            dataArray[12, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 25)
            };

            dataArray[12, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(250, 25)
            };

            // This cell covers almost the full first-value range, from 250 to 600. Its second
            // value drops from 45 to 25.
            dataArray[12, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 45),
                new Tuple<double, double>(600, 25)
            };

            //----

            dataArray[13, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 25)
            };

            dataArray[13, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 35),
                new Tuple<double, double>(250, 25)
            };

            dataArray[13, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 30),
                new Tuple<double, double>(350, 25)
            };

            // Row 13, column 3 ends at (600, 30), reaching the largest first value used anywhere
            // in the table.
            dataArray[13, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 45),
                new Tuple<double, double>(600, 30)
            };

            //----

            dataArray[14, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 35),
                new Tuple<double, double>(200, 25)
            };

            // Row 14 has two pairs in every column. Its column 0 starts at (150, 35).
            dataArray[14, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(250, 25)
            };

            dataArray[14, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 45),
                new Tuple<double, double>(400, 25)
            };

            dataArray[14, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 45),
                new Tuple<double, double>(600, 35)
            };

            //----

            dataArray[15, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 40),
                new Tuple<double, double>(250, 25)
            };

            // The first pair here, (250, 55), has the largest second value seen so far in column
            // 1. The second pair falls back to 25.
            dataArray[15, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 55),
                new Tuple<double, double>(300, 25)
            };

            dataArray[15, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 45),
                new Tuple<double, double>(550, 25)
            };

            // Row 15, column 3 goes from (400, 50) to (600, 40). Neither pair reaches 25.
            dataArray[15, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(400, 50),
                new Tuple<double, double>(600, 40)
            };

            //----

            dataArray[16, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 35),
                new Tuple<double, double>(250, 25)
            };

            // From row 16, column 0 no longer starts at 150. Its first value begins at 200 in this
            // row.
            dataArray[16, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 35),
                new Tuple<double, double>(350, 25)
            };

            dataArray[16, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 45),
                new Tuple<double, double>(600, 35)
            };

            // Both pairs in this cell lie in the narrow band 550 to 600, with second values 50 and
            // 45.
            dataArray[16, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 50),
                new Tuple<double, double>(600, 45)
            };

            //----

            dataArray[17, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(250, 25)
            };

            dataArray[17, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 40),
                new Tuple<double, double>(500, 25)
            };

            dataArray[17, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 50),
                new Tuple<double, double>(600, 40)
            };

            // Row 17, column 3 has second values 65 and 55, the highest in the grid up to this
            // row.
            dataArray[17, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 65),
                new Tuple<double, double>(600, 55)
            };

            //----

            dataArray[18, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(150, 40),
                new Tuple<double, double>(200, 25)
            };

            // Row 18 starts lower than row 17 in every column. Its column 0 goes back to a first
            // value of 150, so row order does not sort the cells by magnitude.
            dataArray[18, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 45),
                new Tuple<double, double>(250, 25)
            };

            dataArray[18, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 40),
                new Tuple<double, double>(400, 25)
            };

            // The two pairs in this cell are 200 apart in the first value, (400, 40) and (600,
            // 25).
            dataArray[18, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(400, 40),
                new Tuple<double, double>(600, 25)
            };

            //----

            dataArray[19, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 30),
                new Tuple<double, double>(250, 25)
            };

            // Row 19, column 1 holds the single pair (250, 25). Its neighbours on both sides have
            // two pairs.
            dataArray[19, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 25)
            };

            dataArray[19, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 45),
                new Tuple<double, double>(400, 25)
            };

            // Row 19, column 3 goes from (400, 50) to (600, 30).
            dataArray[19, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(400, 50),
                new Tuple<double, double>(600, 30)
            };

            //----

            dataArray[20, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 40),
                new Tuple<double, double>(250, 25)
            };

            dataArray[20, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 35),
                new Tuple<double, double>(300, 25)
            };

            dataArray[20, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 40),
                new Tuple<double, double>(550, 25)
            };

            // Row 20, column 3 stays within 550 to 600, like row 16, but with second values 45 and
            // 40.
            dataArray[20, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 45),
                new Tuple<double, double>(600, 40)
            };

            //----

            dataArray[21, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 45),
                new Tuple<double, double>(250, 25)
            };

            dataArray[21, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 45),
                new Tuple<double, double>(400, 25)
            };

            // Row 21, column 2 spans 400 to 600, with the second value falling from 50 to 25.
            dataArray[21, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(400, 50),
                new Tuple<double, double>(600, 25)
            };

            // This cell's first pair, (550, 60), sits 50 below the 600 upper bound.
            dataArray[21, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 60),
                new Tuple<double, double>(600, 50)
            };

            //----

            dataArray[22, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 25)
            };

            // Row 22, column 0 is a single pair (250, 25). Column 1 spans 350 to 450.
            dataArray[22, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 35),
                new Tuple<double, double>(450, 25)
            };

            dataArray[22, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 40),
                new Tuple<double, double>(600, 35)
            };

            // A single pair at the upper bound 600, with second value 70. Callers that interpolate
            // between two pairs must handle a cell with only one.
            dataArray[22, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(600, 70)
            };

            //----

            dataArray[23, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 35),
                new Tuple<double, double>(300, 25)
            };

            // Row 23, column 1 goes from (350, 40) to (550, 25).
            dataArray[23, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 40),
                new Tuple<double, double>(550, 25)
            };

            dataArray[23, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 50),
                new Tuple<double, double>(600, 45)
            };

            // This is the first empty cell. The caller receives a list with Count 0, not null.
            // Reading its first element, for example list[0], would throw
            // ArgumentOutOfRangeException, so code that expects a pair must check Count first.
            dataArray[23, 3] = new List<Tuple<double, double>>();

            //----

            dataArray[24, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(200, 50),
                new Tuple<double, double>(250, 25)
            };

            // Row 24, column 1 is a single pair (300, 25). Column 0 of the same row has two pairs,
            // starting at (200, 50).
            dataArray[24, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 25)
            };

            dataArray[24, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 45),
                new Tuple<double, double>(450, 25)
            };

            // Row 24, column 3 goes from (500, 50) to (600, 45). It is filled even though row 23,
            // column 3 is empty.
            dataArray[24, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(500, 50),
                new Tuple<double, double>(600, 45)
            };
            //----

            dataArray[25, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 25)
            };

            dataArray[25, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 45),
                new Tuple<double, double>(350, 25)
            };

            dataArray[25, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(450, 45),
                new Tuple<double, double>(550, 25)
            };

            // Row 25, column 3 has (550, 60) and (600, 55), the same band as row 17 with slightly
            // lower second values.
            dataArray[25, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 60),
                new Tuple<double, double>(600, 55)
            };

            //----

            dataArray[26, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 30),
                new Tuple<double, double>(300, 25)
            };

            dataArray[26, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 40),
                new Tuple<double, double>(450, 25)
            };

            dataArray[26, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(450, 50),
                new Tuple<double, double>(600, 40)
            };

            // Row 26, column 3 is again a lone pair at 600, with second value 70, matching row 22.
            dataArray[26, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(600, 70)
            };

            //----

            dataArray[27, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 40),
                new Tuple<double, double>(350, 25)
            };

            dataArray[27, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 50),
                new Tuple<double, double>(500, 25)
            };

            dataArray[27, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 55),
                new Tuple<double, double>(600, 50)
            };

            // The pair (600, 80) holds the largest second value anywhere in the grid.
            dataArray[27, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(600, 80)
            };

            //----

            dataArray[28, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(300, 45),
                new Tuple<double, double>(400, 25)
            };

            // Row 28, column 1 ends at (600, 35) rather than 25.
            dataArray[28, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(450, 45),
                new Tuple<double, double>(600, 35)
            };

            // Row 28, column 2 has (550, 70) and (600, 65), the highest second values in any
            // two-pair cell.
            dataArray[28, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 70),
                new Tuple<double, double>(600, 65)
            };

            // This is the second empty cell in column 3. After it, column 3 is empty in rows 29,
            // 32, 33, 34 and 35, while rows 30 and 31 still hold pairs there.
            dataArray[28, 3] = new List<Tuple<double, double>>();


            //----

            dataArray[29, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 40),
                new Tuple<double, double>(450, 25)
            };

            // Row 29, column 1 spans 550 to 600, with second values 50 and 40.
            dataArray[29, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 50),
                new Tuple<double, double>(600, 40)
            };

            // A lone pair at the 600 bound, with second value 75.
            dataArray[29, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(600, 75)
            };

            // Row 29, column 3 is empty, like row 28. An index pair pointing here yields Count 0.
            dataArray[29, 3] = new List<Tuple<double, double>>();

            //----

            dataArray[30, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 25)
            };

            // Row 30, column 0 is a single pair (250, 25), and column 1 spans only 350 to 400.
            dataArray[30, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 40),
                new Tuple<double, double>(400, 25)
            };

            dataArray[30, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(500, 40),
                new Tuple<double, double>(600, 25)
            };

            // Row 30, column 3 is filled, (550, 70) then (600, 60), between the empty cells in
            // rows 29 and 32.
            dataArray[30, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 70),
                new Tuple<double, double>(600, 60)
            };

            //----

            dataArray[31, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(250, 40),
                new Tuple<double, double>(350, 25)
            };

            dataArray[31, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(400, 50),
                new Tuple<double, double>(450, 25)
            };

            // The second value in this cell falls by 20 across one 100 step in the first value,
            // from (500, 60) to (600, 40).
            dataArray[31, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(500, 60),
                new Tuple<double, double>(600, 40)
            };

            // Row 31, column 3 is a lone pair (600, 75). It is the last filled cell in column 3.
            dataArray[31, 3] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(600, 75)
            };

            //----

            dataArray[32, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 30),
                new Tuple<double, double>(400, 25)
            };

            dataArray[32, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(450, 45),
                new Tuple<double, double>(550, 25)
            };

            // Row 32, column 2 spans 550 to 600, with second values 55 and 50.
            dataArray[32, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 55),
                new Tuple<double, double>(600, 50)
            };

            // Every cell in column 3 from row 32 to row 35 is empty.
            dataArray[32, 3] = new List<Tuple<double, double>>();

            //----

            dataArray[33, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(350, 45),
                new Tuple<double, double>(450, 25)
            };

            // Row 33, column 1 goes from (500, 50) to (600, 35).
            dataArray[33, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(500, 50),
                new Tuple<double, double>(600, 35)
            };

            // A lone pair (600, 70), the last filled column-2 cell in the grid.
            dataArray[33, 2] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(600, 70)
            };

            // Row 33, column 3 is empty, like the rest of column 3 from row 32 down.
            dataArray[33, 3] = new List<Tuple<double, double>>();

            //----

            dataArray[34, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(400, 50),
                new Tuple<double, double>(500, 25)
            };

            // Row 34, column 1 goes from (500, 60) to (600, 45). In this row only columns 0 and 1
            // hold pairs.
            dataArray[34, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(500, 60),
                new Tuple<double, double>(600, 45)
            };

            // Rows 34 and 35 leave both column 2 and column 3 empty. For these rows, any Item2 of
            // 2 or 3 yields an empty list.
            dataArray[34, 2] = new List<Tuple<double, double>>();

            dataArray[34, 3] = new List<Tuple<double, double>>();

            //----

            dataArray[35, 0] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(450, 45),
                new Tuple<double, double>(550, 25)
            };

            // Row 35, column 1 has (550, 60) and (600, 50), ending at the 600 bound.
            dataArray[35, 1] = new List<Tuple<double, double>>
            {
                new Tuple<double, double>(550, 60),
                new Tuple<double, double>(600, 50)
            };

            dataArray[35, 2] = new List<Tuple<double, double>>();

            dataArray[35, 3] = new List<Tuple<double, double>>();

            // All three arguments are passed on unchanged, and u_sleeve affects the result only
            // through this call. Only Item1 and Item2 of the returned tuple are read.
            var ind = GetResistanceIndices(category, source, u_sleeve);
            // Item1 must lie in 0 to 35 and Item2 in 0 to 3, or the array access throws
            // IndexOutOfRangeException. The list returned is the cell object itself, but since the
            // grid is local to this call, a caller that modifies it does not change later results.
            return dataArray[ind.Item1, ind.Item2];
        }
    }
}
