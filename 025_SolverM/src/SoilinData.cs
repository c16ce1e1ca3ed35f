/*
 * Builds one Data bundle from a model's input files. It loads the mesh, reads the SMA file, scans
 * the PRO file for "KEY = value" lines, reads the SUPX file, whose name may take a numbered
 * suffix, picks the 2D macros assigned to combination 1 and collects their margin elements.
 * TryRead fills the bundle. TryCreateS passes one analysis with factor 1.0 to FemBase.MakeS.
 */
using SolverM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolverM
{
    public class SoilinData
    {
        public class Data
        {
            public VelkaData.Mesh mesh { get; set; }
            public FileSUPX supx { get; set; }
            public List<VelkaData.Mesh.Mto.Macro2d> list_macro_2d { get; set; }
            /// <summary>
            /// Filled by FileSP.MarginElement2D from list_macro_2d, after those macros are chosen.
            /// </summary>
            public Dictionary<int, (List<FileSP.Dataa>, int)> margin_elem { get; set; }
            public int analys_id { get; set; }
            public List<double> c_default { get; set; } = new List<double>();
            public int max_iter { get; set; }
            /// <summary>
            /// Stays empty unless an NCOMB line is found. When set, it is appended to the SUPX file
            /// name and switches type_FemBase to 3.
            /// </summary>
            public string ext { get; set; } = string.Empty;
            public int type_FemBase { get; set; } = 1;

        }

        public static bool TryRead(string working_folder, string name, out Data data)
        {
            data = new Data();

            data.mesh = VelkaData.Mesh.LoadMesh(working_folder, name);
            string path_sma = Path.Combine(working_folder, name + ".SMA");
            // Only SMA macro entries whose value equals this id are selected.
            int comb_id = 1;

            data.list_macro_2d = new List<VelkaData.Mesh.Mto.Macro2d>();
            // On failure, data is returned with the mesh loaded and an empty macro list.
            if (FileSMA.TryRead(path_sma, out FileSMA fileSMA) == false)
            {
                return false;
            }

            string path_00001 = Path.Combine(working_folder, name + ".PRO");

            if (File.Exists(path_00001))
            {
                string[] lines = File.ReadAllLines(path_00001);
                // NCOMB and CASE lines both overwrite temp, so the suffix formats whichever of
                // them was parsed last.
                int temp = -1;
                string format_id = string.Empty;
                bool found = false;
                for (int i = 0; i < lines.Count(); i++)
                {
                    // Matching uses Contains, so the order of the branches decides which key a
                    // line counts as.
                    if (lines[i].Contains("NCOMB ="))
                    {
                        string[] split_line = lines[i].Split('=');
                        string analys_id1 = split_line.Last().Replace(" ", "");
                        found = true;
                        if (int.TryParse(analys_id1, out temp) == false)
                        {
                            throw new Exception("Fail soilin, TryParse!");
                        }
                        data.analys_id = temp;
                    }
                    else if (lines[i].Contains("NDIGITS ="))
                    {
                        string[] split_line = lines[i].Split('=');
                        string analys_id1 = split_line.Last().Replace(" ", "");
                        // For example, "NDIGITS = 5" gives "D5". Without this line, format_id
                        // stays empty and the number is formatted with no padding.
                        format_id = $"D{analys_id1}";
                    }
                    else if (lines[i].Contains("CASE ="))
                    {
                        if (int.TryParse(lines[i].Split('=').Last().Replace(" ", ""), out temp) == false)
                        {
                            throw new Exception("Fail soilin, TryParse!");
                        }
                        data.analys_id = temp;
                    }
                    else if (lines[i].Contains("STARTC12 ="))
                    {
                        string[] split_line = lines[i].Split('=');
                        string analys_id1 = split_line.Last().Replace(" ", "");
                        // For example, "STARTC12 = 0.5,1.2" appends 0.5 and 1.2, parsed with the
                        // current culture. Repeated lines keep adding values.
                        var values = analys_id1.Split(',');

                        foreach (var value in values)
                        {
                            if (double.TryParse(value, out double val) == false)
                            {
                                throw new Exception("Fail soilin, TryParse!");
                            }
                            data.c_default.Add(val);
                        }
                    }
                    else if (lines[i].Contains("SOILMAXITER ="))
                    {
                        string[] split_line = lines[i].Split('=');
                        string analys_id1 = split_line.Last().Replace(" ", "");
                        if (int.TryParse(analys_id1, out int max_iter) == false)
                        {
                            throw new Exception("Fail soilin, TryParse!");
                        }
                        data.max_iter = max_iter;
                    }
                }
                if (found)
                {
                    // With NCOMB = 12 and format "D5", ext becomes "00012".
                    data.ext = temp.ToString(format_id);
                }
            }
            if (data.ext.Length > 0)
            {
                // The non-empty suffix picks FEM base type 3; otherwise the default 1 stays.
                data.type_FemBase = 3;
            }
            // For example, with ext "00012" the file read is name.SUPX00012. If reading fails,
            // supx stays null and TryRead reports false.
            if (FileSUPX.TryRead(Path.Combine(working_folder, name + ".SUPX" + data.ext), out FileSUPX supx1))
            {
                data.supx = supx1;
            }

            foreach (var item in fileSMA.macro_2d)
            {
                if (item.Value == comb_id)
                {
                    // The SMA key is used as the macro id to look up in the mesh.
                    data.list_macro_2d.Add(data.mesh.mto.GetMacro2d(item.Key));
                }
            }

            FileSP.MarginElement2D(data.list_macro_2d, data.mesh, out Dictionary<int, (List<FileSP.Dataa>, int)> dict);
            data.margin_elem = dict;

            // Reports success only when the mesh, supports, regions and boundary elements are all
            // present; once the SMA file is read, data is filled in either way.
            return (data.mesh != null) && (data.supx != null) && (data.list_macro_2d != null) && (data.margin_elem != null);
        }

        /// <summary>
        /// rsp is never changed, so the result is true whenever MakeS returns normally. The
        /// argument i is passed straight to MakeS.
        /// </summary>
        public static bool TryCreateS(string working_folder, string name, int analys_id, int type_fem_base, int i)
        {
            bool rsp = true;
            // A single-entry combination: the given analysis scaled by 1.0, paired with the single
            // FEM base type below.
            List<(int analys_id, double factor)> combi = new List<(int analys_id, double factor)> { (analys_id, 1.0) };
            List<int> FemBase = new List<int> { type_fem_base };


            SolverMc.FemBase.MakeS(working_folder, name, combi, FemBase, i);

            return rsp;
        }
    }
}
