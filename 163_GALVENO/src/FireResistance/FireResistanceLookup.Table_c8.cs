/*
 * Builds a 36-row by 4-column grid of lists of number pairs on every call to GetResistanceEntries,
 * then returns the list in one cell. GetResistanceIndices receives the method's three arguments
 * unchanged and picks the row and column. The grid holds no state between calls, so each call
 * allocates and fills all 144 cells again before the lookup. Every cell is assigned, and each
 * holds zero, one or two pairs. A lookup that lands inside the grid's bounds therefore returns a
 * list, possibly empty, and never null.
 */
using System;
using System.Collections.Generic;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

namespace FireResistance;

internal static partial class FireResistanceLookup
{
    /// <summary>
    /// Reads none of its three arguments itself and only forwards them to GetResistanceIndices, so
    /// all mapping from inputs to a cell happens there. The result is the cell's list as stored.
    /// For example, if the indices come back as row 5 and column 3, the caller gets the pairs (500,
    /// 60) and (600, 35). If they come back as row 35 and column 3, the caller gets an empty list.
    /// </summary>
    public static IList<Tuple<double, double>> GetResistanceEntries(FrResistanceType frResistanceType, int passingSpritZones, double deckingMax)
    {
        // Initialize the table with indexed lists of Tuples
        var suggestDiametersAndSpacing = new List<Tuple<double, double>>[36, 4];

        // Populate the table with specific values
        suggestDiametersAndSpacing[0, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        // Written on one line, but it builds the same single-pair list as the multi-line
        // initializers around it.
        suggestDiametersAndSpacing[0, 1] = new List<Tuple<double, double>> { Tuple.Create(150.0, 25.0) };
        suggestDiametersAndSpacing[0, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        // In every two-pair cell of the grid, the first pair's Item1 is smaller than the second's,
        // and its Item2 is not smaller. Here that is 200 then 300 for Item1, and 30 then 25 for
        // Item2. Code that relies on that order, such as taking the first or last pair, depends on
        // new rows keeping it.
        suggestDiametersAndSpacing[0, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(300.0, 25.0)
        };

        // Row 1 repeats row 0 except in column 3, where both values of the pair list are larger:
        // (250, 30) and (450, 25) against (200, 30) and (300, 25).
        suggestDiametersAndSpacing[1, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[1, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[1, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[1, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 30.0),
            Tuple.Create(450.0, 25.0)
        };

        // Rows 0 to 8 all use the single pair (150, 25) in column 0. Changes down those rows show
        // up only in the columns further right.
        suggestDiametersAndSpacing[2, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[2, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[2, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[2, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 35.0),
            Tuple.Create(500.0, 25.0)
        };

        suggestDiametersAndSpacing[3, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[3, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        // Row 3 is the first row where column 2 holds two pairs rather than the single (150, 25).
        suggestDiametersAndSpacing[3, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        suggestDiametersAndSpacing[3, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };

        suggestDiametersAndSpacing[4, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[4, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[4, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 35.0),
            Tuple.Create(300.0, 25.0)
        };
        // Across a row, the shown two-pair cells move toward larger Item1 values the further right
        // they sit. In row 4 that runs from (250, 35) in column 2 to (500, 35) in column 3.
        suggestDiametersAndSpacing[4, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 35.0),
            Tuple.Create(600.0, 30.0)
        };

        suggestDiametersAndSpacing[5, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        // Row 5 is the first row where column 1 holds two pairs. From here on, column 1 no longer
        // uses the single (150, 25).
        suggestDiametersAndSpacing[5, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        suggestDiametersAndSpacing[5, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 35.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[5, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 35.0)
        };

        suggestDiametersAndSpacing[6, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[6, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 30.0),
            Tuple.Create(200.0, 25.0)
        };
        suggestDiametersAndSpacing[6, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(400.0, 25.0)
        };
        // Row 6 column 3 starts at 300, lower than row 5 column 3's starting value of 500. Values
        // do not rise steadily from one row to the next in the same column.
        suggestDiametersAndSpacing[6, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(600.0, 30.0)
        };

        suggestDiametersAndSpacing[7, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[7, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 40.0),
            Tuple.Create(250.0, 25.0)
        };
        suggestDiametersAndSpacing[7, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[7, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };

        suggestDiametersAndSpacing[8, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 25.0)
        };
        suggestDiametersAndSpacing[8, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 35.0),
            Tuple.Create(400.0, 25.0)
        };
        suggestDiametersAndSpacing[8, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(600.0, 25.0)
        };
        suggestDiametersAndSpacing[8, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 40.0)
        };

        // Row 9 is the first row where column 0 holds two pairs instead of the single (150, 25).
        suggestDiametersAndSpacing[9, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 30.0),
            Tuple.Create(200.0, 25.0)
        };
        suggestDiametersAndSpacing[9, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(450.0, 25.0)
        };
        suggestDiametersAndSpacing[9, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(600.0, 30.0)
        };
        // The two pairs here share the same Item2 of 40. This is the one cell where Item2 does not
        // drop from the first pair to the second. The trailing comma inside the initializer is
        // allowed in C# and adds no entry.
        suggestDiametersAndSpacing[9, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(550.0, 40.0),
            Tuple.Create(600.0, 40.0),
        };

        suggestDiametersAndSpacing[10, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(150.0, 35.0),
            Tuple.Create(200.0, 25.0)
        };
        suggestDiametersAndSpacing[10, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(240.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[10, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(450.0, 45.0),
            Tuple.Create(500.0, 35.0)
        };
        // Single-pair cells in this grid have Item1 equal to 150, 200 or 600, and 600 is the
        // largest Item1 anywhere in the grid. Here the lone pair is (600, 60).
        suggestDiametersAndSpacing[10, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 60.0)
        };

        suggestDiametersAndSpacing[11, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        suggestDiametersAndSpacing[11, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[11, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 40.0)
        };
        suggestDiametersAndSpacing[11, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 80.0)
        };

        // Row 12 has smaller values than row 11 in the same columns. Column 0 holds the single
        // pair (200, 25) against (200, 30) and (250, 25). Column 3 holds (500, 50) and (600, 45)
        // against the single (600, 80). Code must not assume a higher row index means larger
        // entries.
        suggestDiametersAndSpacing[12, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 25.0)
        };
        suggestDiametersAndSpacing[12, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(300.0, 25.0)
        };
        suggestDiametersAndSpacing[12, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[12, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 45.0)
        };

        suggestDiametersAndSpacing[13, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 30.0),
            Tuple.Create(250.0, 25.0)
        };
        suggestDiametersAndSpacing[13, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 50.0),
            Tuple.Create(400.0, 25.0)
        };
        suggestDiametersAndSpacing[13, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        suggestDiametersAndSpacing[13, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 50.0)
        };

        suggestDiametersAndSpacing[14, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 35.0),
            Tuple.Create(300.0, 25.0)
        };
        suggestDiametersAndSpacing[14, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 50.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[14, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 40.0)
        };
        // Row 14 column 3 holds one pair. Single-pair cells in the right-hand columns of rows 10
        // to 15 all start at 600.
        suggestDiametersAndSpacing[14, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 55.0)
        };

        suggestDiametersAndSpacing[15, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(400.0, 25.0)
        };
        suggestDiametersAndSpacing[15, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 45.0),
            Tuple.Create(600.0, 25.0)
        };
        suggestDiametersAndSpacing[15, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 45.0)
        };
        suggestDiametersAndSpacing[15, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 70.0)
        };

        suggestDiametersAndSpacing[16, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 45.0),
            Tuple.Create(450.0, 25.0)
        };
        suggestDiametersAndSpacing[16, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        suggestDiametersAndSpacing[16, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(550.0, 55.0),
            Tuple.Create(600.0, 50.0)
        };
        // Row 16 column 3 is the first empty cell in the grid. It is an empty list, not null, so
        // iterating it yields nothing. Reading element 0 from it throws
        // ArgumentOutOfRangeException.
        suggestDiametersAndSpacing[16, 3] = new List<Tuple<double, double>>();

        suggestDiametersAndSpacing[17, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 50.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[17, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        suggestDiametersAndSpacing[17, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 55.0)
        };
        // From row 16 down to row 35, column 3 is empty in every row except row 18.
        suggestDiametersAndSpacing[17, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[18, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 40.0),
            Tuple.Create(250.0, 25.0)
        };
        suggestDiametersAndSpacing[18, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 50.0),
            Tuple.Create(400.0, 25.0)
        };
        suggestDiametersAndSpacing[18, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(450.0, 45.0),
            Tuple.Create(600.0, 30.0)
        };
        // Row 18 column 3 holds the single pair (600, 60). It is the only non-empty column 3 cell
        // from row 16 onward.
        suggestDiametersAndSpacing[18, 3] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 60.0)
        };

        suggestDiametersAndSpacing[19, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(200.0, 45.0),
            Tuple.Create(300.0, 25.0)
        };
        suggestDiametersAndSpacing[19, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[19, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 35.0)
        };
        // Row 19 is like row 18 but with column 3 empty. Columns 0 to 2 still hold two pairs each.
        suggestDiametersAndSpacing[19, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[20, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 40.0),
            Tuple.Create(400.0, 25.0)
        };
        suggestDiametersAndSpacing[20, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[20, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(550.0, 50.0),
            Tuple.Create(600.0, 45.0)
        };
        suggestDiametersAndSpacing[20, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[21, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(250.0, 50.0),
            Tuple.Create(450.0, 25.0)
        };
        suggestDiametersAndSpacing[21, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(500.0, 35.0)
        };
        suggestDiametersAndSpacing[21, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 55.0)
        };
        suggestDiametersAndSpacing[21, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[22, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[22, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        // Row 22 is the first row where column 2 is empty. Empty column 2 cells are not
        // contiguous: rows 24, 25, 26, 30 and 31 hold pairs there again.
        suggestDiametersAndSpacing[22, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[22, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[23, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 50.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[23, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 40.0)
        };
        suggestDiametersAndSpacing[23, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[23, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[24, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 35.0),
            Tuple.Create(400.0, 25.0)
        };
        suggestDiametersAndSpacing[24, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(450.0, 50.0),
            Tuple.Create(550.0, 25.0)
        };
        // Column 2 holds data again in row 24 after being empty in rows 22 and 23.
        suggestDiametersAndSpacing[24, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 45.0)
        };
        suggestDiametersAndSpacing[24, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[25, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(300.0, 40.0),
            Tuple.Create(450.0, 25.0)
        };
        suggestDiametersAndSpacing[25, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 40.0),
            Tuple.Create(600.0, 30.0)
        };
        // Row 25 column 2 has Item2 values of 65 and 60. These are the highest Item2 values of any
        // two-pair cell in column 2.
        suggestDiametersAndSpacing[25, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(550.0, 65.0),
            Tuple.Create(600.0, 60.0)
        };
        suggestDiametersAndSpacing[25, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[26, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 40.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[26, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        suggestDiametersAndSpacing[26, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 75.0)
        };
        suggestDiametersAndSpacing[26, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[27, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 45.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[27, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 55.0),
            Tuple.Create(600.0, 45.0)
        };
        suggestDiametersAndSpacing[27, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[27, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[28, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 50.0),
            Tuple.Create(600.0, 30.0)
        };
        suggestDiametersAndSpacing[28, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 65.0),
            Tuple.Create(600.0, 50.0)
        };
        suggestDiametersAndSpacing[28, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[28, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[29, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        // Row 29 column 1 holds only (600, 70). From this row on, non-empty column 1 cells either
        // hold one pair starting at 600 or two pairs starting at 500 or more.
        suggestDiametersAndSpacing[29, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 70.0)
        };
        suggestDiametersAndSpacing[29, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[29, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[30, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(400.0, 45.0),
            Tuple.Create(500.0, 25.0)
        };
        suggestDiametersAndSpacing[30, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 40.0),
            Tuple.Create(600.0, 30.0)
        };
        suggestDiametersAndSpacing[30, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 60.0)
        };
        suggestDiametersAndSpacing[30, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[31, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(450.0, 45.0),
            Tuple.Create(550.0, 25.0)
        };
        suggestDiametersAndSpacing[31, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 55.0),
            Tuple.Create(600.0, 40.0)
        };
        // Row 31 column 2 holds (600, 80), which shares the largest Item2 value in the grid with
        // row 11 column 3.
        suggestDiametersAndSpacing[31, 2] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 80.0)
        };
        suggestDiametersAndSpacing[31, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[32, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(450.0, 50.0),
            Tuple.Create(600.0, 25.0)
        };
        suggestDiametersAndSpacing[32, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 65.0),
            Tuple.Create(600.0, 45.0)
        };
        suggestDiametersAndSpacing[32, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[32, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[33, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 45.0),
            Tuple.Create(600.0, 35.0)
        };
        // Row 33 column 1 starts at (550, 70). Its first Item1 is the largest among the two-pair
        // cells in column 1.
        suggestDiametersAndSpacing[33, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(550.0, 70.0),
            Tuple.Create(600.0, 55.0)
        };
        suggestDiametersAndSpacing[33, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[33, 3] = new List<Tuple<double, double>>(); // Empty list

        suggestDiametersAndSpacing[34, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 50.0),
            Tuple.Create(600.0, 40.0)
        };
        suggestDiametersAndSpacing[34, 1] = new List<Tuple<double, double>>
        {
            Tuple.Create(600.0, 75.0)
        };
        suggestDiametersAndSpacing[34, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[34, 3] = new List<Tuple<double, double>>(); // Empty list

        // Row 35 is the last row. Only column 0 holds data, and columns 1 to 3 are empty lists.
        suggestDiametersAndSpacing[35, 0] = new List<Tuple<double, double>>
        {
            Tuple.Create(500.0, 60.0),
            Tuple.Create(600.0, 45.0)
        };
        suggestDiametersAndSpacing[35, 1] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[35, 2] = new List<Tuple<double, double>>(); // Empty list
        suggestDiametersAndSpacing[35, 3] = new List<Tuple<double, double>>(); // Empty list

        // GetResistanceIndices maps the caller's three arguments to a pair of indices. Item1
        // selects the row and Item2 the column. Both must fall inside the grid, 0 to 35 for the
        // row and 0 to 3 for the column. Otherwise the array access on the next line throws
        // IndexOutOfRangeException.
        var indices = GetResistanceIndices(frResistanceType, passingSpritZones, deckingMax);
        // Returns the stored List itself, typed as IList, so the caller can add or remove entries.
        // The grid is rebuilt on every call, so such changes do not carry over to later calls.
        // Depending on the cell, the result holds zero, one or two pairs.
        return suggestDiametersAndSpacing[indices.Item1, indices.Item2];
    }
}
