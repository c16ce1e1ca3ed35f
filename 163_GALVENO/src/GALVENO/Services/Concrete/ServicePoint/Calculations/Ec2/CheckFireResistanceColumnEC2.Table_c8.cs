/*
 * Builds a fixed lookup table of number pairs, 36 rows by 4 columns, and returns the single cell
 * that GetIndexes selects from the caller's three inputs. Each cell is a list of zero, one or two
 * Bound pairs. The cells are filled in row by row and not changed afterwards. The inputs
 * resistanceType, lambda and n are read only by GetIndexes, whose returned Item1 and Item2 serve
 * directly as row and column. The method is static and creates every list anew on each call, so
 * callers share no state and a result never depends on earlier calls.
 */
using System;
using System.Collections.Generic;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using Bound = System.Tuple<double, double>;


namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;

internal static partial class CheckFireResistanceColumnEC2
{
    /// <summary>
    /// Returns the cell at the row and column that GetIndexes gives. The result is never null,
    /// because every one of the 144 cells is assigned below. It may be an empty list, which is how
    /// the table marks a combination with no pair. A row outside 0–35 or a column outside 0–3 makes
    /// the array access throw IndexOutOfRangeException. The returned object is a List&lt;Bound&gt;
    /// typed as IList, so a caller can add or remove entries, but those changes stay with the list
    /// built for that call.
    /// </summary>
    public static IList<Bound> Table_c8(FrResistanceType resistanceType, int lambda, double n)
    {
        // A new rectangular array of list references starts with every element null, and the
        // assignments that follow replace all of them. A row or column added to the dimensions
        // needs its cells filled as well, or indexing it would return null instead of a list.
        var matrix = new List<Bound>[36, 4];

        // Pairs are built with double literals such as 150.0 so that Tuple.Create yields
        // Tuple<double, double>, the type behind the Bound alias. Tuple.Create(150, 25) would give
        // Tuple<int, int>, which the List<Bound> initializer cannot add, so the code would not
        // compile. Rows 0 to 2 share identical first three columns, each holding the single pair
        // (150.0, 25.0).
        matrix[0, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[0, 1] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[0, 2] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        // In every two-entry cell of the table, the first pair has the smaller first value, and
        // its second value is greater than or equal to the second pair's. Here that means 200.0
        // before 300.0 and 30.0 before 25.0. New entries need to keep this order for the cells to
        // stay consistent.
        matrix[0, 3] = new List<Bound>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(300.0, 25.0),

        };

        matrix[1, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[1, 1] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[1, 2] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[1, 3] = new List<Bound>
        {
            Tuple.Create(250.0, 30.0),
            Tuple.Create(450.0, 25.0),
        };

        matrix[2, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[2, 1] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[2, 2] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[2, 3] = new List<Bound>
        {
            Tuple.Create(300.0, 35.0),
            Tuple.Create(500.0, 25.0)
        };

        matrix[3, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[3, 1] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        // Row 3 is the first row whose column 2 holds two pairs. Moving down the rows, the single
        // (150.0, 25.0) entry gives way column by column: at column 1 in row 5 and at column 0 in
        // row 9.
        matrix[3, 2] = new List<Bound>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        matrix[3, 3] = new List<Bound>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };

        matrix[4, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[4, 1] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[4, 2] = new List<Bound>
        {
            Tuple.Create(250.0, 35.0),
            Tuple.Create(300.0, 25.0)
        };
        matrix[4, 3] = new List<Bound>
        {
            Tuple.Create(500.0, 35.0),
            Tuple.Create(600.0, 30.0)
        };

        matrix[5, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        // Row 5 is the first row where column 1 has two pairs. Column 0 keeps the single (150.0,
        // 25.0) through row 8.
        matrix[5, 1] = new List<Bound>
        {
            Tuple.Create(150.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        matrix[5, 2] = new List<Bound>
        {
            Tuple.Create(300.0, 35.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[5, 3] = new List<Bound>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 35.0)
        };

        matrix[6, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[6, 1] = new List<Bound>
        {
            Tuple.Create(150.0, 30.0),
            Tuple.Create(200.0, 25.0)
        };
        matrix[6, 2] = new List<Bound>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[6, 3] = new List<Bound>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(600.0, 30.0)
        };

        matrix[7, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[7, 1] = new List<Bound>
        {
            Tuple.Create(150.0, 40.0),
            Tuple.Create(250.0, 25.0)
        };
        matrix[7, 2] = new List<Bound>
        {
            Tuple.Create(250.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[7, 3] = new List<Bound>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };

        matrix[8, 0] = new List<Bound> { Tuple.Create(150.0, 25.0) };
        matrix[8, 1] = new List<Bound>
        {
            Tuple.Create(200.0, 35.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[8, 2] = new List<Bound>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(600.0, 25.0)
        };
        matrix[8, 3] = new List<Bound>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 40.0)
        };

        // From row 9 on, no cell in the table holds (150.0, 25.0). The first value 150.0 appears
        // after this only in column 0 of rows 9 and 10.
        matrix[9, 0] = new List<Bound>
        {
            Tuple.Create(150.0, 30.0),
            Tuple.Create(200.0, 25.0)
        };
        matrix[9, 1] = new List<Bound>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(450.0, 25.0)
        };
        matrix[9, 2] = new List<Bound>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(600.0, 30.0)
        };
        // Both pairs here share the second value 40.0. This is the only cell where the two second
        // values are equal, so second values within a cell never rise but do not always strictly
        // fall.
        matrix[9, 3] = new List<Bound>
        {
            Tuple.Create(550.0, 40.0),
            Tuple.Create(600.0, 40.0)
        };

        matrix[10, 0] = new List<Bound>
        {
            Tuple.Create(150.0, 35.0),
            Tuple.Create(200.0, 25.0)
        };
        // 240.0 is the only first value in the table that is not a multiple of 50. Every other
        // first value is one of 150.0, 200.0, 250.0, 300.0, 400.0, 450.0, 500.0, 550.0 or 600.0.
        matrix[10, 1] = new List<Bound>
        {
            Tuple.Create(240.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[10, 2] = new List<Bound>
        {
            Tuple.Create(450.0, 45.0),
            Tuple.Create(500.0, 35.0)
        };
        // A single pair whose first value is 600.0, the largest first value in the table. No first
        // value anywhere exceeds 600.0, and none is below 150.0.
        matrix[10, 3] = new List<Bound>
        {
            Tuple.Create(600.0, 60.0),
        };

        matrix[11, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        matrix[11, 1] = new List<Bound>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[11, 2] = new List<Bound>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 40.0)
        };
        // 80.0, here and at row 31, column 2, is the largest second value in the table; the
        // smallest anywhere is 25.0.
        matrix[11, 3] = new List<Bound>
        {
            Tuple.Create(600.0, 80.0),
        };

        // Values do not grow steadily down the rows. Row 12 starts over with a single (200.0,
        // 25.0) in column 0, below row 11's (200.0, 30.0) and (250.0, 25.0), and its column 3 is
        // also lower than row 11's. Rows 18, 24 and 30 show similar drops against the row above,
        // so neighbouring rows cannot be assumed ordered.
        matrix[12, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 25.0),
        };
        matrix[12, 1] = new List<Bound>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(300.0, 25.0)
        };
        matrix[12, 2] = new List<Bound>
        {
            Tuple.Create(250.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[12, 3] = new List<Bound>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 45.0)
        };

        matrix[13, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        matrix[13, 1] = new List<Bound>
        {
            Tuple.Create(200.0, 50.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[13, 2] = new List<Bound>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[13, 3] = new List<Bound>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 50.0)
        };

        matrix[14, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 35.0),
            Tuple.Create(300.0, 25.0)
        };
        matrix[14, 1] = new List<Bound>
        {
            Tuple.Create(250.0, 50.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[14, 2] = new List<Bound>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 40.0)
        };
        matrix[14, 3] = new List<Bound>
        {
            Tuple.Create(600.0, 55.0),
        };

        matrix[15, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[15, 1] = new List<Bound>
        {
            Tuple.Create(300.0, 45.0),
            Tuple.Create(600.0, 25.0)
        };
        matrix[15, 2] = new List<Bound>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 45.0)
        };
        matrix[15, 3] = new List<Bound>
        {
            Tuple.Create(600.0, 70.0),
        };

        matrix[16, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 45.0),
            Tuple.Create(450.0, 25.0)
        };
        matrix[16, 1] = new List<Bound>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[16, 2] = new List<Bound>
        {
            Tuple.Create(550.0, 55.0),
            Tuple.Create(600.0, 50.0)
        };
        // An empty list, not null, stands for a combination with no pair. This is the first empty
        // cell in the table. Column 3 stays empty in every later row except row 18.
        matrix[16, 3] = new List<Bound>
        {
        };

        matrix[17, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 50.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[17, 1] = new List<Bound>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[17, 2] = new List<Bound>
        {
            Tuple.Create(600.0, 55.0),
        };
        matrix[17, 3] = new List<Bound>
        {
        };

        matrix[18, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(250.0, 25.0)
        };
        matrix[18, 1] = new List<Bound>
        {
            Tuple.Create(250.0, 50.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[18, 2] = new List<Bound>
        {
            Tuple.Create(450.0, 45.0),
            Tuple.Create(600.0, 30.0)
        };
        // The one non-empty column 3 cell after row 15: a lookup that lands here gets one pair,
        // while rows 16, 17 and 19 to 35 of this column give none.
        matrix[18, 3] = new List<Bound>
        {
            Tuple.Create(600.0, 60.0),
        };

        matrix[19, 0] = new List<Bound>
        {
            Tuple.Create(200.0, 45.0),
            Tuple.Create(300.0, 25.0)
        };
        matrix[19, 1] = new List<Bound>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[19, 2] = new List<Bound>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[19, 3] = new List<Bound>
        {
        };

        matrix[20, 0] = new List<Bound>
        {
            Tuple.Create(250.0, 40.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[20, 1] = new List<Bound>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[20, 2] = new List<Bound>
        {
            Tuple.Create(550.0, 50.0),
            Tuple.Create(600.0, 45.0)
        };
        matrix[20, 3] = new List<Bound>
        {
        };

        matrix[21, 0] = new List<Bound>
        {
            Tuple.Create(250.0, 50.0),
            Tuple.Create(450.0, 25.0)
        };
        matrix[21, 1] = new List<Bound>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(500.0, 35.0)
        };
        matrix[21, 2] = new List<Bound>
        {
            Tuple.Create(600.0, 55.0),
        };
        matrix[21, 3] = new List<Bound>
        {
        };

        matrix[22, 0] = new List<Bound>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[22, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        // The first empty cell in column 2. The other empty column 2 cells are at rows 23, 27 to
        // 29 and 32 to 35. Rows 24 to 26, 30 and 31 still hold pairs in that column.
        matrix[22, 2] = new List<Bound>
        {
        };
        matrix[22, 3] = new List<Bound>
        {
        };

        matrix[23, 0] = new List<Bound>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[23, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 40.0)
        };
        matrix[23, 2] = new List<Bound>
        {
        };
        matrix[23, 3] = new List<Bound>
        {
        };

        matrix[24, 0] = new List<Bound>
        {
            Tuple.Create(300.0, 35.0),
            Tuple.Create(400.0, 25.0)
        };
        matrix[24, 1] = new List<Bound>
        {
            Tuple.Create(450.0, 50.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[24, 2] = new List<Bound>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 45.0)
        };
        matrix[24, 3] = new List<Bound>
        {
        };

        matrix[25, 0] = new List<Bound>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(450.0, 25.0)
        };
        matrix[25, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 40.0),
            Tuple.Create(600.0, 30.0)
        };
        matrix[25, 2] = new List<Bound>
        {
            Tuple.Create(550.0, 65.0),
            Tuple.Create(600.0, 60.0)
        };
        matrix[25, 3] = new List<Bound>
        {
        };

        matrix[26, 0] = new List<Bound>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[26, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[26, 2] = new List<Bound>
        {
            Tuple.Create(600.0, 75.0),
        };
        matrix[26, 3] = new List<Bound>
        {
        };

        matrix[27, 0] = new List<Bound>
        {
            Tuple.Create(400.0, 45.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[27, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 55.0),
            Tuple.Create(600.0, 45.0)
        };
        matrix[27, 2] = new List<Bound>
        {
        };
        matrix[27, 3] = new List<Bound>
        {
        };

        matrix[28, 0] = new List<Bound>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 30.0)
        };
        matrix[28, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 65.0),
            Tuple.Create(600.0, 50.0)
        };
        matrix[28, 2] = new List<Bound>
        {
        };
        matrix[28, 3] = new List<Bound>
        {
        };

        matrix[29, 0] = new List<Bound>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[29, 1] = new List<Bound>
        {
            Tuple.Create(600.0, 70.0),
        };
        matrix[29, 2] = new List<Bound>
        {
        };
        matrix[29, 3] = new List<Bound>
        {
        };

        matrix[30, 0] = new List<Bound>
        {
            Tuple.Create(400.0, 45.0),
            Tuple.Create(500.0, 25.0)
        };
        matrix[30, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 40.0),
            Tuple.Create(600.0, 30.0)
        };
        matrix[30, 2] = new List<Bound>
        {
            Tuple.Create(600.0, 60.0),
        };
        matrix[30, 3] = new List<Bound>
        {
        };

        matrix[31, 0] = new List<Bound>
        {
            Tuple.Create(450.0, 45.0),
            Tuple.Create(550.0, 25.0)
        };
        matrix[31, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 55.0),
            Tuple.Create(600.0, 40.0)
        };
        matrix[31, 2] = new List<Bound>
        {
            Tuple.Create(600.0, 80.0),
        };
        matrix[31, 3] = new List<Bound>
        {
        };

        matrix[32, 0] = new List<Bound>
        {
            Tuple.Create(450.0, 50.0),
            Tuple.Create(600.0, 25.0)
        };
        matrix[32, 1] = new List<Bound>
        {
            Tuple.Create(500.0, 65.0),
            Tuple.Create(600.0, 45.0)
        };
        matrix[32, 2] = new List<Bound>
        {
        };
        matrix[32, 3] = new List<Bound>
        {
        };

        matrix[33, 0] = new List<Bound>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        matrix[33, 1] = new List<Bound>
        {
            Tuple.Create(550.0, 70.0),
            Tuple.Create(600.0, 55.0)
        };
        matrix[33, 2] = new List<Bound>
        {
        };
        matrix[33, 3] = new List<Bound>
        {
        };

        matrix[34, 0] = new List<Bound>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 40.0)
        };
        matrix[34, 1] = new List<Bound>
        {
            Tuple.Create(600.0, 75.0),
        };
        matrix[34, 2] = new List<Bound>
        {
        };
        matrix[34, 3] = new List<Bound>
        {
        };

        matrix[35, 0] = new List<Bound>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 45.0)
        };
        // Row 35 is the only row whose column 1 is empty, which leaves column 0 as its one
        // non-empty cell. Column 0 holds at least one pair in every row.
        matrix[35, 1] = new List<Bound>
        {
        };
        matrix[35, 2] = new List<Bound>
        {
        };
        matrix[35, 3] = new List<Bound>
        {
        };

        // The whole table is built before this call, so all 144 lists are allocated on every call
        // even though only one of them is returned. GetIndexes receives the three inputs
        // unchanged.
        var indexes = GetIndexes(resistanceType, lambda, n);
        // Returns the list object stored in the array, not a copy of it. The array is a local
        // variable, so once the method returns, only the caller holds a reference to this list.
        return matrix[indexes.Item1, indexes.Item2];
    }
}
