/*
 * Builds a fixed grid of short lists of number pairs and returns the one cell that a caller's
 * arguments select. GetFireRatings fills a 36-row by 4-column array, with every cell set to a list
 * of (double, double) pairs or to an empty list. It then passes its three arguments unchanged to
 * GetResistanceIndices and reads the cell at the (row, column) that call returns. Nothing is
 * cached or shared between calls, so there is no state to set up and no call order to respect. The
 * grid is rebuilt on every call and the caller receives a newly created list.
 */
namespace FireResistance
{
    using System;
    using System.Collections.Generic;
    using GALVENO.ServiceTypes.Concrete.MemberData;
    
    
    internal static partial class FireResistanceLookup
    {   
        /// <summary>
        /// Returns the pairs stored at the cell that GetResistanceIndices picks for these
        /// arguments. The result is never null but may be empty. For example, if the indices come
        /// back as (7, 2), the result is [(450, 50), (550, 50)]. If they come back as (35, 0), the
        /// result is an empty list. The method does not check resistanceType, classIndex or value
        /// itself, so any range rules depend entirely on GetResistanceIndices.
        /// </summary>
        public static System.Collections.Generic.IList<System.Tuple<double, double>> GetFireRatings(GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType resistanceType, int classIndex, double value)
        {
            // Rows are indexed 0 to 35 and columns 0 to 3, and every one of the 144 cells is
            // assigned below. A row or column index outside those bounds makes the array read at
            // the end throw IndexOutOfRangeException rather than return a default. Because the
            // array and all its lists are created locally on each call, a caller that changes the
            // returned list cannot affect later lookups.
            List<Tuple<double, double>>[,] table = new List<Tuple<double, double>>[36, 4];

            // Every list holds at most two pairs. Within a list, the second pair always has a
            // larger first value than the first pair and an equal or smaller second value. For
            // example, in row 0 column 2 the pairs are (200, 30) and then (250, 25). Keep that
            // ordering when editing, since readers of the list may rely on the first entry having
            // the smallest first value.
            table[0, 0] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 25.0) };
            table[0, 1] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 25.0) };
            table[0, 2] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 30.0), Tuple.Create(250.0, 25.0) };
            table[0, 3] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 30.0), Tuple.Create(350.0, 25.0) };

            table[1, 0] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 25.0) };
            table[1, 1] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 30.0), Tuple.Create(200.0, 25.0) };
            table[1, 2] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 25.0) };
            table[1, 3] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 40.0), Tuple.Create(550.0, 25.0) };

            table[2, 0] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 25.0) };
            table[2, 1] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 40.0), Tuple.Create(250.0, 25.0) };
            table[2, 2] = new List<Tuple<double, double>>() { Tuple.Create(350.0, 40.0), Tuple.Create(500.0, 25.0) };
            table[2, 3] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };

            table[3, 0] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 25.0) };
            table[3, 1] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 25.0) };
            table[3, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
            table[3, 3] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 30.0) };

            table[4, 0] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 25.0) };
            table[4, 1] = new List<Tuple<double, double>>() { Tuple.Create(350.0, 40.0), Tuple.Create(500.0, 25.0) };
            table[4, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 30.0), Tuple.Create(600.0, 25.0) };
            // An empty cell means the lookup yields no pairs for that row and column. In every
            // row, once a column is empty, all later columns in that row are empty too. Row 4, for
            // example, has data in columns 0 to 2 and nothing in column 3.
            table[4, 3] = new List<Tuple<double, double>>();

            table[5, 0] = new List<Tuple<double, double>>() { Tuple.Create(250.0, 25.0) };
            table[5, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
            // Row 5 ends after column 1: columns 2 and 3 are both empty. A caller whose indices
            // land here gets a list with Count zero.
            table[5, 2] = new List<Tuple<double, double>>();
            table[5, 3] = new List<Tuple<double, double>>();

            // Across columns 0 to 3 of any single row, the smallest first value never decreases.
            // Row 6 runs 150, 200, 300, 500 and row 3 runs 150, 300, 550, 600. Keep this pattern
            // if cells are added.
            table[6, 0] = new List<Tuple<double, double>>() { Tuple.Create(150.0, 30.0), Tuple.Create(200.0, 25.0) };
            table[6, 1] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 40.0), Tuple.Create(300.0, 25.0) };
            table[6, 2] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 40.0), Tuple.Create(500.0, 25.0) };
            table[6, 3] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 25.0) };

            table[7, 0] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 30.0), Tuple.Create(250.0, 25.0) };
            table[7, 1] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 35.0), Tuple.Create(350.0, 25.0) };
            // This list and the one at row 8 column 2 are the cases where both pairs share the
            // same second value: (450, 50) then (550, 50), and (550, 30) then (600, 30). The
            // larger first value is not paired with a smaller second value here.
            table[7, 2] = new List<Tuple<double, double>>() { Tuple.Create(450.0, 50.0), Tuple.Create(550.0, 50.0) };
            table[7, 3] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0), Tuple.Create(600.0, 25.0) };

            table[8, 0] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 40.0), Tuple.Create(300.0, 25.0) };
            table[8, 1] = new List<Tuple<double, double>>() { Tuple.Create(350.0, 45.0), Tuple.Create(550.0, 25.0) };
            table[8, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 30.0), Tuple.Create(600.0, 30.0) };
            // A single-pair cell can carry a large second value. This one is (600, 55), while most
            // lists end with a pair whose second value is 25.
            table[8, 3] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 55.0) };

            table[9, 0] = new List<Tuple<double, double>>() { Tuple.Create(250.0, 35.0), Tuple.Create(400.0, 25.0) };
            table[9, 1] = new List<Tuple<double, double>>() { Tuple.Create(450.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[9, 2] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 35.0) };
            table[9, 3] = new List<Tuple<double, double>>();

            table[10, 0] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 40.0), Tuple.Create(500.0, 25.0) };
            table[10, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 30.0), Tuple.Create(600.0, 25.0) };
            table[10, 2] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
            table[10, 3] = new List<Tuple<double, double>>();

            table[11, 0] = new List<Tuple<double, double>>() { Tuple.Create(400.0, 40.0), Tuple.Create(550.0, 25.0) };
            table[11, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 30.0) };
            table[11, 2] = new List<Tuple<double, double>>();
            table[11, 3] = new List<Tuple<double, double>>();

            table[12, 0] = new List<Tuple<double, double>>() { Tuple.Create(200.0, 40.0), Tuple.Create(250.0, 25.0) };
            table[12, 1] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 40.0), Tuple.Create(400.0, 25.0) };
            table[12, 2] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[12, 3] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0), Tuple.Create(600.0, 25.0) };

            table[13, 0] = new List<Tuple<double, double>>() { Tuple.Create(250.0, 40.0), Tuple.Create(350.0, 25.0) };
            table[13, 1] = new List<Tuple<double, double>>() { Tuple.Create(350.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[13, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 35.0), Tuple.Create(600.0, 25.0) };
            table[13, 3] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 50.0) };

            table[14, 0] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 40.0), Tuple.Create(500.0, 25.0) };
            table[14, 1] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 60.0), Tuple.Create(550.0, 25.0) };
            table[14, 2] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 40.0) };
            table[14, 3] = new List<Tuple<double, double>>();

            table[15, 0] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[15, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 45.0), Tuple.Create(600.0, 25.0) };
            table[15, 2] = new List<Tuple<double, double>>();
            table[15, 3] = new List<Tuple<double, double>>();

            table[16, 0] = new List<Tuple<double, double>>() { Tuple.Create(400.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[16, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 45.0) };
            table[16, 2] = new List<Tuple<double, double>>();
            table[16, 3] = new List<Tuple<double, double>>();

            // From this row down, more rows have data only in column 0 and empty lists in columns
            // 1 to 3. Callers should expect the higher rows to return empty results for the later
            // columns.
            table[17, 0] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 60.0), Tuple.Create(600.0, 25.0) };
            table[17, 1] = new List<Tuple<double, double>>();
            table[17, 2] = new List<Tuple<double, double>>();
            table[17, 3] = new List<Tuple<double, double>>();

            table[18, 0] = new List<Tuple<double, double>>() { Tuple.Create(250.0, 50.0), Tuple.Create(350.0, 25.0) };
            table[18, 1] = new List<Tuple<double, double>>() { Tuple.Create(400.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[18, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
            // This is one of the few two-pair lists whose last pair does not end in 25. Here the
            // values step from (550, 60) to (600, 45), and row 21 column 1 is a similar case.
            table[18, 3] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0), Tuple.Create(600.0, 45.0) };

            table[19, 0] = new List<Tuple<double, double>>() { Tuple.Create(300.0, 50.0), Tuple.Create(500.0, 25.0) };
            table[19, 1] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[19, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 25.0) };
            table[19, 3] = new List<Tuple<double, double>>();

            table[20, 0] = new List<Tuple<double, double>>() { Tuple.Create(400.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[20, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 25.0) };
            table[20, 2] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 60.0) };
            table[20, 3] = new List<Tuple<double, double>>();

            table[21, 0] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[21, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 55.0), Tuple.Create(600.0, 50.0) };
            table[21, 2] = new List<Tuple<double, double>>();
            table[21, 3] = new List<Tuple<double, double>>();

            table[22, 0] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 60.0), Tuple.Create(600.0, 25.0) };
            table[22, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 60.0) };
            table[22, 2] = new List<Tuple<double, double>>();
            table[22, 3] = new List<Tuple<double, double>>();

            table[23, 0] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 25.0) };
            table[23, 1] = new List<Tuple<double, double>>();
            table[23, 2] = new List<Tuple<double, double>>();
            table[23, 3] = new List<Tuple<double, double>>();

            table[24, 0] = new List<Tuple<double, double>>() { Tuple.Create(400.0, 50.0), Tuple.Create(500.0, 25.0) };
            table[24, 1] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 60.0), Tuple.Create(550.0, 25.0) };
            table[24, 2] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0), Tuple.Create(600.0, 30.0) };
            table[24, 3] = new List<Tuple<double, double>>();

            table[25, 0] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 50.0), Tuple.Create(550.0, 25.0) };
            table[25, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 25.0) };
            table[25, 2] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
            table[25, 3] = new List<Tuple<double, double>>();

            table[26, 0] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
            table[26, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 60.0) };
            table[26, 2] = new List<Tuple<double, double>>();
            table[26, 3] = new List<Tuple<double, double>>();

            table[27, 0] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 25.0) };
            table[27, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
            table[27, 2] = new List<Tuple<double, double>>();
            table[27, 3] = new List<Tuple<double, double>>();

            // Rows 28, 29, 33 and 34 each hold a single pair in column 0, all with first value
            // 600, while their other columns are empty.
            table[28, 0] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 55.0) };
            table[28, 1] = new List<Tuple<double, double>>();
            table[28, 2] = new List<Tuple<double, double>>();
            table[28, 3] = new List<Tuple<double, double>>();

            table[29, 0] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 70.0) };
            table[29, 1] = new List<Tuple<double, double>>();
            table[29, 2] = new List<Tuple<double, double>>();
            table[29, 3] = new List<Tuple<double, double>>();

            table[30, 0] = new List<Tuple<double, double>>() { Tuple.Create(500.0, 60.0), Tuple.Create(550.0, 25.0) };
            table[30, 1] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0), Tuple.Create(600.0, 25.0) };
            table[30, 2] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 75.0) };
            table[30, 3] = new List<Tuple<double, double>>();

            table[31, 0] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
            table[31, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 60.0) };
            table[31, 2] = new List<Tuple<double, double>>();
            table[31, 3] = new List<Tuple<double, double>>();

            table[32, 0] = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0), Tuple.Create(600.0, 25.0) };
            table[32, 1] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
            table[32, 2] = new List<Tuple<double, double>>();
            table[32, 3] = new List<Tuple<double, double>>();

            table[33, 0] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 60.0) };
            table[33, 1] = new List<Tuple<double, double>>();
            table[33, 2] = new List<Tuple<double, double>>();
            table[33, 3] = new List<Tuple<double, double>>();

            table[34, 0] = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
            table[34, 1] = new List<Tuple<double, double>>();
            table[34, 2] = new List<Tuple<double, double>>();
            table[34, 3] = new List<Tuple<double, double>>();

            // Row 35 is empty in all four columns. Any indices in this row therefore return an
            // empty list rather than throwing.
            table[35, 0] = new List<Tuple<double, double>>();
            table[35, 1] = new List<Tuple<double, double>>();
            table[35, 2] = new List<Tuple<double, double>>();
            table[35, 3] = new List<Tuple<double, double>>();

            // GetResistanceIndices maps the three inputs to a (row, column) pair. Item1 selects
            // the row and Item2 the column. The table must be fully filled before this read,
            // because a cell left unassigned would be null and would be returned as-is.
            System.Tuple<int, int> c = GetResistanceIndices(resistanceType, classIndex, value);
            // Returns the list object stored in the grid, not a copy, but that object is new on
            // each call. Two calls with the same arguments therefore yield two separate, equal
            // lists.
            return table[c.Item1, c.Item2];
        }
    }
}
