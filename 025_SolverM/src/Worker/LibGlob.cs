using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SolverM.Worker
{
    /// <summary>State of the solver front end shared by its parts during one calculation.</summary>
    public static class LibGlob
    {
        public static InputArguments Arguments { get; set; }
        public static LibCalculactionData calculation_data { get; set; }
        public static LogFile log_file { get; set; }
        public static LibFileDataEE data_ee { get; set; }
        public static ManagerStrings manager_string_table { get; set; }
        public static LibGraf graf_new { get; set; }
        public static List<string> ListPageMessage { get; set; }
        /// <summary>Increment of the last graph point reported.</summary>
        public static long INCR { get; set; }

        /// <summary>Prepares what the calculation needs that was not set yet.</summary>
        public static void Init()
        {
            if (Arguments == null) Arguments = new InputArguments(new string[0]);
            if (calculation_data == null) calculation_data = new LibCalculactionData();
            if (graf_new == null) graf_new = new LibGraf();
            if (ListPageMessage == null) ListPageMessage = new List<string>();
            INCR = 0;
            if (data_ee != null && graf_new.manager_data != null && string.IsNullOrEmpty(graf_new.manager_data.csv_path))
                graf_new.manager_data.csv_path = Path.Combine(data_ee.work_dir, data_ee.name + ".GRF.csv");
        }

        /// <summary>
        /// Text of an exception for the user: the message and those of its inner exceptions, with
        /// the stack trace when asked.
        /// </summary>
        public static string getExceptionContext(Exception ex, bool withStack)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (sb.Length > 0) sb.AppendLine("---> ");
                sb.AppendLine(e.GetType().Name + ": " + e.Message);
            }
            if (withStack) sb.AppendLine(ex.StackTrace);
            return sb.ToString();
        }

        /// <summary>
        /// Records an exception of the calculation: a line "EXCEPTION ..." in the task's LOG_ERR
        /// and the error code 9999 in its E$$ file, which the manager reads as the result.
        /// </summary>
        public static void ExceptionSM(Exception ex)
        {
            log_file?.WriteLine("EXCEPTION " + getExceptionContext(ex, true));
            if (data_ee == null || string.IsNullOrEmpty(data_ee.work_dir)) return;
            string baseName = Path.Combine(data_ee.work_dir, data_ee.name);
            File.AppendAllText(baseName + ".LOG_ERR",
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " EXCEPTION " + ex.Message.Replace(Environment.NewLine, " ") + Environment.NewLine);
            File.WriteAllText(baseName + ".E$$", LibCalculation.ExceptionCode.ToString(CultureInfo.InvariantCulture) + " EXCEPTION" + Environment.NewLine);
        }
    }

    /// <summary>Arguments of a solver run (from its command line or set by the console window).</summary>
    public class InputArguments
    {
        public eCaller caller { get; set; } = eCaller.NONE;
        public Encoding coding { get; set; } = Encoding.Default;
        public string guid { get; set; } = string.Empty;
        public string file_ee { get; set; } = string.Empty;
        public eSystem system { get; set; } = eSystem.NEXIS;
        public string name { get; set; } = string.Empty;
        public string work_dir { get; set; } = string.Empty;
        public string prg_dir { get; set; } = string.Empty;
        public int no_dlg { get; set; }
        public float solved { get; set; }
        public eLang lang { get; set; } = eLang.CZ;
        public eSpec spec { get; set; } = eSpec.SOLVER;
        /// <summary>Part of the task's progress this run covers (start and width, 0 to 1).</summary>
        public (float start, float width) scale_progress { get; set; } = (0f, 1f);
        public string ip_adress { get; set; } = string.Empty;
        public int port { get; set; }
        public bool expect_calculation_state { get; set; }

        public InputArguments(string[] args)
        {
            List<string> a = args.ToList();
            string V(string key) => SolverMc.Functions.GetInputFromArgs(key, a);
            if (V("-caller") != string.Empty) caller = LibMyConvert.ToEnum<eCaller>(V("-caller"));
            guid = V("-guid");
            file_ee = V("-file_ee");
            if (V("-system") != string.Empty) system = ParseSystem(V("-system"));
            name = V("-name");
            work_dir = V("-work_dir");
            prg_dir = V("-prg_dir");
            if (int.TryParse(V("-no_dlg"), out int nd)) no_dlg = nd;
            if (float.TryParse(V("-solved"), NumberStyles.Float, CultureInfo.InvariantCulture, out float sv)) solved = sv;
            if (V("-lang") != string.Empty) lang = LibMyConvert.ToLang(V("-lang"));
            if (V("-spec") != string.Empty) spec = LibMyConvert.ToEnum<eSpec>(V("-spec"));
            string sp = V("-scale_progress");
            string[] p = sp.Split(':');
            if (p.Length == 2 && float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float s0) && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s1))
                scale_progress = (s0, s1);
            ip_adress = V("-ip_adress");
            if (int.TryParse(V("-port"), out int port)) this.port = port;
            expect_calculation_state = string.Equals(V("-expect_calculation_state"), "ON", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Sets the EE$ file, the language, the solved part and the spec as the command line would.</summary>
        public void SetLibCommandLineArguments(string fileEe, string lang, string solved, string spec)
        {
            file_ee = fileEe;
            this.lang = LibMyConvert.ToLang(lang);
            if (float.TryParse(solved, NumberStyles.Float, CultureInfo.InvariantCulture, out float sv)) this.solved = sv;
            this.spec = LibMyConvert.ToEnum<eSpec>(spec);
        }

        public static eSystem ParseSystem(string system)
        {
            string s = (system ?? string.Empty).Trim().ToUpperInvariant();
            return Enum.TryParse(s, true, out eSystem r) ? r : eSystem.NEXIS;
        }
    }

    /// <summary>
    /// The EE$ file of a task: six lines — the host system, the model name, the working folder,
    /// the program folder, whether the solver asks no questions (no_dlg) and the solved part.
    /// The manager writes it as UTF-8.
    /// </summary>
    public class LibFileDataEE
    {
        public string system { get; set; } = string.Empty;
        public string name { get; set; } = string.Empty;
        public string work_dir { get; set; } = string.Empty;
        public string prg_dir { get; set; } = string.Empty;
        public int no_dlg { get; set; }
        public float solved { get; set; }

        public LibFileDataEE() { }

        public LibFileDataEE(string path, eLang lang)
        {
            if (!Read(path, lang)) throw new IOException("EE$ file " + path + " could not be read.");
        }

        public bool Read(string path, eLang lang)
        {
            if (!File.Exists(path)) return false;
            string[] l = File.ReadAllLines(path, new UTF8Encoding(false));
            if (l.Length < 4) return false;
            system = l[0].Trim();
            name = l[1].Trim();
            work_dir = l[2].Trim();
            prg_dir = l[3].Trim();
            no_dlg = l.Length > 4 && int.TryParse(l[4].Trim(), out int nd) ? nd : 0;
            solved = l.Length > 5 && float.TryParse(l[5].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out float sv) ? sv : 0f;
            return true;
        }

        public void Write(string path, eLang lang)
        {
            File.WriteAllLines(path, new[] { system, name, work_dir, prg_dir, no_dlg.ToString(CultureInfo.InvariantCulture), solved.ToString(CultureInfo.InvariantCulture) }, new UTF8Encoding(false));
        }

        public string GetFullNamePRO() => Path.Combine(work_dir, name + ".PRO");
    }
}
