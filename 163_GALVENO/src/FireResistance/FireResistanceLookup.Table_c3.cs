/*
 * Returns a small list of number pairs for a fire resistance type, an integer step and a double
 * value, by picking one cell of a fixed 36 by 4 table. The method rebuilds the whole table on
 * every call, then asks GetResistanceIndices for a row and column and returns the list stored
 * there. The result depends only on that index pair, since all three inputs go straight to
 * GetResistanceIndices and are used nowhere else. There is no shared state between calls, so calls
 * may come in any order and a caller may modify the returned list without affecting later lookups.
 */
namespace FireResistance
{
    using System;
    using System.Collections.Generic;
    using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;

	#region Class

	internal static partial class FireResistanceLookup
	{
        #region Methods

			/// <summary>
            /// Gets the tabulated pairs of values for the given fire resistance type, step and input value
            /// </summary>
            /// <param name="stressStrainDiagram">The fire resistance type.</param>
			/// <param name="astep">The step value</param>
            /// <param name="phi">The input value.</param>
			public static IList<Tuple<double,double>> GetResistanceEntries2(FrResistanceType stressStrainDiagram, int astep, double phi)
            {
			 // The first dimension has 36 rows (0 to 35) and the second has 4 columns (0 to 3).
			 // Every one of the 144 cells is assigned a list below, so no cell is left null and a
			 // lookup never returns null. Because the array and its lists are created inside the
			 // method, each call allocates them again.
			 var values = new List<Tuple<double, double>>[36,4];
	    	 // Each cell holds zero, one or two pairs. In every two-pair cell the first value
	    	 // rises and the second falls. For example, cell [0,1] goes from (400, 40) to (550,
	    	 // 25). Across the whole table the first values range from 150 to 600 and the second
	    	 // values from 25 to 80.
	    	 values[0,0] = new List<Tuple<double,double>>(){Tuple.Create(150.0,25.0)};
			 // A caller that reads pairs in list order therefore sees the smaller first value
			 // first. Cell [0,1] is one of the few rows where column 1 holds two entries, ending
			 // at the same (550, 25) pair that [0,2] holds alone.
			 values[0,1] = new List<Tuple<double,double>>(){Tuple.Create(400.0,40.0),Tuple.Create(550.0,25.0)};
			 values[0,2] = new List<Tuple<double,double>>(){Tuple.Create(550.0,25.0)};
			 // Column 3 is empty in every row of the table. An index pair with Item2 equal to 3
			 // always yields an empty list, never an exception.
			 values[0,3] = new List<Tuple<double,double>>();
			 values[1,0] = new List<Tuple<double,double>>(){Tuple.Create(200.0,25.0)};
			 values[1,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,25.0)};
			 values[1,2] = new List<Tuple<double,double>>(){Tuple.Create(550.0,35.0),Tuple.Create(600.0,30.0)};
			 values[1,3] = new List<Tuple<double,double>>();
			 values[2,0] = new List<Tuple<double,double>>(){Tuple.Create(250.0,30.0),Tuple.Create(300.0,25.0)};
			 values[2,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,30.0),Tuple.Create(600.0,25.0)};
			 // From row 2 on, column 2 holds pairs only in rows 6 and 12; in every other row it is
			 // empty. A lookup there yields an empty list rather than falling back to a
			 // neighbouring column.
			 values[2,2] = new List<Tuple<double,double>>();
			 values[2,3] = new List<Tuple<double,double>>();
			 values[3,0] = new List<Tuple<double,double>>(){Tuple.Create(300.0,40.0),Tuple.Create(550.0,25.0)};
			 values[3,1] = new List<Tuple<double,double>>(){Tuple.Create(600.0,50.0)};
			 values[3,2] = new List<Tuple<double,double>>();
			 values[3,3] = new List<Tuple<double,double>>();
			 values[4,0] = new List<Tuple<double,double>>(){Tuple.Create(400.0,40.0),Tuple.Create(550.0,25.0)};
			 values[4,1] = new List<Tuple<double,double>>();
			 values[4,2] = new List<Tuple<double,double>>();
			 values[4,3] = new List<Tuple<double,double>>();
			 values[5,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,25.0)};
			 values[5,1] = new List<Tuple<double,double>>();
			 values[5,2] = new List<Tuple<double,double>>();
			 values[5,3] = new List<Tuple<double,double>>();
			 values[6,0] = new List<Tuple<double,double>>(){Tuple.Create(300.0,35.0),Tuple.Create(500.0,25.0)};
			 values[6,1] = new List<Tuple<double,double>>(){Tuple.Create(500.0,50.0),Tuple.Create(550.0,25.0)};
			 values[6,2] = new List<Tuple<double,double>>(){Tuple.Create(550.0,50.0),Tuple.Create(600.0,40.0)};
			 values[6,3] = new List<Tuple<double,double>>();
			 values[7,0] = new List<Tuple<double,double>>(){Tuple.Create(350.0,40.0),Tuple.Create(550.0,25.0)};
			 values[7,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,40.0),Tuple.Create(600.0,30.0)};
			 values[7,2] = new List<Tuple<double,double>>();
			 values[7,3] = new List<Tuple<double,double>>();
			 values[8,0] = new List<Tuple<double,double>>(){Tuple.Create(450.0,50.0),Tuple.Create(550.0,25.0)};
			 values[8,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,50.0),Tuple.Create(600.0,40.0)};
			 values[8,2] = new List<Tuple<double,double>>();
			 values[8,3] = new List<Tuple<double,double>>();
			 values[9,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,30.0)};
			 // The (600, 80) pair appears only in single-entry cells: [9,1], [12,2], [14,1] and
			 // [24,1]. It is the largest second value anywhere in the table.
			 values[9,1] = new List<Tuple<double,double>>(){Tuple.Create(600.0,80.0)};
			 values[9,2] = new List<Tuple<double,double>>();
			 values[9,3] = new List<Tuple<double,double>>();
			 values[10,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,35.0)};
			 values[10,1] = new List<Tuple<double,double>>();
			 values[10,2] = new List<Tuple<double,double>>();
			 values[10,3] = new List<Tuple<double,double>>();
			 values[11,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,40.0)};
			 values[11,1] = new List<Tuple<double,double>>();
			 values[11,2] = new List<Tuple<double,double>>();
			 values[11,3] = new List<Tuple<double,double>>();
			 values[12,0] = new List<Tuple<double,double>>(){Tuple.Create(350.0,50.0),Tuple.Create(550.0,25.0)};
			 values[12,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,45.0),Tuple.Create(600.0,40.0)};
			 values[12,2] = new List<Tuple<double,double>>(){Tuple.Create(600.0,80.0)};
			 values[12,3] = new List<Tuple<double,double>>();
			 values[13,0] = new List<Tuple<double,double>>(){Tuple.Create(500.0,60.0),Tuple.Create(600.0,30.0)};
			 values[13,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,60.0),Tuple.Create(600.0,50.0)};
			 values[13,2] = new List<Tuple<double,double>>();
			 values[13,3] = new List<Tuple<double,double>>();
			 values[14,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,40.0)};
			 values[14,1] = new List<Tuple<double,double>>(){Tuple.Create(600.0,80.0)};
			 values[14,2] = new List<Tuple<double,double>>();
			 values[14,3] = new List<Tuple<double,double>>();
			 values[15,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,50.0),Tuple.Create(600.0,45.0)};
			 values[15,1] = new List<Tuple<double,double>>();
			 values[15,2] = new List<Tuple<double,double>>();
			 values[15,3] = new List<Tuple<double,double>>();
			 values[16,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,60.0),Tuple.Create(600.0,50.0)};
			 values[16,1] = new List<Tuple<double,double>>();
			 values[16,2] = new List<Tuple<double,double>>();
			 values[16,3] = new List<Tuple<double,double>>();
			 values[17,0] = new List<Tuple<double,double>>(){Tuple.Create(600.0,70.0)};
			 values[17,1] = new List<Tuple<double,double>>();
			 values[17,2] = new List<Tuple<double,double>>();
			 values[17,3] = new List<Tuple<double,double>>();
			 values[18,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,40.0),Tuple.Create(600.0,30.0)};
			 values[18,1] = new List<Tuple<double,double>>(){Tuple.Create(550.0,50.0)};
			 values[18,2] = new List<Tuple<double,double>>();
			 values[18,3] = new List<Tuple<double,double>>();
			 values[19,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,50.0),Tuple.Create(600.0,45.0)};
			 values[19,1] = new List<Tuple<double,double>>(){Tuple.Create(600.0,70.0)};
			 values[19,2] = new List<Tuple<double,double>>();
			 values[19,3] = new List<Tuple<double,double>>();
			 values[20,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,55.0),Tuple.Create(600.0,50.0)};
			 values[20,1] = new List<Tuple<double,double>>();
			 values[20,2] = new List<Tuple<double,double>>();
			 values[20,3] = new List<Tuple<double,double>>();
			 values[21,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,60.0),Tuple.Create(600.0,50.0)};
			 values[21,1] = new List<Tuple<double,double>>();
			 values[21,2] = new List<Tuple<double,double>>();
			 values[21,3] = new List<Tuple<double,double>>();
			 values[22,0] = new List<Tuple<double,double>>(){Tuple.Create(600.0,70.0)};
			 values[22,1] = new List<Tuple<double,double>>();
			 values[22,2] = new List<Tuple<double,double>>();
			 values[22,3] = new List<Tuple<double,double>>();
			 // Row 23 has no pairs in any column, so every index pair that lands on it returns an
			 // empty list.
			 values[23,0] = new List<Tuple<double,double>>();
			 values[23,1] = new List<Tuple<double,double>>();
			 values[23,2] = new List<Tuple<double,double>>();
			 values[23,3] = new List<Tuple<double,double>>();
			 values[24,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,50.0)};
			 values[24,1] = new List<Tuple<double,double>>(){Tuple.Create(600.0,80.0)};
			 values[24,2] = new List<Tuple<double,double>>();
			 values[24,3] = new List<Tuple<double,double>>();
			 values[25,0] = new List<Tuple<double,double>>(){Tuple.Create(550.0,60.0)};
			 values[25,1] = new List<Tuple<double,double>>();
			 values[25,2] = new List<Tuple<double,double>>();
			 values[25,3] = new List<Tuple<double,double>>();
			 values[26,0] = new List<Tuple<double,double>>(){Tuple.Create(600.0,70.0)};
			 values[26,1] = new List<Tuple<double,double>>();
			 values[26,2] = new List<Tuple<double,double>>();
			 values[26,3] = new List<Tuple<double,double>>();
			 // Rows 27 to 29 are entirely empty. An empty result is therefore a normal outcome of
			 // this lookup, and callers have to handle a count of zero.
			 values[27,0] = new List<Tuple<double,double>>();
			 values[27,1] = new List<Tuple<double,double>>();
			 values[27,2] = new List<Tuple<double,double>>();
			 values[27,3] = new List<Tuple<double,double>>();
			 values[28,0] = new List<Tuple<double,double>>();
			 values[28,1] = new List<Tuple<double,double>>();
			 values[28,2] = new List<Tuple<double,double>>();
			 values[28,3] = new List<Tuple<double,double>>();
			 values[29,0] = new List<Tuple<double,double>>();
			 values[29,1] = new List<Tuple<double,double>>();
			 values[29,2] = new List<Tuple<double,double>>();
			 values[29,3] = new List<Tuple<double,double>>();
			 // Row 30 is the only row after 26 with any data, a single (600, 70) pair in column 0.
			 // Columns 1 to 3 of this row stay empty.
			 values[30,0] = new List<Tuple<double,double>>(){Tuple.Create(600.0,70.0)};
			 values[30,1] = new List<Tuple<double,double>>();
			 values[30,2] = new List<Tuple<double,double>>();
			 values[30,3] = new List<Tuple<double,double>>();
			 // Rows 31 to 35 are entirely empty but still allocated. This keeps the array
			 // dimensions valid for every row index from 0 to 35.
			 values[31,0] = new List<Tuple<double,double>>();
			 values[31,1] = new List<Tuple<double,double>>();
			 values[31,2] = new List<Tuple<double,double>>();
			 values[31,3] = new List<Tuple<double,double>>();
			 values[32,0] = new List<Tuple<double,double>>();
			 values[32,1] = new List<Tuple<double,double>>();
			 values[32,2] = new List<Tuple<double,double>>();
			 values[32,3] = new List<Tuple<double,double>>();
			 values[33,0] = new List<Tuple<double,double>>();
			 values[33,1] = new List<Tuple<double,double>>();
			 values[33,2] = new List<Tuple<double,double>>();
			 values[33,3] = new List<Tuple<double,double>>();
			 values[34,0] = new List<Tuple<double,double>>();
			 values[34,1] = new List<Tuple<double,double>>();
			 values[34,2] = new List<Tuple<double,double>>();
			 values[34,3] = new List<Tuple<double,double>>();
			 values[35,0] = new List<Tuple<double,double>>();
			 values[35,1] = new List<Tuple<double,double>>();
			 values[35,2] = new List<Tuple<double,double>>();
			 values[35,3] = new List<Tuple<double,double>>();

			// GetResistanceIndices maps the three inputs to a (row, column) tuple, and the table
			// itself plays no part in choosing it. A row outside 0 to 35 or a column outside 0 to
			// 3 makes the next line throw IndexOutOfRangeException.
			var index = GetResistanceIndices(stressStrainDiagram, astep, phi);
			// The list stored in the cell is returned as is, without copying. Since the table is
			// discarded when the method returns, the caller is its only owner.
			return values[index.Item1, index.Item2];
		}

         #endregion
      }

	#endregion
}
