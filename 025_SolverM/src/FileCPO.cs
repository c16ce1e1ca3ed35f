/*
 * Builds the text of a bulk-data input file from a reduced-system record and registers it with the
 * solver's file set. TryCreate copies the global floor height, maximum radius and node list into a
 * FileCPO. TryWrite turns these into lines: BEGIN BULK, a ruler, an EIGIRS card with the two
 * globals, then the RNODE cards from Data_base.Write and a closing ENDDATA. Each value sits in a
 * right-aligned 10-character field, so numbers too long for a field are shortened.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using static SolverM.VelkaData;

namespace SolverM
{
    public class FileCPO
    {
        public double global_height_floor { get; private set; }
        public double global_maximum_radius { get; private set; }
        public List<ImprovedReducedSystem.Data_base> data { get; private set; } = new List< ImprovedReducedSystem.Data_base>();

        /// <summary>
        /// filedata stays null when reduct is null; the node list is shared with reduct, not
        /// copied.
        /// </summary>
        public static bool TryCreate(ImprovedReducedSystem reduct, out FileCPO filedata)
        {
            bool b = false;
            filedata = null;
            if (reduct != null)
            {
                filedata = new FileCPO();
                filedata.global_height_floor = reduct.global_height_floor;
                filedata.global_maximum_radius = reduct.global_maximum_radius;
                filedata.data = reduct.data;
            }
            return b;
        }
        /// <summary>
        /// Writes nothing to disk here: the lines go to input.AddFile. When bit 5 of the task
        /// settings is set, an existing file at that path is first renamed with suffix 999. A null
        /// filedata adds no file and still returns true.
        /// </summary>
        public static bool TryWrite(FileCPO filedata, AnalysisTask task, MinorTask.TaskInfo taskInfo, SolverMc.FilesMy input, string file , model_type model_type)
        {
            bool ok = true;
            if (filedata != null)
            {
                SolverM.CommonFunctions.TryFileBackupInDebugString(file, taskInfo.set, "999");
                List <String > line = new List< string >();
                string row = string.Empty; 
                row += "BEGIN BULK" + Environment.NewLine;
                row += "$--------1---------2---------3---------4---------5---------6---------7---------8" + Environment.NewLine;
               
                // After the blank-padded card name, the two globals follow as invariant G8 text in
                // 10-wide fields, plus a trailing space.
                row += "EIGIRS                                                      " +
                    String.Format("{0,10}{1,10} ", filedata.global_height_floor.ToString("G8", CultureInfo.InvariantCulture),
                    filedata.global_maximum_radius.ToString("G8", CultureInfo.InvariantCulture)) + Environment.NewLine;
                // This first entry holds several lines; each later entry is a single card.
                line.Add(row);


                Data_base.Write(filedata.data, ref line);

                input.AddFile(new SolverMc.FilesMy.File(file, line));
            }

            return ok;
        }
        public class Data_base
        {
            public int r_node_id { get; private set; }
            public double[] coordinate { get; private set; } = new double[3];

            public Data_base() { }
            public Data_base(int r_node_id, double[] coordinate)
            {
                this.r_node_id = r_node_id;
                this.coordinate = coordinate;
            }

            /// <summary>
            /// Appends a node header, one RNODE card per entry and ENDDATA to line. A card holds
            /// the name field, the id and the coordinates. Floor_size and Floor_delta entries then
            /// add floor data or deltas, and other types stop after the coordinates.
            /// </summary>
            public static void Write (List<VelkaData.ImprovedReducedSystem.Data_base > data, ref List<string > line)
            {
                line.Add("$ Nodes" + Environment.NewLine);
                line.Add("$--------1---------2---------3---------4---------5---------6---------7---------8" + Environment.NewLine);
                
                for (int i = 0; i < data.Count; i++)
                {
                    String text = String.Empty;
                    text += "RNODE     ";
                    text += String.Format("{0,10}", data[i].id.ToString("G8"));
                    string org;
                    string cut;
                    for (int j = 0; j < data[i].coordinate.Length; j++)
                    {
                      
                        org = data[i].coordinate[j].ToString("G8", CultureInfo.InvariantCulture);
                        cut = String.Empty;
                        // Values longer than 10 characters are cut rather than rounded. For
                        // example, -123.45678912 becomes -123.45678, while a value with an
                        // exponent such as 1.2345678E-05 keeps its exponent with fewer digits.
                        if (org.Count() > 10 && org.Contains("E"))
                        { cut = FitField(data[i].coordinate[j]); }
                        else if (org.Count() > 10)
                        {
                            for (int l = 0; l < 10; l++)
                            { cut += org[l]; }
                        }
                        else cut = org;
                        text += String.Format("{0,10}", cut);
                    }
                    switch (data[i])
                    {
                        // Floor data leaves one blank field, then height and radius, each blanked
                        // when NaN so the columns stay aligned.
                        case VelkaData.ImprovedReducedSystem.Floor_size fd:
                            text += "          ";
                            if (double.IsNaN(fd.height_floor))
                            {
                                text += "          ";
                            }
                            else
                            {
                                text += String.Format("{0,10}", fd.height_floor.ToString("G8", CultureInfo.InvariantCulture));
                            }
                            if (double.IsNaN(fd.maximum_radius))
                            {
                                text += "          ";
                            }
                            else
                            {
                                text += String.Format("{0,10}", fd.maximum_radius.ToString("G8", CultureInfo.InvariantCulture));
                            }
                            break;
                        // Delta values are rounded to fit 10 characters, so the card keeps its
                        // width.
                        case VelkaData.ImprovedReducedSystem.Floor_delta tad:
                            for (int j = 0; j < tad.delta.Length; j++)
                            {
                                text += String.Format("{0,10}", FitField(tad.delta[j]));
                            }
                            break;
                    }
                    text += Environment.NewLine;
                    line.Add(text);
                }
                line.Add("ENDDATA" + Environment.NewLine);
            }

            /// <summary>
            /// Starts at eight significant digits and lowers the precision until the text fits in
            /// 10 characters, stopping at one digit. For example, -1.2345678E-05 (14 characters)
            /// passes through G7, G6 and G5 and fits at G4 as -1.235E-05.
            /// </summary>
            private static string FitField(double value)
            {
                string s = value.ToString("G8", CultureInfo.InvariantCulture);
                for (int p = 7; p > 0 && s.Length > 10; p--)
                { s = value.ToString("G" + p, CultureInfo.InvariantCulture); }
                return s;
            }



        }

    }
}
