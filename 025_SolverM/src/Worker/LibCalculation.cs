using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SolverM.Worker
{
    /// <summary>
    /// One calculation of the solver engine (SolveLib64, a native library beside the program):
    /// START runs the engine on the task of LibGlob.data_ee with the spec of LibGlob.Arguments.
    /// Each report of the engine comes back through a callback and goes to the sink of
    /// LibGlob.calculation_data (the window's or the manager's); the engine reads the STOP
    /// request of the user through a flag it is given. The engine's result code goes into the
    /// task's E$$ file, where the manager reads it.
    /// </summary>
    public class LibCalculation
    {
        /// <summary>Result code written for a calculation that ended in an exception.</summary>
        public const int ExceptionCode = 9999;
        public const string EngineLibrary = "SolveLib64.dll";
        public const string EngineEntry = "SolverStart";

        /// <summary>Graph data of this calculation (the window shows them after the run).</summary>
        public LibGraf loc_graf_data { get; private set; } = new LibGraf();

        /// <summary>Kinds of reports, in the order of the ILibCalculation members.</summary>
        public enum eReport
        {
            LightButton, SetText, SetInfoLine, Konec, Konec2, Konec3, ShowErrWarn, ShowDimErr, ShowErrorYesNo, ShowMsg, Dotaz,
            SetProgress1, GetStateCalculation, ShowDynInfo, GetText, GetName, AddPointToGraf, AddPointToGraf2, AddPointToGraf2long,
            SetNumberToText, Trace, WriteTextToLOG, SetKill, NewLogBatData, LogBatLine, SetCursorDefault, SendMessage, SM_Error, SoilinIteration
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Report
        {
            public int short1, short2, short3;
            public long long1, long2;
            public double value, percentForce;
            public int status, messageId;
            public IntPtr message1, message2;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ReportCallback(int kind, ref Report report);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private delegate int EngineStart(string eeFile, string spec, string lang, float progressStart, float progressWidth, ReportCallback report, IntPtr stopFlag);

        /// <summary>Result code of the last run (0: solved without error).</summary>
        public int result { get; private set; } = -1;

        public void START()
        {
            LibFileDataEE ee = LibGlob.data_ee ?? new LibFileDataEE(LibGlob.Arguments.file_ee, LibGlob.Arguments.lang);
            LibGlob.data_ee = ee;
            LibGlob.Init();
            if (!string.IsNullOrEmpty(ee.prg_dir)) SolverMc.NativeLib.AddSearchPath(ee.prg_dir);
            IntPtr lib = SolverMc.NativeLib.Load(EngineLibrary);
            if (lib == IntPtr.Zero) throw new DllNotFoundException("Unable to load " + EngineLibrary + ".");
            IntPtr entry = SolverMc.NativeLib.GetExport(lib, EngineEntry);
            if (entry == IntPtr.Zero) throw new EntryPointNotFoundException("Unable to load " + EngineEntry + " in " + EngineLibrary + ".");
            EngineStart start = Marshal.GetDelegateForFunctionPointer<EngineStart>(entry);

            string eeFile = Path.Combine(ee.work_dir, ee.name + ".EE$");
            if (!File.Exists(eeFile)) eeFile = LibGlob.Arguments.file_ee;
            ReportCallback callback = OnReport;
            IntPtr stop = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                Marshal.WriteInt32(stop, 0);
                LibGlob.log_file?.WriteLine("START " + LibGlob.Arguments.spec + " " + eeFile);
                stopFlag = stop;
                result = start(eeFile, LibGlob.Arguments.spec.ToString().ToLowerInvariant(), LibGlob.Arguments.lang.ToString(),
                    LibGlob.Arguments.scale_progress.start, LibGlob.Arguments.scale_progress.width, callback, stop);
                LibGlob.log_file?.WriteLine("END " + result);
            }
            finally
            {
                stopFlag = IntPtr.Zero;
                Marshal.FreeHGlobal(stop);
                GC.KeepAlive(callback);
            }
            File.WriteAllText(Path.Combine(ee.work_dir, ee.name + ".E$$"), result.ToString(CultureInfo.InvariantCulture) + Environment.NewLine);
        }

        private IntPtr stopFlag;

        private void OnReport(int kind, ref Report r)
        {
            LibEventSolverApiArgs e = new LibEventSolverApiArgs
            {
                Short1 = r.short1, Short2 = r.short2, Short3 = r.short3, Long1 = r.long1, Long2 = r.long2,
                Value = r.value, PercentForce = r.percentForce, Status = r.status, MessageId = r.messageId,
                Message1 = r.message1 == IntPtr.Zero ? null : Marshal.PtrToStringUni(r.message1),
                Message2 = r.message2 == IntPtr.Zero ? null : Marshal.PtrToStringUni(r.message2),
            };
            LibCalculactionData cd = LibGlob.calculation_data;
            if (cd == null) return;
            // The user's STOP reaches the engine through its flag, read at its next report.
            if (cd.dialog_state == eLibDialogState.STOP && stopFlag != IntPtr.Zero) Marshal.WriteInt32(stopFlag, 1);
            Dispatch((eReport)kind, e, cd.sink, cd.tcp_sink);
            if ((eReport)kind == eReport.AddPointToGraf || (eReport)kind == eReport.AddPointToGraf2 || (eReport)kind == eReport.AddPointToGraf2long)
            {
                loc_graf_data.manager_data.Add(new LibGrafPar
                {
                    incr = (eReport)kind == eReport.AddPointToGraf2long ? e.Long1 : e.Short1,
                    iter = (eReport)kind == eReport.AddPointToGraf2long ? e.Long2 : e.Short2,
                    par = (eReport)kind == eReport.AddPointToGraf ? 0 : e.MessageId,
                    node = e.Short3,
                    value = (float)Math.Abs(e.Value),
                    percent_force = e.PercentForce * 100.0,
                });
            }
            LibGlob.log_file?.WriteLine(((eReport)kind).ToString() + " " + e.Short1 + " " + e.Short2 + " " + e.Short3 + " " + e.Value.ToString(CultureInfo.InvariantCulture) + " " + e.Message1);
        }

        /// <summary>Passes one report to the window's sink and to the manager's.</summary>
        public static void Dispatch(eReport kind, LibEventSolverApiArgs e, ILibCalculation s, ITcpLibCalculation t)
        {
            switch (kind)
            {
                case eReport.LightButton: s?.LightButton(e); t?.TcpLightButton(e); break;
                case eReport.SetText: s?.SetText(e); t?.TcpSetText(e); break;
                case eReport.SetInfoLine: s?.SetInfoLine(e); t?.TcpSetInfoLine(e); break;
                case eReport.Konec: s?.Konec(e); t?.TcpKonec(e); break;
                case eReport.Konec2: s?.Konec2(e); t?.TcpKonec2(e); break;
                case eReport.Konec3: s?.Konec3(e); t?.TcpKonec3(e); break;
                case eReport.ShowErrWarn: s?.ShowErrWarn(e); break;
                case eReport.ShowDimErr: s?.ShowDimErr(e); t?.TcpShowDimErr(e); break;
                case eReport.ShowErrorYesNo: s?.ShowErrorYesNo(e); t?.TcpShowErrorYesNo(e); break;
                case eReport.ShowMsg: s?.ShowMsg(e); t?.TcpShowMsg(e); break;
                case eReport.Dotaz: s?.Dotaz(e); t?.TcpDotaz(e); break;
                case eReport.SetProgress1: s?.SetProgress1(e); t?.TcpSetProgress1(e); break;
                case eReport.GetStateCalculation: s?.GetStateCalculation(e); t?.TcpGetStateCalculation(e); break;
                case eReport.ShowDynInfo: s?.ShowDynInfo(e); t?.TcpShowDynInfo(e); break;
                case eReport.GetText: s?.GetText(e); t?.TcpGetText(e); break;
                case eReport.GetName: s?.GetName(e); t?.TcpGetName(e); break;
                case eReport.AddPointToGraf: s?.AddPointToGraf(e); t?.TcpAddPointToGraf(e); break;
                case eReport.AddPointToGraf2: s?.AddPointToGraf2(e); t?.TcpAddPointToGraf2(e); break;
                case eReport.AddPointToGraf2long: s?.AddPointToGraf2long(e); t?.TcpAddPointToGraf2long(e); break;
                case eReport.SetNumberToText: s?.SetNumberToText(e); t?.TcpSetNumberToText(e); break;
                case eReport.Trace: s?.Trace(e); t?.TcpTrace(e); break;
                case eReport.WriteTextToLOG: s?.WriteTextToLOG(e); t?.TcpWriteTextToLOG(e); break;
                case eReport.SetKill: s?.SetKill(e); t?.TcpSetKill(e); break;
                case eReport.NewLogBatData: s?.NewLogBatData(e); t?.TcpNewLogBatData(e); break;
                case eReport.LogBatLine: s?.LogBatLine(e); t?.TcpLogBatLine(e); break;
                case eReport.SetCursorDefault: s?.SetCursorDefault(); t?.TcpSetCursorDefault(); break;
                case eReport.SendMessage: t?.TcpSendMessage(e); break;
                case eReport.SM_Error: s?.ShowErrWarn(e); t?.Tcp_SM_Error(e); break;
                case eReport.SoilinIteration: t?.TcpSoilinIteration(e); break;
            }
        }
    }
}
