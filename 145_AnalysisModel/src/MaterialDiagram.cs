/*
 * Holds a table of points and writes it as a TABLES1 card. ToString picks one of two layouts from
 * LongFormat: a short layout of 8-character fields with '+' continuation markers, or a long layout
 * of 16-character fields with '*' markers. Both layouts follow the same path. A header line
 * carries ID. Each kept point becomes an x/y text pair, and the pairs are packed into fixed-size
 * rows. A closing ENDT entry is padded out to a full final row. A point whose formatted x matches
 * the x of the last kept point is dropped. Values must be non-null before ToString is called.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace AnalysisModel
{
    public class MaterialDiagram : AnalysisElemBase, IMaterialDiagram, ILongFormatSupport
    {
        #region Class members



        private int tid;

        /// <summary>
        /// Points are read in list order. ToString does not sort them, so the duplicate-x filter
        /// only catches repeats that sit next to each other.
        /// </summary>
        private List<Point> values;

        #endregion Class members



        #region Constructors

        public MaterialDiagram()
        {
            values = new List<Point>();
            // The 8-character layout is used unless a caller switches this on.
            LongFormat = false;
        }
        #endregion Constructors




        #region Public methods
        /// <summary>
        /// ID of material diagram [Integer &gt; 0].
        /// </summary>
        public int ID
        {
            get
            {
                return tid;
            }
            set
            {
                tid = value;
            }
        }
        /// <summary>
        /// Points of  diagram, x - strain
        /// </summary>
        public List<Point> Values
        {
            get
            {
                return values;
            }
            set
            {
                // Stores the caller's list reference, not a copy, so later changes to that list
                // show up in the next ToString.
                values = value;
            }
        }

        /// <summary>
        /// Flag whether the table is written in the long (16 character field) format.
        /// </summary>
        public bool LongFormat { get; set; }

        #endregion Public methods



        #region ToString override

        /// <summary>
        /// Method overrides base ToString method.
        /// </summary>
        /// <returns>NASTRAN representation of meterial.</returns>
        public override String ToString()
        {
            String nastranFormattedString = "";

            // The two branches differ only in field widths, pairs per row and continuation marker.
            // Their duplicate filtering and ENDT padding are the same.
            if (LongFormat)
            {
                // The header is 8 + 4×16 + 8 = 80 characters plus a newline. "TABLES1*" fills the
                // first field, ID takes a 16-wide field, and '*' marks a continuation.
                nastranFormattedString = string.Format(
                        CultureInfo.InvariantCulture, "{0,-8}{1,-16}{2,-16}{3,-16}{4,-16}{5,-8}\n",
                        "TABLES1*",
                         ID,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         "*");

                List<string> fiRowValuesList = new List<string>();

                // Holds the x text of the last kept point. The comparison is on formatted text, so
                // two different doubles that format identically count as equal.
                string preValue = string.Empty;
                for (int i = 0; i < values.Count; ++i)
                {
                    Point po = values[i];

                    string xvalue = NastranFormat.DoubleToAnExtendFormatedString(po.X);
                    // two values are printed per line

                    if (i <= 0 || xvalue != preValue)
                    {
                        // preValue changes only when a point is kept. For x = 0, 0, 1 the second
                        // point is dropped and the first y stays. For x = 0, 1, 0 all three points
                        // are written.
                        preValue = xvalue;
                        fiRowValuesList.Add(string.Format(
                       CultureInfo.InvariantCulture,
                       "{0,-16}{1,-16}",
                        xvalue, NastranFormat.DoubleToAnExtendFormatedString(values[i].Y)));

                        // Two 32-character pairs fill the 64 data columns of a long row. Clearing
                        // the buffer after each flush leaves at most one pair pending after the
                        // loop.
                        if (fiRowValuesList.Count == 2)
                        {

                            nastranFormattedString += string.Format(
                                CultureInfo.InvariantCulture,
                                "{0,-8}{1,-16}{2,-16}{3,-8}", "*", fiRowValuesList[0], fiRowValuesList[1], "*");
                            nastranFormattedString += "\n";
                            fiRowValuesList.Clear();

                        }
                    }
                }
                // ENDT joins any leftover pair. With 3 points, the last row holds point 3 and
                // ENDT. With 4 points, two full rows are written and ENDT starts a new row.
                fiRowValuesList.Add(string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-16}{1,-16}",
                        "ENDT",
                        string.Empty));

                while (fiRowValuesList.Count < 2)
                {
                    fiRowValuesList.Add(string.Format(CultureInfo.InvariantCulture, "{0,-16}{1,-16}", string.Empty, string.Empty));
                }
                // The final row ends in an empty field and gets no newline, so the returned string
                // has no trailing line break.
                nastranFormattedString += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-16}{2,-16}{3,-8}",
                    "*", fiRowValuesList[0], fiRowValuesList[1], string.Empty);
            }
            else
            {
                // The header has ten 8-wide fields, 80 characters in total: the card name, ID,
                // seven blanks and the '+' continuation marker.
                nastranFormattedString = string.Format(
                        CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}\n",
                        "TABLES1",
                        ID,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         "+");

                // prepare all rows 
                // write 4 data per row
                List<string> fiRowValuesList = new List<string>();

                string preValue = string.Empty;
                for (int i = 0; i < values.Count; ++i)
                {
                    Point po = values[i];

                    string xvalue = NastranFormat.DoubleToStringFormated(po.X);

                    if (i <= 0 || xvalue != preValue)
                    {
                        preValue = xvalue;
                        fiRowValuesList.Add(string.Format(
                       CultureInfo.InvariantCulture,
                       "{0,-8}{1,-8}",
                        xvalue, NastranFormat.DoubleToStringFormated(values[i].Y)));

                        // Four 16-character pairs per row. With 5 distinct points, the first row
                        // holds points 1–4. The final row holds point 5, ENDT and two blank pairs.
                        if (fiRowValuesList.Count == 4)
                        {


                            nastranFormattedString += string.Format(
                                CultureInfo.InvariantCulture,
                                "{0,-8}{1}{2}{3}{4}{5,-8}",
                                "+",
                                fiRowValuesList[0],
                                fiRowValuesList[1],
                                fiRowValuesList[2],
                                fiRowValuesList[3],
                                "+");
                            nastranFormattedString += "\n";
                            fiRowValuesList.Clear();

                        }
                    }
                }
                fiRowValuesList.Add(string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1,-8}",
                        "ENDT",
                        string.Empty));

                while (fiRowValuesList.Count < 4)
                {

                    fiRowValuesList.Add(string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", string.Empty, string.Empty));
                }
                nastranFormattedString += string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,-8}{1}{2}{3}{4}{5,-8}",
                    "+",
                    fiRowValuesList[0],
                    fiRowValuesList[1],
                    fiRowValuesList[2],
                    fiRowValuesList[3],
                    string.Empty);



            }


            // An empty Values list still yields a header and one row carrying only ENDT.
            return nastranFormattedString;

        }


        #endregion ToString override




    }
}
