using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SolverM.Worker
{
    // The solver's own front end: the calculation engine is started through LibCalculation; its
    // reports come back as calls of an ILibCalculation (the console window) or of an
    // ITcpLibCalculation (a worker that reports to the manager).

    /// <summary>Languages of the solver's texts; the manager passes them as Windows codes (CSY, ENU ...).</summary>
    public enum eLang { CZ, EN, DE, SK, PL, FR, IT, ES, RU }

    /// <summary>Host system a task comes from (first line of the EE$ file).</summary>
    public enum eSystem { NEXIS, RFEM, ESA, SEN }

    /// <summary>What the solver is asked to do (-spec).</summary>
    public enum eSpec { SOLVER, SPRUT, NEPR14, FEMDYNAM_SM, NEWMARK_SM, SOILIN_SM, PASTERNAK_SM, RECALC, ADD, GRAF, NONE }

    /// <summary>Kind of a graph parameter: a displacement or a rotation.</summary>
    public enum eParameter { par_u, par_fi }

    /// <summary>Graph parameters of a nonlinear calculation: displacements and rotations of a node.</summary>
    public enum eVector_u_fi { ux, uy, uz, u, fix, fiy, fiz, fi }

    /// <summary>State of a calculation step the solver reports.</summary>
    public enum eStatus { pocita, vypocitano, chyba }

    /// <summary>What the user asked of a running calculation.</summary>
    public enum eLibDialogState { RUN, PAUSE, STOP }

    /// <summary>Who started the solver.</summary>
    public enum eCaller { NONE, MANAGER, EVNORO }

    public enum eTypeOfCommunication { NONE, NAMEDPIPES, TCP }

    public static class LibParCommunication
    {
        public static eTypeOfCommunication type_of_communication { get; set; } = eTypeOfCommunication.NONE;
    }

    /// <summary>One report of the solver: its numbers and texts (which ones it fills depends on the report).</summary>
    public class LibEventSolverApiArgs : EventArgs
    {
        public int Short1 { get; set; }
        public int Short2 { get; set; }
        public int Short3 { get; set; }
        public long Long1 { get; set; }
        public long Long2 { get; set; }
        public double Value { get; set; }
        public double PercentForce { get; set; }
        public int Status { get; set; }
        public int MessageId { get; set; }
        public string Message1 { get; set; }
        public string Message2 { get; set; }
    }

    /// <summary>Reports of the solver to whoever shows them.</summary>
    public interface ILibCalculation
    {
        void LightButton(LibEventSolverApiArgs e);
        void SetText(LibEventSolverApiArgs e);
        void SetInfoLine(LibEventSolverApiArgs e);
        void Konec(LibEventSolverApiArgs e);
        void Konec2(LibEventSolverApiArgs e);
        void Konec3(LibEventSolverApiArgs e);
        void ShowErrWarn(LibEventSolverApiArgs e);
        void ShowDimErr(LibEventSolverApiArgs e);
        void ShowErrorYesNo(LibEventSolverApiArgs e);
        void ShowMsg(LibEventSolverApiArgs e);
        void Dotaz(LibEventSolverApiArgs e);
        void SetProgress1(LibEventSolverApiArgs e);
        void GetStateCalculation(LibEventSolverApiArgs e);
        void ShowDynInfo(LibEventSolverApiArgs e);
        void GetText(LibEventSolverApiArgs e);
        void GetName(LibEventSolverApiArgs e);
        void AddPointToGraf(LibEventSolverApiArgs e);
        void AddPointToGraf2(LibEventSolverApiArgs e);
        void AddPointToGraf2long(LibEventSolverApiArgs e);
        void SetNumberToText(LibEventSolverApiArgs e);
        void Trace(LibEventSolverApiArgs e);
        void WriteTextToLOG(LibEventSolverApiArgs e);
        void SetKill(LibEventSolverApiArgs e);
        void NewLogBatData(LibEventSolverApiArgs e);
        void LogBatLine(LibEventSolverApiArgs e);
        void SetCursorDefault();
    }

    /// <summary>The same reports, passed on to the solver manager over its TCP link.</summary>
    public interface ITcpLibCalculation
    {
        void TcpLightButton(LibEventSolverApiArgs e);
        void TcpSendMessage(LibEventSolverApiArgs e);
        void TcpSetText(LibEventSolverApiArgs e);
        void TcpSetInfoLine(LibEventSolverApiArgs e);
        void TcpKonec(LibEventSolverApiArgs e);
        void TcpKonec2(LibEventSolverApiArgs e);
        void TcpKonec3(LibEventSolverApiArgs e);
        void Tcp_SM_Error(LibEventSolverApiArgs e);
        void TcpShowDimErr(LibEventSolverApiArgs e);
        void TcpShowErrorYesNo(LibEventSolverApiArgs e);
        void TcpShowMsg(LibEventSolverApiArgs e);
        void TcpDotaz(LibEventSolverApiArgs e);
        void TcpSetProgress1(LibEventSolverApiArgs e);
        void TcpGetStateCalculation(LibEventSolverApiArgs e);
        void TcpShowDynInfo(LibEventSolverApiArgs e);
        void TcpGetText(LibEventSolverApiArgs e);
        void TcpGetName(LibEventSolverApiArgs e);
        void TcpSoilinIteration(LibEventSolverApiArgs e);
        void TcpAddPointToGraf(LibEventSolverApiArgs e);
        void TcpAddPointToGraf2(LibEventSolverApiArgs e);
        void TcpAddPointToGraf2long(LibEventSolverApiArgs e);
        void TcpNewLogBatData(LibEventSolverApiArgs e);
        void TcpLogBatLine(LibEventSolverApiArgs e);
        void TcpSetNumberToText(LibEventSolverApiArgs e);
        void TcpTrace(LibEventSolverApiArgs e);
        void TcpWriteTextToLOG(LibEventSolverApiArgs e);
        void TcpSetKill(LibEventSolverApiArgs e);
        void TcpSetCursorDefault();
    }

    /// <summary>One point of a graph of a nonlinear calculation.</summary>
    public class LibGrafPar
    {
        public int id { get; set; }
        public int step { get; set; }
        public long incr { get; set; }
        public long iter { get; set; }
        /// <summary>Graph parameter (an eVector_u_fi).</summary>
        public int par { get; set; }
        public int node { get; set; }
        public float value { get; set; }
        public double percent_force { get; set; }
        public string unit { get; set; }
    }

    /// <summary>Points of the graphs of one calculation and the ranges of their axes.</summary>
    public class ManagerData
    {
        public List<LibGrafPar> list_par_glob { get; private set; } = new List<LibGrafPar>();
        public int count_all => list_par_glob.Count;
        public int max_axis_x { get; private set; }
        public float max_axis_y_u { get; private set; }
        public float max_axis_y_fi { get; private set; }
        /// <summary>Where SaveToCvs writes (set by the calculation; none: nothing is saved).</summary>
        public string csv_path { get; set; }

        public void Add(LibGrafPar p)
        {
            lock (list_par_glob)
            {
                p.id = list_par_glob.Count + 1;
                list_par_glob.Add(p);
            }
            max_axis_x = Math.Max(max_axis_x, p.step);
            if (LibMyConvert.GetEParameter(p.par) == eParameter.par_u) max_axis_y_u = Math.Max(max_axis_y_u, p.value);
            else max_axis_y_fi = Math.Max(max_axis_y_fi, p.value);
        }

        /// <summary>Writes the points as CSV (one line a point).</summary>
        public void SaveToCvs()
        {
            if (string.IsNullOrEmpty(csv_path)) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("id;step;incr;iter;par;node;value;percent_force;unit");
            lock (list_par_glob)
                foreach (LibGrafPar p in list_par_glob)
                    sb.AppendLine(string.Join(";", p.id, p.step, p.incr, p.iter, (eVector_u_fi)p.par, p.node,
                        p.value.ToString(CultureInfo.InvariantCulture), p.percent_force.ToString(CultureInfo.InvariantCulture), p.unit));
            File.WriteAllText(csv_path, sb.ToString());
        }
    }

    /// <summary>Graph data of a calculation with the units its values are shown in.</summary>
    public class LibGraf
    {
        public ManagerData manager_data { get; set; } = new ManagerData();
        public string GRAPH_UNIT_U_NAME { get; set; } = "[mm]";
        public float GRAPH_UNIT_U_MULTIPLIER { get; set; } = 1000f;
        public string GRAPH_UNIT_FI_NAME { get; set; } = "[mrad]";
        public float GRAPH_UNIT_FI_MULTIPLIER { get; set; } = 1000f;
    }

    /// <summary>
    /// Log of the solver front end: one file per run (by its guid) in the temporary folder,
    /// written through as lines come.
    /// </summary>
    public class LogFile
    {
        public string path { get; private set; }
        private StreamWriter writer;

        public LogFile(string guid)
        {
            path = Path.Combine(Path.GetTempPath(), "SolverLib_" + (string.IsNullOrEmpty(guid) ? Guid.NewGuid().ToString("N") : guid) + ".log");
        }

        public void Open()
        {
            writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), new UTF8Encoding(false)) { AutoFlush = true };
        }

        public void WriteLine(string text)
        {
            writer?.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + text);
        }

        public void Close()
        {
            writer?.Dispose();
            writer = null;
        }
    }

    /// <summary>Texts of the solver's messages for a system and language.</summary>
    public class ManagerStrings
    {
        public eSystem system { get; private set; }
        public eLang lang { get; private set; }

        public ManagerStrings(eSystem system, eLang lang)
        {
            this.system = system;
            this.lang = lang;
        }

        /// <summary>The text of a message: given by the solver, or its number.</summary>
        public string Get(int id, string given) => string.IsNullOrEmpty(given) ? "#" + id : given;
    }

    /// <summary>
    /// State of one calculation: where its reports go and what the user asked of it (a STOP is
    /// read by the engine at its next report).
    /// </summary>
    public class LibCalculactionData
    {
        public ILibCalculation sink { get; private set; }
        public ITcpLibCalculation tcp_sink { get; private set; }
        public volatile eLibDialogState dialog_state = eLibDialogState.RUN;

        public void Init(ILibCalculation sink)
        {
            this.sink = sink;
            this.tcp_sink = sink as ITcpLibCalculation;
        }
    }

    /// <summary>Encoding of the option files the solver and the manager exchange (end.option ...).</summary>
    public static class Arguments
    {
        public static readonly Encoding bool_coding = new UTF8Encoding(false);
    }

    public static class LibMyConvert
    {
        /// <summary>The enum value of that name (case ignored); throws for an unknown name.</summary>
        public static T ToEnum<T>(string value) where T : struct
        {
            if (Enum.TryParse(value?.Trim(), true, out T r) && Enum.IsDefined(typeof(T), r)) return r;
            throw new ArgumentException("Unknown " + typeof(T).Name + " \"" + value + "\".");
        }

        /// <summary>The language of a Windows language code (CSY, ENU, DEU ...) or of its own name.</summary>
        public static eLang ToLang(string code)
        {
            switch ((code ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "CSY": return eLang.CZ;
                case "ENU": case "ENG": return eLang.EN;
                case "DEU": return eLang.DE;
                case "SKY": return eLang.SK;
                case "PLK": return eLang.PL;
                case "FRA": return eLang.FR;
                case "ITA": return eLang.IT;
                case "ESP": case "ESN": return eLang.ES;
                case "RUS": return eLang.RU;
                default: return ToEnum<eLang>(code);
            }
        }

        /// <summary>Code page of the solver's text files in the language.</summary>
        public static Encoding GetEncoding(eLang lang)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            switch (lang)
            {
                case eLang.CZ: case eLang.SK: case eLang.PL: return Encoding.GetEncoding(1250);
                case eLang.RU: return Encoding.GetEncoding(1251);
                default: return Encoding.GetEncoding(1252);
            }
        }

        public static eParameter GetEParameter(int par) => GetTypParameter((eVector_u_fi)par);

        /// <summary>Displacements are ux, uy, uz and u; the rest are rotations.</summary>
        public static eParameter GetTypParameter(eVector_u_fi v) => v <= eVector_u_fi.u ? eParameter.par_u : eParameter.par_fi;
    }

    public static class LibFunctions
    {
        /// <summary>
        /// Writes the context a paused run leaves for the user (end.context in the working
        /// folder), so that the next step can be chosen before end.option is created.
        /// </summary>
        public static void WriteContext(string workingFolder, string context)
        {
            File.WriteAllText(Path.Combine(workingFolder, "end.context"), context ?? string.Empty, Arguments.bool_coding);
        }

        /// <summary>Closes the log of the solver front end.</summary>
        public static void ResetLogger()
        {
            LibGlob.log_file?.Close();
            LibGlob.log_file = null;
            Serilog.Log.CloseAndFlush();
        }
    }
}
