/*
 * Looks up one cell of a fixed 36-by-4 table of number pairs and returns it as a list. Table_c7
 * fills every cell of a two-dimensional array with a small list of Tuple<double, double> entries.
 * It then passes its three arguments unchanged to GetIndexes of the same partial class and uses
 * the returned pair as the row and column of that array. No state is kept between calls: the whole
 * table is rebuilt each time. A cell holds zero, one or two pairs, and nine cells are empty, so
 * callers must handle a list with no entries.
 */
using GALVENO.ServiceTypes.Concrete.MemberData;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using System;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    internal static partial class CheckFireResistanceColumnEC2
    {
        /// <summary>
        /// Returns the list stored at the row and column that GetIndexes picks for resistanceType,
        /// lambda and n. Every one of the 144 cells is assigned below, so for an in-range index the
        /// result is never null, though it may be empty. Example: if GetIndexes yields (9, 3), the
        /// method returns the list [(300, 40), (600, 25)] built for data[9, 3].
        /// </summary>
        public static IList<Tuple<double, double>> Table_c7(FrResistanceType resistanceType, int lambda, double n)
        {
            // Rows run from 0 to 35 and columns from 0 to 3, and any index GetIndexes returns must
            // fall inside these bounds, because the final lookup throws IndexOutOfRangeException
            // otherwise. The rows fall into six blocks of six (0–5, 6–11, 12–17, 18–23, 24–29,
            // 30–35). Within a block, Item1 values tend to rise towards the bottom right, and each
            // new block starts again with smaller values.
            List<Tuple<double, double>>[,] data = new List<Tuple<double, double>>[36, 4];

            // Every cell in rows 0 and 1 holds the same single pair (150, 25), so for these rows
            // the column chosen by GetIndexes makes no difference to the result.
            data[0, 0] = new List<Tuple<double, double>> { new Tuple<double, double>(150, 25) };
            data[0, 1] = new List<Tuple<double, double>> { new Tuple<double, double>(150, 25) };
            data[0, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[0, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };

            data[1, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[1, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[1, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[1, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };

            data[2, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[2, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[2, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            // This is the first two-entry cell. In every two-entry list of the table, Item1 rises
            // from the first pair to the second while Item2 falls, here from (150, 30) to (200,
            // 25). Keep that order when editing a cell so that the rule holds everywhere.
            data[2, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 30), new Tuple<double, double>(200, 25) };

            data[3, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[3, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[3, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[3, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 30), new Tuple<double, double>(250, 25) };

            data[4, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[4, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[4, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 30), new Tuple<double, double>(200, 25) };
            // A single pair can follow a two-entry cell in the same row: data[4, 3] holds only
            // (250, 25), while data[4, 2] holds two pairs, so list length does not grow steadily
            // across a row.
            data[4, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 25) };

            data[5, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[5, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[5, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 30), new Tuple<double, double>(250, 25) };
            data[5, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 30), new Tuple<double, double>(300, 25) };

            // Row 6 opens the second block. Its first three cells drop back to (150, 25), even
            // though row 5 ended with pairs reaching Item1 300.
            data[6, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[6, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[6, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[6, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(300, 25) };

            data[7, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[7, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[7, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 30), new Tuple<double, double>(250, 25) };
            data[7, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 35), new Tuple<double, double>(350, 25) };

            data[8, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[8, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 30), new Tuple<double, double>(200, 25) };
            // Pairs that differ only in Item2 can sit in the same row: here (200, 40) in column 2
            // against (150, 30) in column 1.
            data[8, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(250, 25) };
            data[8, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 40), new Tuple<double, double>(350, 25) };

            data[9, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[9, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 40), new Tuple<double, double>(250, 25) };
            data[9, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 35), new Tuple<double, double>(300, 25) };
            // This cell spans Item1 from 300 to 600. Across the whole table, Item1 values lie
            // between 150 and 600, and Item2 values between 25 and 80.
            data[9, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 40), new Tuple<double, double>(600, 25) };

            data[10, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[10, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 35), new Tuple<double, double>(250, 25) };
            data[10, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 40), new Tuple<double, double>(400, 25) };
            // Here the second pair ends at Item2 35 rather than 25, so the trailing pair of a
            // two-entry list does not always carry the table minimum of 25.
            data[10, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 40), new Tuple<double, double>(450, 35) };

            // Column 0 gets its first two-entry list at row 11. Before that, every column-0 cell
            // in rows 0 to 10 is the single pair (150, 25).
            data[11, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 30), new Tuple<double, double>(200, 25) };
            data[11, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(300, 25) };
            data[11, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 30), new Tuple<double, double>(550, 25) };
            data[11, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 45), new Tuple<double, double>(450, 40) };

            // Row 12 opens the third block and again starts from (150, 25) in column 0.
            data[12, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[12, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 25) };
            data[12, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(250, 25) };
            data[12, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 45), new Tuple<double, double>(600, 25) };

            data[13, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 25) };
            data[13, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 35), new Tuple<double, double>(250, 25) };
            data[13, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 30), new Tuple<double, double>(350, 25) };
            data[13, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 45), new Tuple<double, double>(600, 30) };

            data[14, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 35), new Tuple<double, double>(200, 25) };
            data[14, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(250, 25) };
            data[14, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 45), new Tuple<double, double>(400, 25) };
            data[14, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 45), new Tuple<double, double>(600, 35) };

            data[15, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 40), new Tuple<double, double>(250, 25) };
            // Item2 can change sharply within one list: here it falls from 55 to 25 while Item1
            // rises only from 250 to 300.
            data[15, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 55), new Tuple<double, double>(300, 25) };
            data[15, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 45), new Tuple<double, double>(550, 25) };
            data[15, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(400, 50), new Tuple<double, double>(600, 40) };

            data[16, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 35), new Tuple<double, double>(250, 25) };
            data[16, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 35), new Tuple<double, double>(350, 25) };
            data[16, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 45), new Tuple<double, double>(600, 35) };
            // In the lower cells of a block, both pairs can sit near the 600 limit, here 550 and
            // 600, and the Item2 gap narrows to a few units.
            data[16, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 45) };

            data[17, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(250, 25) };
            data[17, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 40), new Tuple<double, double>(500, 25) };
            data[17, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 50), new Tuple<double, double>(600, 40) };
            // (550, 65) to (600, 55) closes the third block with the highest Item2 values of its
            // rows.
            data[17, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 65), new Tuple<double, double>(600, 55) };

            // Row 18 opens the fourth block. From here on, no cell in column 0 holds the single
            // pair (150, 25).
            data[18, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(150, 40), new Tuple<double, double>(200, 25) };
            data[18, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 45), new Tuple<double, double>(250, 25) };
            data[18, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 40), new Tuple<double, double>(400, 25) };
            data[18, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(400, 40), new Tuple<double, double>(600, 25) };

            data[19, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 30), new Tuple<double, double>(250, 25) };
            // A single pair sits between two-entry cells in the same row, so the length of the
            // returned list cannot be inferred from the column alone.
            data[19, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 25) };
            data[19, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 45), new Tuple<double, double>(400, 25) };
            data[19, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(400, 50), new Tuple<double, double>(600, 30) };

            data[20, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 40), new Tuple<double, double>(250, 25) };
            data[20, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 35), new Tuple<double, double>(300, 25) };
            data[20, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 40), new Tuple<double, double>(550, 25) };
            // Example of reading a cell: if GetIndexes yields (20, 3), the list returned is [(550,
            // 45), (600, 40)], with Item1 ascending and Item2 descending as in every two-entry
            // cell.
            data[20, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 45), new Tuple<double, double>(600, 40) };

            data[21, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 45), new Tuple<double, double>(250, 25) };
            data[21, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 45), new Tuple<double, double>(400, 25) };
            data[21, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(400, 50), new Tuple<double, double>(600, 25) };
            data[21, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 50) };

            // A block row can open with a single pair in column 0 and two-entry lists in the other
            // columns.
            data[22, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 25) };
            data[22, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 35), new Tuple<double, double>(450, 25) };
            data[22, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 40), new Tuple<double, double>(600, 35) };
            // This single pair already has Item1 at the table maximum of 600 and a larger Item2 of
            // 70. Cells near the bottom right of a block often shrink to one such pair before
            // turning empty.
            data[22, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(600, 70) };

            data[23, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 35), new Tuple<double, double>(300, 25) };
            data[23, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 40), new Tuple<double, double>(550, 25) };
            data[23, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 45) };
            // This empty cell makes the method return a list with Count 0 rather than null. It is
            // the first of nine empty cells, all in columns 2 and 3 of rows 23 and later. Taking
            // element 0 of such a list without checking Count throws ArgumentOutOfRangeException.
            data[23, 3] = new List<Tuple<double, double>>() { };

            // Row 24 opens the fifth block. Its column 0 starts at Item1 200, higher than the
            // first cell of any earlier block, which all begin at 150.
            data[24, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(200, 50), new Tuple<double, double>(250, 25) };
            data[24, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 25) };
            data[24, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 45), new Tuple<double, double>(450, 25) };
            data[24, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(500, 50), new Tuple<double, double>(600, 45) };

            data[25, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 25) };
            data[25, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 45), new Tuple<double, double>(350, 25) };
            data[25, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(450, 45), new Tuple<double, double>(550, 25) };
            data[25, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 55) };

            data[26, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 30), new Tuple<double, double>(300, 25) };
            data[26, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 40), new Tuple<double, double>(450, 25) };
            data[26, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(450, 50), new Tuple<double, double>(600, 40) };
            data[26, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(600, 70) };

            data[27, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 40), new Tuple<double, double>(350, 25) };
            data[27, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 50), new Tuple<double, double>(500, 25) };
            data[27, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 55), new Tuple<double, double>(600, 50) };
            // (600, 80) carries the largest Item2 value in the table.
            data[27, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(600, 80) };

            data[28, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(300, 45), new Tuple<double, double>(400, 25) };
            data[28, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(450, 45), new Tuple<double, double>(600, 35) };
            data[28, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 70), new Tuple<double, double>(600, 65) };
            // An empty cell can directly follow a row whose same column still held a single pair,
            // as data[27, 3] did.
            data[28, 3] = new List<Tuple<double, double>>() { };

            data[29, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 40), new Tuple<double, double>(450, 25) };
            data[29, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 50), new Tuple<double, double>(600, 40) };
            // Column 2 collapses to one pair in row 29 while column 3 of the same row is empty, so
            // moving one column to the right can go from a value to nothing.
            data[29, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(600, 75) };
            data[29, 3] = new List<Tuple<double, double>>() { };

            // Row 30 opens the last block, with column 0 starting at (250, 25).
            data[30, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 25) };
            data[30, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 40), new Tuple<double, double>(400, 25) };
            data[30, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(500, 40), new Tuple<double, double>(600, 25) };
            data[30, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 70), new Tuple<double, double>(600, 60) };

            data[31, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(250, 40), new Tuple<double, double>(350, 25) };
            data[31, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(400, 50), new Tuple<double, double>(450, 25) };
            data[31, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(500, 60), new Tuple<double, double>(600, 40) };
            // (600, 75) is the last non-empty cell of column 3. Every column-3 cell in rows 32 to
            // 35 is empty.
            data[31, 3] = new List<Tuple<double, double>>() { new Tuple<double, double>(600, 75) };

            data[32, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 30), new Tuple<double, double>(400, 25) };
            data[32, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(450, 45), new Tuple<double, double>(550, 25) };
            data[32, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 55), new Tuple<double, double>(600, 50) };
            data[32, 3] = new List<Tuple<double, double>>() { };

            data[33, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(350, 45), new Tuple<double, double>(450, 25) };
            data[33, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(500, 50), new Tuple<double, double>(600, 35) };
            data[33, 2] = new List<Tuple<double, double>>() { new Tuple<double, double>(600, 70) };
            data[33, 3] = new List<Tuple<double, double>>() { };

            data[34, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(400, 50), new Tuple<double, double>(500, 25) };
            data[34, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(500, 60), new Tuple<double, double>(600, 45) };
            // In rows 34 and 35 only columns 0 and 1 are filled, so any column 2 or 3 index for
            // these rows yields an empty list.
            data[34, 2] = new List<Tuple<double, double>>() { };
            data[34, 3] = new List<Tuple<double, double>>() { };

            data[35, 0] = new List<Tuple<double, double>>() { new Tuple<double, double>(450, 45), new Tuple<double, double>(550, 25) };
            data[35, 1] = new List<Tuple<double, double>>() { new Tuple<double, double>(550, 60), new Tuple<double, double>(600, 50) };
            data[35, 2] = new List<Tuple<double, double>>() { };
            data[35, 3] = new List<Tuple<double, double>>() { };

            // Item1 of the result selects the row (0–35) and Item2 the column (0–3). Swapping them
            // would read a different cell or exceed the four-column bound.
            Tuple<int, int> index = GetIndexes(resistanceType, lambda, n);

            // The array is local, so the returned list is a new object on every call, and changes
            // the caller makes to it do not reach later calls. The Tuple entries themselves cannot
            // be changed. An index outside 36 by 4 throws IndexOutOfRangeException here instead of
            // returning null.
            return data[index.Item1, index.Item2];
        }
    }
}
