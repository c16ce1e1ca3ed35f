/*
 * Holds a fixed grid of short lists of number pairs and returns the one list that a row and column
 * index picks out. LookupResistanceCurve builds a 36-by-4 grid on every call and gives every cell
 * zero, one or two pairs. It then passes resistanceType, category and parameter to
 * GetResistanceIndices, which is resolved within FireResistanceLookup, and uses the returned tuple
 * to choose a cell. The grid lives only for the length of the call, so calls share no state and
 * need no setup or ordering.
 */
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using System;
using System.Collections.Generic;

namespace FireResistance
{
	internal static partial class FireResistanceLookup
	{
		/// <summary>
		/// Returns the list stored at the cell that GetResistanceIndices chooses. The method reads
		/// none of its three arguments itself and only forwards them. The result is never null,
		/// because every cell of the grid is assigned below, but it can be empty. The list is newly
		/// built on each call, so a caller may add or remove entries without changing what later
		/// calls return. Across the table the first value of a pair ranges from 150 to 600 and the
		/// second from 25 to 80.
		/// </summary>
		public static IList<Tuple<double, double>> LookupResistanceCurve( FrResistanceType resistanceType, int category, double parameter)
		{	
			// A [36,4] array gives rows 0 to 35 and columns 0 to 3. Its elements start as null.
			// All 144 cells are assigned before the lookup, so deleting any one assignment would
			// make that cell come back as null instead of as a list. Each call allocates the array
			// and all 144 lists again.
			List<Tuple<double , double>> [,]  curves =new List< Tuple<double , double>>[36,4];		
			// In row 0, as in rows 1 to 5, column 0 holds the single pair (150, 25).
			curves [ 0 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			curves [ 0 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			// In every two-entry list in the table the first value rises from the first pair to
			// the second, and the second value falls. Here 250 goes to 300 while 35 drops to 25,
			// so the entries of a list are stored in ascending order of their first value.
			curves [ 0 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 35d ),
				Tuple . Create ( 300d , 25d )
								} ;
						
			curves [ 0 , 3 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 40d ),
				Tuple . Create ( 550d , 25d )
								} ;
						
			// Within a row, the first values generally grow as the column index grows. In row 1,
			// column 0 starts at 150 and column 3 sits at 550.
			curves [ 1 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			// Worked lookup: if GetResistanceIndices returns (1, 1), the method returns the list
			// [(150, 30), (200, 25)].
			curves [ 1 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 30d ),
				Tuple . Create ( 200d , 25d )
								} ;
						
			curves [ 1 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 300d , 35d ),
				Tuple . Create ( 450d , 25d )
								} ;
						
			curves [ 1 , 3 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 30d )
								} ;
						
			curves [ 2 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			curves [ 2 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 30d ),
				Tuple . Create ( 250d , 25d )
								} ;
						
			curves [ 2 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 400d , 40d ),
				Tuple . Create ( 500d , 25d )
								} ;
						
			curves [ 2 , 3 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 40d )
								} ;
						
			curves [ 3 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			curves [ 3 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 35d ),
				Tuple . Create ( 300d , 25d )
								} ;
						
			curves [ 3 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 450d , 50d ),
				Tuple . Create ( 550d , 25d )
								} ;
						
			// [3,3] is the first empty cell. A lookup that lands here returns a list with Count 0
			// rather than null, so callers must handle an empty result.
			curves [ 3 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 4 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			curves [ 4 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 40d ),
				Tuple . Create ( 400d , 25d )
								} ;
						
			curves [ 4 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 40d ),
				Tuple . Create ( 600d , 30d )
								} ;
						
			curves [ 4 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 5 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 25d )
								} ;
						
			curves [ 5 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 300d , 40d ),
				Tuple . Create ( 500d , 25d )
								} ;
						
			curves [ 5 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 40d )
								} ;
						
			curves [ 5 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			// Row 6 is the first row whose column 0 holds two pairs instead of the single (150,
			// 25) of rows 0 to 5.
			curves [ 6 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 30d ),
				Tuple . Create ( 200d , 25d )
								} ;
						
			curves [ 6 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 40d ),
				Tuple . Create ( 450d , 25d )
								} ;
						
			curves [ 6 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 450d , 50d ),
				Tuple . Create ( 550d , 30d )
								} ;
						
			// Column 3 is filled only in rows 0, 1, 2, 6, 7 and 12. Every other row leaves it
			// empty.
			curves [ 6 , 3 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 40d )
								} ;
						
			curves [ 7 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 150d , 35d ),
				Tuple . Create ( 250d , 25d )
								} ;
						
			curves [ 7 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 40d ),
				Tuple . Create ( 500d , 25d )
								} ;
						
			curves [ 7 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 40d ),
				Tuple . Create ( 550d , 35d )
								} ;
						
			curves [ 7 , 3 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 60d )
								} ;
						
			curves [ 8 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 35d ),
				Tuple . Create ( 300d , 25d )
								} ;
						
			curves [ 8 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 300d , 45d ),
				Tuple . Create ( 550d , 25d )
								} ;
						
			curves [ 8 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 55d ),
				Tuple . Create ( 550d , 40d )
								} ;
						
			curves [ 8 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			// In row 9 the second value of column 0 falls from 40 to 25 over a first-value span of
			// 200 to 500. That span is wider than in most other two-entry lists.
			curves [ 9 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 40d ),
				Tuple . Create ( 500d , 25d )
								} ;
						
			curves [ 9 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 400d , 40d ),
				Tuple . Create ( 600d , 30d )
								} ;
						
			curves [ 9 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 45d )
								} ;
						
			curves [ 9 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 10 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 40d ),
				Tuple . Create ( 550d , 25d )
								} ;
						
			curves [ 10 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 40d ),
				Tuple . Create ( 550d , 35d )
								} ;
						
			// [10,2] holds a single pair, and column 3 of the same row is empty.
			curves [ 10 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 60d )
								} ;
						
			curves [ 10 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 11 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 40d ),
				Tuple . Create ( 600d , 25d )
								} ;
						
			curves [ 11 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 45d ),
				Tuple . Create ( 600d , 35d )
								} ;
						
			// [11,2] is the first empty cell in column 2. Row 11 is therefore the first row in
			// which only columns 0 and 1 hold pairs.
			curves [ 11 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 11 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 12 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 40d ),
				Tuple . Create ( 450d , 25d )
								} ;
						
			curves [ 12 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 300d , 50d ),
				Tuple . Create ( 500d , 25d )
								} ;
						
			curves [ 12 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 55d ),
				Tuple . Create ( 600d , 40d )
								} ;
						
			// [12,3] is the last non-empty cell in column 3. From row 13 to row 35 that column is
			// always an empty list.
			curves [ 12 , 3 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 80d )
								} ;
						
			curves [ 13 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 200d , 50d ),
				Tuple . Create ( 500d , 25d )
								} ;
						
			curves [ 13 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 350d , 50d ),
				Tuple . Create ( 550d , 35d )
								} ;
						
			curves [ 13 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d ),
				Tuple . Create ( 600d , 50d )
								} ;
						
			curves [ 13 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 14 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 45d ),
				Tuple . Create ( 550d , 25d )
								} ;
						
			curves [ 14 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 45d ),
				Tuple . Create ( 550d , 40d )
								} ;
						
			curves [ 14 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 60d )
								} ;
						
			curves [ 14 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 15 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 50d ),
				Tuple . Create ( 550d , 30d )
								} ;
						
			curves [ 15 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 50d ),
				Tuple . Create ( 550d , 45d )
								} ;
						
			curves [ 15 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 80d )
								} ;
						
			curves [ 15 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 16 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 300d , 50d ),
				Tuple . Create ( 550d , 35d )
								} ;
						
			curves [ 16 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 45d )
								} ;
						
			// Rows 16 and 17 fill only columns 0 and 1. Their column 1 pairs start at 550 and end
			// at 600.
			curves [ 16 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 16 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 17 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 350d , 50d ),
				Tuple . Create ( 600d , 35d )
								} ;
						
			curves [ 17 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d ),
				Tuple . Create ( 600d , 50d )
								} ;
						
			curves [ 17 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 17 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 18 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 250d , 50d ),
				Tuple . Create ( 550d , 25d )
								} ;
						
			curves [ 18 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 50d ),
				Tuple . Create ( 550d , 40d )
								} ;
						
			// [18,2] holds a single pair, (550, 50), while column 3 of the same row stays empty.
			curves [ 18 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d )
								} ;
						
			curves [ 18 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 19 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 300d , 50d ),
				Tuple . Create ( 600d , 25d )
								} ;
						
			curves [ 19 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 55d ),
				Tuple . Create ( 550d , 45d )
								} ;
						
			curves [ 19 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d ),
				Tuple . Create ( 600d , 55d )
								} ;
						
			curves [ 19 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 20 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 400d , 50d ),
				Tuple . Create ( 550d , 35d )
								} ;
						
			curves [ 20 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 60d ),
				Tuple . Create ( 600d , 45d )
								} ;
						
			curves [ 20 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 80d )
								} ;
						
			curves [ 20 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 21 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 450d , 50d ),
				Tuple . Create ( 600d , 40d )
								} ;
						
			// [21,1] holds a single pair, (550, 50), and columns 2 and 3 of row 21 are empty.
			curves [ 21 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d )
								} ;
						
			curves [ 21 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 21 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 22 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 50d ),
				Tuple . Create ( 550d , 45d )
								} ;
						
			curves [ 22 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d ),
				Tuple . Create ( 600d , 55d )
								} ;
						
			curves [ 22 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 22 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 23 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 45d )
								} ;
						
			curves [ 23 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 70d )
								} ;
						
			curves [ 23 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 23 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 24 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 45d ),
				Tuple . Create ( 550d , 30d )
								} ;
						
			curves [ 24 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 55d )
								} ;
						
			// [24,2] is the last non-empty cell in column 2. From row 25 onward column 2 is always
			// an empty list.
			curves [ 24 , 2 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 75d )
								} ;
						
			curves [ 24 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 25 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 50d ),
				Tuple . Create ( 600d , 40d )
								} ;
						
			curves [ 25 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d )
								} ;
						
			curves [ 25 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 25 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 26 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 500d , 60d ),
				Tuple . Create ( 550d , 50d )
								} ;
						
			curves [ 26 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 70d )
								} ;
						
			curves [ 26 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 26 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 27 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 55d )
								} ;
						
			curves [ 27 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 75d )
								} ;
						
			curves [ 27 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 27 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			// Row 28 is the first row in which only column 0 is filled. Rows 29 and 32 to 35 are
			// the same, while rows 30 and 31 fill columns 0 and 1 again.
			curves [ 28 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d )
								} ;
						
			curves [ 28 , 1 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 28 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 28 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 29 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 60d )
								} ;
						
			curves [ 29 , 1 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 29 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 29 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 30 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 50d ),
				Tuple . Create ( 600d , 45d )
								} ;
						
			curves [ 30 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 70d )
								} ;
						
			curves [ 30 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 30 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 31 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 550d , 60d ),
				Tuple . Create ( 600d , 55d )
								} ;
						
			// [31,1] is the last non-empty cell in column 1. It holds the single pair (600, 75).
			curves [ 31 , 1 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 75d )
								} ;
						
			curves [ 31 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 31 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			// Rows 32 to 35 each hold one pair with first value 600. Their second values are 65,
			// 70, 75 and 80, rising by 5 per row.
			curves [ 32 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 65d )
								} ;
						
			curves [ 32 , 1 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 32 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 32 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 33 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 70d )
								} ;
						
			curves [ 33 , 1 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 33 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 33 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 34 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 75d )
								} ;
						
			curves [ 34 , 1 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 34 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 34 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			// Row 35 is the last row of the grid. Its only pair is (600, 80), which is the largest
			// second value in the table and is shared with [12,3], [15,2] and [20,2].
			curves [ 35 , 0 ] =  new List<Tuple<double , double>>	() {
				Tuple . Create ( 600d , 80d )
								} ;
						
			curves [ 35 , 1 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 35 , 2 ] =  new List<Tuple<double , double>>	(){
								};
			curves [ 35 , 3 ] =  new List<Tuple<double , double>>	(){
								};
			// Item1 is used as the row and Item2 as the column. If Item1 falls outside 0 to 35, or
			// Item2 outside 0 to 3, the array access below throws IndexOutOfRangeException. The
			// three arguments are passed on unchanged.
			Tuple < int , int > indices = GetResistanceIndices (resistanceType , category , parameter ) ;

			// Returns a reference to the cell's list object itself, not a copy. Because the grid
			// is dropped when the method returns, the caller holds the only reference to that
			// list.
			return curves 
						[ indices .Item1 , indices.Item2 ];
		}
	}
}
