/*
 * Builds a fixed grid of 36 rows by 4 columns, where each cell holds a short list of number pairs,
 * and returns the one list chosen by the three arguments. LookupResistancePoints fills every cell
 * on each call. It then passes its arguments unchanged to GetResistanceIndices, which supplies a
 * row and column, and indexes the grid with them. Each list holds zero, one or two pairs. Within a
 * list the first values rise and the second values never rise. Nothing is shared between calls:
 * the grid and all its lists are created anew each time, so a caller may change the returned list
 * without affecting any later lookup.
 */
namespace FireResistance;
using System;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using System.Collections.Generic;

internal static partial class FireResistanceLookup
{
    /// <summary>
    /// None of the three arguments is read here, so which cell a given type, level and ratio select
    /// is decided by GetResistanceIndices alone. Every one of the 144 cells below is assigned a
    /// list, so any in-range index pair returns a list, never null. A row outside 0 to 35 or a
    /// column outside 0 to 3 throws IndexOutOfRangeException at the array access.
    /// </summary>
    public static IList<Tuple<double, double>> LookupResistancePoints(FrResistanceType resistanceType, int level, double ratio)
    {
        // A rectangular array whose elements all start as null and are each replaced with a new
        // list below. Because it is a local, all 144 lists are allocated again on every lookup.
        var table = new List<Tuple<double, double>>[36, 4];

        // Cells are filled row by row, columns 0 to 3. Across the grid, first values lie between
        // 150 and 600 in steps of 50, and second values between 25 and 80 in steps of 5. In every
        // list the first values strictly ascend and the second values never increase.
        table[0, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[0, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };

        table[0, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        // First cell with two pairs: the first value steps from 200 to 250 while the second drops
        // from 30 to 25, so Count is 2 and element 0 is (200, 30).
        table[0, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 30d),
            Tuple.Create(250d, 25d),
        };

        // Row 1 repeats row 0 in columns 0 to 2; only column 3 differs, with (300, 45) then (350,
        // 25) instead of (200, 30) then (250, 25).
        table[1, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[1, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[1, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[1, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 45d),
            Tuple.Create(350d, 25d),
        };


        // Row 2 is the first whose column 2 holds two pairs; rows 0 and 1 have only (150, 25)
        // there.
        table[2, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[2, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[2, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 30d),
            Tuple.Create(250d, 25d),
        };
        table[2, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 40d),
            Tuple.Create(450d, 25d),
        };

        table[3, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[3, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[3, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(250d, 30d),
            Tuple.Create(300d, 25d),
        };
        table[3, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 30d),
            Tuple.Create(550d, 25d),
        };
        
        table[4, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[4, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 35d),
            Tuple.Create(200d, 25d),
        };
        table[4, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 30d),
            Tuple.Create(400d, 25d),
        };
        table[4, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 35d),
            Tuple.Create(600d, 30d),
        };


        table[5, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[5, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 30d),
            Tuple.Create(250d, 25d),
        };
        table[5, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(400d, 40d),
            Tuple.Create(500d, 25d),
        };
        // Single-pair cell: Count is 1, so reading index 1 of this list throws
        // ArgumentOutOfRangeException. No cell holds more than two pairs, so code reading these
        // lists must not assume a fixed count.
        table[5, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 50d),
        };

        table[6, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[6, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 35d),
            Tuple.Create(200d, 25d),
        };
        table[6, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(250d, 35d),
            Tuple.Create(350d, 25d),
        };
        table[6, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 40d),
            Tuple.Create(550d, 25d),
        };

        table[7, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 25d)
        };
        table[7, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 30d),
            Tuple.Create(300d, 25d),
        };
        table[7, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 35d),
            Tuple.Create(500d, 25d),
        };
        table[7, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 50d),
            Tuple.Create(600d, 30d),
        };

        // Rows 0 to 7 hold only (150, 25) in column 0. From row 8 through row 33, column 0 always
        // holds two pairs, here (150, 30) then (200, 25).
        table[8, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 30d),
            Tuple.Create(200d, 25d),
        };
        table[8, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 40d), 
            Tuple.Create(350d, 25d),
        };
        table[8, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 45d),
            Tuple.Create(550d, 25d),
        };
        table[8, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d),
            Tuple.Create(600d, 35d),
        };

        table[9, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 35d), 
            Tuple.Create(200d, 25d),
        };
        table[9, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(250d, 40d), 
            Tuple.Create(500d, 25d),
        };
        table[9, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(400d, 45d),
            Tuple.Create(600d, 30d),
        };
        table[9, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 45d),
        };

        table[10, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 30d), 
            Tuple.Create(300d, 25d),
        };
        table[10, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 40d), 
            Tuple.Create(500d, 25d),
        };
        table[10, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 40d),
            Tuple.Create(600d, 35d),
        };
        // (600, 80) carries the largest second value in the grid. The same pair also appears at
        // [17, 2], [20, 3] and [31, 2].
        table[10, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 80d),
        };

        table[11, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 35d), 
            Tuple.Create(300d, 25d),
        };
        table[11, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 40d), 
            Tuple.Create(600d, 25d),
        };
        table[11, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 55d),
            Tuple.Create(600d, 40d),
        };
        // First empty cell: the list exists but has no pairs, so the lookup returns an empty list
        // rather than null, and a caller must check Count before indexing. Among rows 0 to 11,
        // this is the only empty cell.
        table[11, 3] = new List<Tuple<double, double>>()
        {
        };


        table[12, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(150d, 35d), 
            Tuple.Create(200d, 25d),
        };
        table[12, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 45d), 
            Tuple.Create(300d, 25d),
        };
        table[12, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 45d),
            Tuple.Create(550d, 25d),
        };
        table[12, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d),
            Tuple.Create(600d, 40d),
        };

        table[13, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 35d), 
            Tuple.Create(250d, 25d),
        };
        table[13, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(250d, 45d), 
            Tuple.Create(500d, 25d),
        };
        table[13, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 50d),
            Tuple.Create(600d, 25d),
        };
        table[13, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 50d),
            Tuple.Create(600d, 45d),
        };

        table[14, 0] = new List<Tuple<double, double>>() 
        {
            Tuple.Create(200d, 40d), 
            Tuple.Create(300d, 25d),
        };
        table[14, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 45d), 
            Tuple.Create(550d, 25d),
        };
        table[14, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d),
            Tuple.Create(600d, 35d),
        };
        table[14, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 55d),
        };


        table[15, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 50d), 
            Tuple.Create(400d, 25d),
        };
        table[15, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 50d), 
            Tuple.Create(600d, 25d),
        };
        table[15, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 50d),
            Tuple.Create(600d, 45d),
        };
        table[15, 3] = new List<Tuple<double, double>>()
        {
        };

        // In row 16, column 2 has a single pair and column 3 is empty, so the list size drops from
        // two to one to none across the row.
        table[16, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 35d), 
            Tuple.Create(500d, 25d),
        };
        table[16, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(400d, 50d), 
            Tuple.Create(600d, 35d),
        };
        table[16, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 50d),
        };
        table[16, 3] = new List<Tuple<double, double>>()
        {
        };


        table[17, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 40d), 
            Tuple.Create(600d, 25d),
        };
        table[17, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 55d), 
            Tuple.Create(600d, 40d),
        };
        table[17, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 80d),
        };
        // Written as {} on one line, but it builds the same empty list as the multi-line empty
        // initializers elsewhere.
        table[17, 3] = new List<Tuple<double, double>>() 
        {};


        table[18, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 45d), 
            Tuple.Create(300d, 25d),
        };
        table[18, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 45d), 
            Tuple.Create(550d, 25d),
        };
        table[18, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 50d),
            Tuple.Create(600d, 25d),
        };
        table[18, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 60d),
            Tuple.Create(600d, 50d),
        };

        table[19, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(200d, 50d), 
            Tuple.Create(350d, 25d),
        };
        table[19, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 50d), 
            Tuple.Create(550d, 25d),
        };
        table[19, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d),
            Tuple.Create(600d, 40d),
        };
        table[19, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 55d),
        };

        table[20, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(250d, 45d), 
            Tuple.Create(450d, 25d),
        };
        table[20, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 50d), 
            Tuple.Create(600d, 25d),
        };
        table[20, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 55d),
            Tuple.Create(550d, 45d),
        };
        table[20, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 80d),
        };

        table[21, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 50d),
            Tuple.Create(500d, 25d),
        };
        table[21, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 45d), 
            Tuple.Create(600d, 40d),
        };
        // Only list whose second value does not fall: both pairs carry 60, so from 550 to 600 the
        // second value stays flat rather than dropping.
        table[21, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 60d),
            Tuple.Create(600d, 60d),
        };
        table[21, 3] = new List<Tuple<double, double>>()
        {
        };

        table[22, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 50d),
            Tuple.Create(550d, 25d),
        };
        table[22, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d),
            Tuple.Create(550d, 45d),
        };
        table[22, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 75d),
        };
        table[22, 3] = new List<Tuple<double, double>>()
        {
        };

        table[23, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(400d, 50d), 
            Tuple.Create(600d, 25d),
        };
        table[23, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 55d), 
            Tuple.Create(550d, 50d),
        };
        // [23, 2] and [23, 3] are both empty. Rows 23, 27, 28, 29, 32, 33, 34 and 35 are the rows
        // with nothing in column 2 or 3.
        table[23, 2] = new List<Tuple<double, double>>()
        {
        };
        table[23, 3] = new List<Tuple<double, double>>()
        {
        };


        table[24, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(300d, 45d), 
            Tuple.Create(450d, 25d),
        };
        table[24, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 50d), 
            Tuple.Create(600d, 25d),
        };
        table[24, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 60d),
            Tuple.Create(600d, 50d),
        };
        table[24, 3] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 75d),
        };

        table[25, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(350d, 50d), 
            Tuple.Create(500d, 25d),
        };
        table[25, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d), 
            Tuple.Create(600d, 25d),
        };
        table[25, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 60d),
        };
        table[25, 3] = new List<Tuple<double, double>>()
        {
        };

        table[26, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 50d), 
            Tuple.Create(500d, 25d),
        };
        table[26, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 60d), 
            Tuple.Create(600d, 50d),
        };
        table[26, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 70d),
        };
        table[26, 3] = new List<Tuple<double, double>>()
        {
        };

        // Row 27 holds two pairs in each of columns 0 and 1, but the second value falls only from
        // 60 to 55 in column 1, compared with 50 to 25 in column 0.
        table[27, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 50d), 
            Tuple.Create(600d, 25d),
        };
        table[27, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 60d), 
            Tuple.Create(600d, 55d),
        };
        table[27, 2] = new List<Tuple<double, double>>()
        {
        };
        table[27, 3] = new List<Tuple<double, double>>()
        {
        };

        table[28, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 55d), 
            Tuple.Create(600d, 35d),
        };
        table[28, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 65d),
        };
        table[28, 2] = new List<Tuple<double, double>>()
        {
        };
        table[28, 3] = new List<Tuple<double, double>>()
        {
        };

        table[29, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 60d), 
            Tuple.Create(600d, 55d),
        };
        table[29, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 75d),
        };
        table[29, 2] = new List<Tuple<double, double>>()
        {
        };
        table[29, 3] = new List<Tuple<double, double>>()
        {
        };

        table[30, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 45d), 
            Tuple.Create(500d, 25d),
        };
        table[30, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 55d), 
            Tuple.Create(600d, 25d),
        };
        table[30, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 70d),
        };
        table[30, 3] = new List<Tuple<double, double>>()
        {
        };

        // Here column 1 holds the single pair (600, 50) and column 2 the single pair (600, 80).
        // Both have the same first value, so only the second value separates them.
        table[31, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(450d, 50d), 
            Tuple.Create(550d, 25d),
        };
        table[31, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 50d),
        };
        table[31, 2] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 80d),
        };
        table[31, 3] = new List<Tuple<double, double>>()
        {
        };

        table[32, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(500d, 55d), 
            Tuple.Create(600d, 25d),
        };
        table[32, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 65d),
        };
        table[32, 2] = new List<Tuple<double, double>>()
        {
        };
        table[32, 3] = new List<Tuple<double, double>>()
        {
        };

        table[33, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(550d, 55d), 
            Tuple.Create(600d, 40d),
        };
        table[33, 1] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 75d),
        };
        table[33, 2] = new List<Tuple<double, double>>()
        {
        };
        table[33, 3] = new List<Tuple<double, double>>()
        {
        };

        // Rows 34 and 35 hold a pair only in column 0: (600, 60) here and (600, 70) below. Any
        // column from 1 to 3 on these rows yields an empty list.
        table[34, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 60d), 
        };
        table[34, 1] = new List<Tuple<double, double>>()
        {
        };
        table[34, 2] = new List<Tuple<double, double>>()
        {
        };
        table[34, 3] = new List<Tuple<double, double>>()
        {
        };

        table[35, 0] = new List<Tuple<double, double>>()
        {
            Tuple.Create(600d, 70d),
        };
        table[35, 1] = new List<Tuple<double, double>>()
        {
        };
        table[35, 2] = new List<Tuple<double, double>>()
        {
        };
        table[35, 3] = new List<Tuple<double, double>>()
        {
        };

        // Item1 is used as the row and Item2 as the column. Either one outside its range (0 to 35
        // for the row, 0 to 3 for the column) makes the next line throw rather than return null.
        Tuple<int,int> indexes = GetResistanceIndices(resistanceType, level, ratio);
        // The cell's own list is returned, not a copy. Because it was created during this call,
        // changes a caller makes to it affect no other lookup.
        IList<Tuple<double, double>> result = table[indexes.Item1, indexes.Item2];
        return result;
    }
}
