/*
 * Builds a lookup table of candidate (width, concrete cover) pairs for columns and returns the one
 * cell picked by GetIndexes from the resistance type, lambda and n. Every call fills a fresh 36 by
 * 4 array of lists first, then asks GetIndexes for a row and column and returns that cell's list.
 * Each cell holds zero, one or two pairs, and an empty list marks a combination with no tabulated
 * option. Rows come in three groups of twelve labelled R26, R64 and R87. Each group has a plain
 * block, an n08 block and an n05 block, with four lambda rows in each block.
 */
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using System;
using System.Collections;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Class containing methods to check fire resistance of columns according to EN1992-1-2 Tab. 5.3a
    /// </summary>
    static partial class CheckFireResistanceColumnEC2
    {
        /// <summary>
        /// Gets the a table of possible dimensions of the element and concrete cover
        /// </summary>
        /// <returns> List of dimensions (width, concrete cover) </returns>
        public static IList<Tuple<double, double>> Table_c3(FrResistanceType resistanceType, int lambda, double n)
        {
            // Result is a scratch variable reused by every cell block. Each block assigns it a
            // newly constructed list and stores that reference in the array, so no two cells share
            // a list. Reassigning Result later does not change a cell already stored. After
            // filling, Result still refers to the last list built (row 35, column 3), but the
            // method returns the array cell, not this variable.
            List<Tuple<double, double>> Result;
            // The array is 36 rows by 4 columns and is rebuilt on every call, so each returned
            // list is a new object that a caller may modify without affecting later lookups. All
            // 144 cells are assigned below, so none stays null. The region labels follow row = 12
            // × group (R26, R64, R87) + 4 × block (plain, n08, n05) + lambda position 0..3. For
            // example, R64_n08_lambda3 sits at 12 + 4 + 2 = 18.
            List<Tuple<double, double>>[,] columnsDim = new List<Tuple<double, double>>[36, 4];

            /* Class R26 */
            #region R26_lambda1

            {
                // Row 0 opens the R26 group. Each row block declares its own i and each cell block
                // its own j inside nested braces, so the same names can be redeclared in every
                // block. A copied block that keeps a stale i or j compiles fine but overwrites
                // another cell and leaves its intended cell null.
                int i = 0;
                {
                    // Column index j runs 0 to 3 in every row, matching the array's second
                    // dimension of 4.
                    int j = 0;
                    // This single option, 150 with cover 25, has the smallest first value anywhere
                    // in the table.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(150.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // When a cell holds two pairs, they are listed with ascending first value and
                    // descending second value: here 400 comes with 40, while 550 needs only 25.
                    // Every two-pair cell in the table keeps this order, so a caller scanning the
                    // list meets the narrower option first.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(400.0, 40.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    // The same pair (550, 25) also appears in column 1 of this row and in several
                    // other rows, but each occurrence is its own List instance.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    // An empty list, not null, marks a cell with no tabulated option, so a caller
                    // gets Count == 0 and can iterate without a null check. Column 3 is empty in
                    // every one of the 36 rows.
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_lambda1

            #region R26_lambda2

            {
                // In row 1 (R26_lambda2), column 0 rises from 150 in row 0 to 200 at the same
                // cover of 25.
                int i = 1;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(200.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // This cell keeps only the wider alternative of row 0 column 1, so it holds
                    // one pair instead of two.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    // Column 2 holds pairs in only four rows: 0, 1, 6 and 12. In every other row,
                    // columns 2 and 3 are both empty.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 35.0), Tuple.Create(600.0, 30.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_lambda2

            #region R26_lambda3

            {
                // Row 2 (R26_lambda3) has options only in columns 0 and 1. A lookup resolving to
                // (2, 1) returns [(550, 30), (600, 25)], and (2, 2) returns an empty list.
                int i = 2;
                {
                    int j = 0;
                    // Each entry is a separate (width, cover) pair: for (2, 0) the caller receives
                    // 250 with 30 and 300 with 25, not a span between them.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(250.0, 30.0), Tuple.Create(300.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // The cover drop between the two options here is only 5 for 50 more width, the
                    // smallest step the table uses.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 30.0), Tuple.Create(600.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_lambda3

            #region R26_lambda4

            {
                // Row 3 closes the plain R26 block. The n08 block starts at row 4 = 0 × 12 + 1 × 4
                // + 0.
                int i = 3;
                {
                    int j = 0;
                    // The two options are 250 apart in width, the largest such gap in any two-pair
                    // cell: 300 with 40 versus 550 with 25.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(300.0, 40.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // The first value 600 is the largest used anywhere in the table, so when it
                    // appears alone, as here with cover 50, the list offers no wider alternative.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_lambda4

            #region R26_n08_lambda1

            {
                // Row 4 opens the R26 n08 block. Its lambda1 row has content only in column 0, so
                // lookups for columns 1 to 3 here yield empty lists.
                int i = 4;
                {
                    int j = 0;
                    // This pair list matches row 0 column 1 in content but is a separate object,
                    // and editing one returned list cannot reach the other cell.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(400.0, 40.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n08_lambda1

            #region R26_n08_lambda2

            {
                // Row 5 (R26_n08_lambda2) likewise fills only column 0, with the single pair (550,
                // 25).
                int i = 5;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n08_lambda2

            #region R26_n08_lambda3

            {
                // Row 6 (R26_n08_lambda3) is the fullest row in the table: columns 0, 1 and 2 each
                // hold two pairs, six in total.
                int i = 6;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(300.0, 35.0), Tuple.Create(500.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // Along this row the starting requirement grows with the column index: column
                    // 0 begins at (300, 35), column 1 at (500, 50) and column 2 at (550, 50).
                    Result = new List<Tuple<double, double>>() { Tuple.Create(500.0, 50.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    // Indexes (6, 2) return exactly this list, [(550, 50), (600, 40)]. Row 8
                    // column 1 below holds the same values in a distinct list.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 40.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n08_lambda3

            #region R26_n08_lambda4

            {
                // Row 7 ends the R26 n08 block, with two options in each of columns 0 and 1 and
                // nothing beyond.
                int i = 7;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(350.0, 40.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // Here the wider option saves 10 of cover: 550 needs 40 and 600 needs 30.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0), Tuple.Create(600.0, 30.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n08_lambda4

            #region R26_n05_lambda1

            {
                // Row 8 = 0 × 12 + 2 × 4 + 0 opens the R26 n05 block, the last four rows of the
                // R26 group.
                int i = 8;
                {
                    int j = 0;
                    // Both options share a cover step of 25 with a width step of 100: 450 with 50
                    // against 550 with 25.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(450.0, 50.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 40.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n05_lambda1

            #region R26_n05_lambda2

            {
                // Row 9 (R26_n05_lambda2) fills columns 0 and 1 with one pair each.
                int i = 9;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 30.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // The pair (600, 80) carries the largest second value in the table. It also
                    // appears in rows 12, 14 and 24.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n05_lambda2

            #region R26_n05_lambda3

            {
                // Row 10 fills column 0 alone with (550, 35), and the other three columns return
                // empty lists.
                int i = 10;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 35.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n05_lambda3

            #region R26_n05_lambda4

            {
                // Row 11 is the last R26 row. Column 0 holds (550, 40), and the next row index,
                // 12, belongs to the R64 group.
                int i = 11;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R26_n05_lambda4

            /* Class R64 */
            #region R64_lambda1
            {
                // Row 12 = 1 × 12 opens the R64 group. It is the only R64 row with a non-empty
                // column 2.
                int i = 12;
                {
                    int j = 0;
                    // As in row 3 and row 7, the wider alternative here drops the cover to 25.
                    // This R64 row pairs 350 with 50 instead.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(350.0, 50.0), Tuple.Create(550.0, 25.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 45.0), Tuple.Create(600.0, 40.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    // Column 2 of this row offers only (600, 80), with no narrower alternative.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_lambda1

            #region R64_lambda2

            {
                // Row 13 (R64_lambda2) has two options in each of columns 0 and 1, and both cells
                // offer 600 as the wider choice.
                int i = 13;
                {
                    int j = 0;
                    // At 30, this is the largest cover difference between the two options of any
                    // cell: 500 needs 60 and 600 needs 30.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(500.0, 60.0), Tuple.Create(600.0, 30.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0), Tuple.Create(600.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_lambda2

            #region R64_lambda3

            {
                // Row 14 (R64_lambda3) has one pair in each of columns 0 and 1. Column 1 repeats
                // the (600, 80) option seen in rows 9 and 12.
                int i = 14;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_lambda3

            #region R64_lambda4

            {
                // Row 15 closes the plain R64 block, and only column 0 is filled.
                int i = 15;
                {
                    int j = 0;
                    // The same two options, (550, 50) and (600, 45), recur in row 19 column 0.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 45.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_lambda4

            #region R64_n08_lambda1

            {
                // Row 16 = 12 + 4 starts the R64 n08 block. Only column 0 is filled here.
                int i = 16;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0), Tuple.Create(600.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n08_lambda1
            #region R64_n08_lambda2

            {
                // Row 17 (R64_n08_lambda2) has just one option overall.
                int i = 17;
                {
                    int j = 0;
                    // (600, 70) is a recurring single option. It also appears in rows 19, 22, 26
                    // and 30.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 70.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n08_lambda2

            #region R64_n08_lambda3

            {
                // Row 18 is the worked layout example, 12 + 4 + 2, and has options in columns 0
                // and 1.
                int i = 18;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 40.0), Tuple.Create(600.0, 30.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    // Here a single option 550 with cover 50 stands alone, with no 600 alternative
                    // listed.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n08_lambda3

            #region R64_n08_lambda4

            {
                // Row 19 ends the R64 n08 block, with two options in column 0 and one in column 1.
                int i = 19;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0), Tuple.Create(600.0, 45.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 70.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n08_lambda4

            #region R64_n05_lambda1

            {
                // Row 20 = 12 + 8 opens the R64 n05 block. From here to the end of the R64 group
                // only column 0 ever holds a pair.
                int i = 20;
                {
                    int j = 0;
                    // The options differ by 50 in width and only 5 in cover.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 55.0), Tuple.Create(600.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n05_lambda1

            #region R64_n05_lambda2

            {
                // Row 21 (R64_n05_lambda2) repeats row 16's column 0 values, (550, 60) and (600,
                // 50).
                int i = 21;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0), Tuple.Create(600.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n05_lambda2

            #region R64_n05_lambda3

            {
                // Row 22 (R64_n05_lambda3) holds one option, in column 0.
                int i = 22;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 70.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n05_lambda3

            #region R64_n05_lambda4

            {
                // Row 23 (R64_n05_lambda4) is empty in all four columns, so any lookup landing on
                // it returns an empty list whatever the column.
                int i = 23;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R64_n05_lambda4

            /* Class R87 */
            #region R87_lambda1

            {
                // Row 24 = 2 × 12 opens the R87 group, the sparsest one: of its twelve rows, only
                // 24, 25, 26 and 30 hold any pair.
                int i = 24;
                {
                    int j = 0;
                    // Every non-empty R87 cell holds a single pair, and all its first values are
                    // 550 or 600.
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 50.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 80.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_lambda1

            #region R87_lambda2

            {
                // Row 25 (R87_lambda2) fills column 0 with (550, 60) and leaves columns 1 to 3
                // empty.
                int i = 25;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(550.0, 60.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_lambda2

            #region R87_lambda3

            {
                // Row 26 (R87_lambda3) holds only (600, 70), in column 0.
                int i = 26;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 70.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_lambda3

            #region R87_lambda4

            {
                // Row 27 (R87_lambda4) is empty in every column, though it belongs to the plain
                // block.
                int i = 27;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_lambda4

            #region R87_n08_lambda1

            {
                // Rows 28 and 29 (R87_n08, lambda1 and lambda2) are empty in every column.
                int i = 28;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_n08_lambda1

            #region R87_n08_lambda2

            {
                // Row 29 is kept as four empty lists so that index 29 still yields a non-null
                // result.
                int i = 29;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_n08_lambda2

            #region R87_n08_lambda3
            {
                // Row 30 is the only R87 row outside the plain block with an entry: (600, 70) in
                // column 0.
                int i = 30;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { Tuple.Create(600.0, 70.0) };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }
            #endregion R87_n08_lambda3
            #region R87_n08_lambda4
            {
                // Row 31 closes the R87 n08 block and is empty throughout.
                int i = 31;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_n08_lambda4

            #region R87_n05_lambda1

            {
                // Rows 32 to 35 form the R87 n05 block and are empty in every column. They are
                // still filled with empty lists so that the returned reference is never null.
                int i = 32;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_n05_lambda1

            #region R87_n05_lambda2

            {
                // Row 33 is empty, like every R87 n05 row.
                int i = 33;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_n05_lambda2

            #region R87_n05_lambda3

            {
                // Row 34 is empty, like every R87 n05 row.
                int i = 34;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }

            #endregion R87_n05_lambda3

            #region R87_n05_lambda4
            {
                // Row 35 is the last index the array's first dimension of 36 allows. Adding a row
                // needs that size raised in the declaration, or the assignment throws
                // IndexOutOfRangeException.
                int i = 35;
                {
                    int j = 0;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }

                {
                    int j = 1;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 2;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
                {
                    int j = 3;
                    Result = new List<Tuple<double, double>>() { };
                    columnsDim[i, j] = Result;
                }
            }
            #endregion R87_n05_lambda4

            // GetIndexes receives the same three arguments as this method, and its Item1 and Item2
            // are used directly as row and column. The table is complete before this call, and
            // GetIndexes has no access to the local array.
            var indexes = GetIndexes(resistanceType, lambda, n);

            // Item1 must be 0 to 35 and Item2 must be 0 to 3, or array indexing throws
            // IndexOutOfRangeException. Within those ranges the result is a non-null list of zero
            // to two pairs. For example, (18, 0) returns [(550, 40), (600, 30)].
            return columnsDim[indexes.Item1, indexes.Item2];
        }
    }
}
