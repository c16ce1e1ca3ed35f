/*
 * Holds a list of temperature and diagram-ID pairs and writes them as a TABLEST card. The header
 * line carries TID. Data rows follow, each with four temperature/ID pairs. A final row carries
 * ENDT padded to four entries. ID and TID read and write the same field. Unlike the TABLES1
 * writer, entries are written in list order with no filtering of repeated temperatures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace AnalysisModel
{
    public class MaterialTemperatureDependentDiagram : AnalysisElemBase,
        IMaterialTemperatureDependentDiagram
    {
        #region private members

        /// <summary>
        /// Unique temperatue dependendant diagram identifier
        /// </summary>
        private int tid;

        /// <summary>
        /// List of data
        /// </summary>
        private IList<ITemperatureMaterialDiagram> values;
        #endregion

        #region ctors

        public MaterialTemperatureDependentDiagram():base()
        {
            // Starts empty, which prints the header and a lone ENDT row.
            values = new List<ITemperatureMaterialDiagram>();
        }
        #endregion

        #region interface
        /// <summary>
        /// Unique diagram identifier
        /// </summary>
        public int TID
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
        /// Unique diagram identifier
        /// </summary>
        public int ID
        {
            // Aliases TID, so setting either property changes both.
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
        /// List of values
        /// </summary>
        public IList<ITemperatureMaterialDiagram> Values
        {
            get
            {
                return values;
            }
            set
            {
                // Stores the caller's list reference. A null list, or a null entry, makes ToString
                // throw.
                values = value;
            }
        }
        #endregion

        #region ToString override

        /// <summary>
        /// Method overrides base ToString method.
        /// </summary>
        /// <returns>NASTRAN representation of meterial.</returns>
        public override String ToString()
        {
            // First line
            String returnString = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}\n",
                    "TABLEST",
                    TID,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    "+");

            // Second and more lines (data lines)
            // write 4 data per row
            List<string> fiRowValuesList = new List<string>();
            // Each entry is one 16-character pair: the temperature formatted through
            // NastranFormat, then the integer DiagramId in its own 8-wide field.
            for (int i = 0; i < values.Count; i++)
            {
                // fill temp+diagramID until list has 4 items
                fiRowValuesList.Add(string.Format(
                       CultureInfo.InvariantCulture,
                       "{0,-8}{1,-8}",
                    NastranFormat.DoubleToStringFormated(values[i].Temperature),
                    values[i].DiagramId));

                // Four pairs fill a row's 64 data columns between the '+' markers, so after the
                // loop at most three pairs remain.
                if (fiRowValuesList.Count == 4)
                {
                    // write row and restart list of strings
                    returnString += string.Format(
                        CultureInfo.InvariantCulture,
                        "{0,-8}{1}{2}{3}{4}{5,-8}",
                        "+",
                      fiRowValuesList[0],
                      fiRowValuesList[1],
                      fiRowValuesList[2],
                      fiRowValuesList[3],
                      "+");
                    returnString += "\n";
                    fiRowValuesList.Clear();
                }
            }

            // ENDT follows any leftover pairs. With 6 entries, one full row is written and the
            // final row holds entries 5 and 6, ENDT and a blank pair. With 4 entries, the final
            // row is ENDT and three blank pairs.
            fiRowValuesList.Add(string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", "ENDT", string.Empty));

            while (fiRowValuesList.Count < 4)
            {
                fiRowValuesList.Add(string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", string.Empty, string.Empty));
            }

            // The final row ends in an empty field rather than '+', and gets no newline.
            returnString += string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1}{2}{3}{4}{5,-8}",
                "+",
                fiRowValuesList[0],
                fiRowValuesList[1],
                fiRowValuesList[2],
                fiRowValuesList[3],
                string.Empty);
            return returnString;
        }
        #endregion
    }
}
