/*
 * Returns the list of value pairs stored at one cell of a fixed grid, with the cell picked from
 * the inputs. Each call rebuilds a 36 by 4 array of lists, asks GetIndexes for a row and a column,
 * and returns the list at that cell. No state survives between calls, so each caller gets a list
 * of its own. A list holds zero, one or two pairs of doubles, and callers must handle all three
 * sizes.
 */
using GALVENO.ServiceTypes.Concrete;
using System;
using System.Collections.Generic;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    internal static partial class CheckFireResistanceColumnEC2
    {
        /// <summary>
        /// resistanceType, lambda and n are only passed on to GetIndexes, so all selection happens
        /// in that call, and the grid's contents never depend on the inputs. The result is the List
        /// built for the chosen cell. Because the grid is local, a caller can change it without
        /// affecting later calls. Every call builds all 144 lists, not only the one it returns.
        /// </summary>
        public static IList<Tuple<double, double>> Table_c1(FrResistanceType resistanceType, int lambda, double n) 
        {

            // Every one of the 144 cells is assigned below, so an in-range index never reaches a
            // null cell. An index outside 0 to 35 for the row or 0 to 3 for the column makes the
            // final array access throw IndexOutOfRangeException.
            List<Tuple<double, double>>[,] results = new List<Tuple<double, double>>[36, 4];

            // Each Tuple pairs a first value with a second value. In this grid the first value is
            // a multiple of 50 from 150 to 600, and the second ranges from 25 to 80. Many cells,
            // like this one, hold a single pair.
            results[0, 0] = new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[0, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[0, 2]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[0, 3]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
};  
results[1, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[1, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[1, 2]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[1, 3]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[2, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[2, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[2, 2]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
// Row 2 is the first row whose cells differ: columns 0 to 2 hold 150 and column 3 holds 200.
results[2, 3]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[3, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[3, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[3, 2]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[3, 3]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[4, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[4, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[4, 2]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[4, 3]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[5, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[5, 1]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
// In every two-pair cell, the first pair has the smaller first value and the larger second value,
// as here: 250 with 30, then 300 with 25. Code that picks a pair can rely on this order and on a
// cell never holding more than two entries.
results[5, 2]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 30.0),
Tuple.Create(300.0, 25.0)
}; 
results[5, 3]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 25.0)
}; 
results[6, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[6, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[6, 2]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[6, 3]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 30.0),
Tuple.Create(250.0, 25.0)
}; 
results[7, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[7, 1]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[7, 2]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[7, 3]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[8, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[8, 1]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[8, 2]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[8, 3]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[9, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[9, 1]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 40.0),
Tuple.Create(250.0, 25.0)
}; 
results[9, 2]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 40.0),
Tuple.Create(300.0, 25.0)
}; 
results[9, 3]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 30.0),
Tuple.Create(400.0, 25.0)
}; 
// Rows 0 to 9 all start with 150 in column 0, and row 10 is the first to start with 200. Its last
// cell jumps from 450 to 550, so the two first values in one list are not always 50 apart.
results[10, 0]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[10, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 30.0),
Tuple.Create(300.0, 25.0)
}; 
results[10, 2]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 40.0),
Tuple.Create(350.0, 25.0)
}; 
results[10, 3]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 35.0),
Tuple.Create(550.0, 25.0)
}; 
results[11, 0]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 30.0),
Tuple.Create(250.0, 25.0)
}; 
results[11, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 40.0),
Tuple.Create(300.0, 25.0)
}; 
results[11, 2]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 30.0),
Tuple.Create(450.0, 25.0)
}; 
// Here and in row 26, column 3, the second pair carries 35. In every other two-pair cell, the
// second pair carries 25.
results[11, 3]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 60.0),
Tuple.Create(600.0, 35.0)
}; 
results[12, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 25.0)
}; 
results[12, 1]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[12, 2]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 50.0),
Tuple.Create(250.0, 25.0)
}; 
results[12, 3]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 30.0),
Tuple.Create(300.0, 25.0)
}; 
results[13, 0]= new List<Tuple<double, double>> {
Tuple.Create(150.0, 35.0),
Tuple.Create(200.0, 25.0)
}; 
results[13, 1]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 30.0),
Tuple.Create(250.0, 25.0)
}; 
results[13, 2]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[13, 3]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[14, 0]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[14, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[14, 2]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[14, 3]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 50.0),
Tuple.Create(400.0, 25.0)
}; 
results[15, 0]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 35.0),
Tuple.Create(250.0, 25.0)
}; 
results[15, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 40.0),
Tuple.Create(300.0, 25.0)
}; 
results[15, 2]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 35.0),
Tuple.Create(400.0, 25.0)
}; 
results[15, 3]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 50.0),
Tuple.Create(550.0, 25.0)
}; 
results[16, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[16, 1]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 35.0),
Tuple.Create(350.0, 25.0)
}; 
results[16, 2]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 45.0),
Tuple.Create(550.0, 25.0)
}; 
// A single-pair cell does not always carry 25. Here 600 comes with 40, and row 28, column 2 pairs
// 600 with 80.
results[16, 3]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 40.0)
}; 
results[17, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 30.0),
Tuple.Create(300.0, 25.0)
}; 
results[17, 1]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 35.0),
Tuple.Create(400.0, 25.0)
}; 
results[17, 2]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 40.0),
Tuple.Create(600.0, 25.0)
}; 
// An empty cell yields an empty list, not null, so callers should check Count before reading a
// pair. The thirteen empty cells are all in columns 2 and 3, in rows 17 and above.
results[17, 3]= new List<Tuple<double, double>> {
}; 
results[18, 0]= new List<Tuple<double, double>> {
Tuple.Create(200.0, 25.0)
}; 
results[18, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[18, 2]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[18, 3]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 45.0),
Tuple.Create(350.0, 25.0)
}; 
results[19, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[19, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[19, 2]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[19, 3]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 25.0)
}; 
results[20, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[20, 1]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[20, 2]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 50.0),
Tuple.Create(400.0, 25.0)
}; 
results[20, 3]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 50.0),
Tuple.Create(500.0, 25.0)
}; 
results[21, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[21, 1]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 25.0)
}; 
results[21, 2]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 40.0),
Tuple.Create(500.0, 25.0)
}; 
results[21, 3]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 50.0)
}; 
results[22, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 50.0),
Tuple.Create(300.0, 25.0)
}; 
results[22, 1]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 25.0)
}; 
results[22, 2]= new List<Tuple<double, double>> {
Tuple.Create(500.0, 60.0),
Tuple.Create(550.0, 25.0)
}; 
// The {} initializer builds the same kind of empty list as the multi-line form at row 17, column
// 3.
results[22, 3]= new List<Tuple<double, double>>{}; 
results[23, 0]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[23, 1]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 40.0),
Tuple.Create(500.0, 25.0)
}; 
results[23, 2]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 45.0)
}; 
results[23, 3]= new List<Tuple<double, double>>{}; 
results[24, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[24, 1]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[24, 2]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 25.0)
}; 
results[24, 3]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 50.0),
Tuple.Create(450.0, 25.0)
}; 
results[25, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[25, 1]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 30.0),
Tuple.Create(350.0, 25.0)
}; 
results[25, 2]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 25.0)
}; 
results[25, 3]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 50.0),
Tuple.Create(500.0, 25.0)
}; 
// Some cells repeat another cell's pairs, such as this one and row 22, column 0. Each still gets
// its own list instance.
results[26, 0] = new List<Tuple<double, double>> {
Tuple.Create(250.0, 50.0),
Tuple.Create(300.0, 25.0)
}; 
results[26, 1]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 50.0),
Tuple.Create(400.0, 25.0)
}; 
results[26, 2]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 40.0),
Tuple.Create(500.0, 25.0)
}; 
results[26, 3]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 60.0),
Tuple.Create(600.0, 35.0)
}; 
results[27, 0]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 40.0),
Tuple.Create(350.0, 25.0)
}; 
results[27, 1]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 25.0)
}; 
results[27, 2]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 40.0),
Tuple.Create(600.0, 25.0)
}; 
results[27, 3]= new List<Tuple<double, double>>{}; 
results[28, 0]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 30.0),
Tuple.Create(400.0, 25.0)
}; 
results[28, 1]= new List<Tuple<double, double>> {
Tuple.Create(500.0, 25.0)
}; 
// 80 is the largest second value in the grid. It appears only with 600, here and in rows 33 and
// 35.
results[28, 2]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 80.0)
}; 
results[28, 3]= new List<Tuple<double, double>>{}; 
results[29, 0]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 30.0),
Tuple.Create(450.0, 25.0)
}; 
results[29, 1]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 45.0),
Tuple.Create(600.0, 25.0)
}; 
// Row 29 is the first row with both columns 2 and 3 empty. Rows 34 and 35 have the same shape,
// with only columns 0 and 1 filled.
results[29, 2]= new List<Tuple<double, double>>{}; 
results[29, 3]= new List<Tuple<double, double>>{}; 
results[30, 0]= new List<Tuple<double, double>> {
Tuple.Create(250.0, 25.0)
}; 
results[30, 1]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 25.0)
}; 
results[30, 2]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 25.0)
}; 
results[30, 3]= new List<Tuple<double, double>> {
Tuple.Create(500.0, 40.0),
Tuple.Create(550.0, 25.0)
}; 
results[31, 0]= new List<Tuple<double, double>> {
Tuple.Create(300.0, 25.0)
}; 
results[31, 1]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 25.0)
}; 
results[31, 2]= new List<Tuple<double, double>> {
Tuple.Create(500.0, 25.0)
}; 
results[31, 3]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 25.0)
}; 
results[32, 0]= new List<Tuple<double, double>> {
Tuple.Create(350.0, 25.0)
}; 
results[32, 1]= new List<Tuple<double, double>> {
Tuple.Create(450.0, 25.0)
}; 
results[32, 2]= new List<Tuple<double, double>> {
Tuple.Create(550.0, 50.0),
Tuple.Create(600.0, 25.0)
}; 
results[32, 3]= new List<Tuple<double, double>>{}; 
results[33, 0]= new List<Tuple<double, double>> {
Tuple.Create(400.0, 25.0)
}; 
results[33, 1]= new List<Tuple<double, double>> {
Tuple.Create(500.0, 60.0),
Tuple.Create(550.0, 25.0)
}; 
results[33, 2]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 80.0)
}; 
results[33, 3] = new List<Tuple<double, double>> { };
results[34,0] = new List<Tuple<double, double>> {
Tuple.Create(450.0, 25.0)
}; 
results[34,1]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 25.0)
}; 
results[34,2]= new List<Tuple<double, double>>{}; 
results[34,3]= new List<Tuple<double, double>>{}; 
// At 500, this is the largest first value anywhere in column 0.
results[35,0]= new List<Tuple<double, double>> {
Tuple.Create(500.0, 25.0)
}; 
results[35,1]= new List<Tuple<double, double>> {
Tuple.Create(600.0, 80.0)
}; 
results[35,2]= new List<Tuple<double, double>>{}; 
results[35,3]= new List<Tuple<double, double>>{}; 
// Item1 selects the row and Item2 the column. Nothing here checks that they fall inside 36 by 4.
Tuple<int,int> index = GetIndexes(resistanceType, lambda, n);
            // The stored list is returned without copying, sorting or filtering, so an empty cell
            // reaches the caller as an empty list.
            return results[index.Item1, index.Item2];
        }
    }
}
