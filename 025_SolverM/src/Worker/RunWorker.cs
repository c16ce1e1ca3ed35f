using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Serilog;

namespace SolverM.Worker
{
    /// <summary>
    /// The worker child: the manager starts the program with -caller MANAGER and the task's
    /// arguments (-file_ee, -spec, -scale_progress, -guid, -ip_adress, -port ...). The worker
    /// runs the solver engine on the task and reports its progress to the manager's server;
    /// the engine's result code goes into the task's E$$ file.
    /// </summary>
    public static class RunWorker
    {
        /// <summary>
        /// Exit codes: 0 the engine ran (its own result is in the E$$ file), 1 the calculation
        /// ended in an exception (recorded in LOG_ERR and E$$), 2 the arguments or the EE$ file
        /// are wrong (nothing was run).
        /// </summary>
        public static int Run(string[] args)
        {
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US", false);
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            InputArguments a;
            try
            {
                a = new InputArguments(args);
                if (string.IsNullOrEmpty(a.file_ee) || !File.Exists(a.file_ee))
                    throw new ArgumentException("Missing -file_ee or the file does not exist: \"" + a.file_ee + "\".");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Worker: " + ex.Message);
                return 2;
            }

            LibGlob.Arguments = a;
            LibFileDataEE ee = new LibFileDataEE();
            if (!ee.Read(a.file_ee, a.lang))
            {
                Console.Error.WriteLine("Worker: EE$ file " + a.file_ee + " could not be read.");
                return 2;
            }
            // The task's arguments take precedence over the file, as the manager built both.
            if (!string.IsNullOrEmpty(a.name)) ee.name = a.name;
            if (!string.IsNullOrEmpty(a.work_dir)) ee.work_dir = a.work_dir;
            if (!string.IsNullOrEmpty(a.prg_dir)) ee.prg_dir = a.prg_dir;
            LibGlob.data_ee = ee;
            LibGlob.log_file = new LogFile(a.guid);
            LibGlob.log_file.Open();
            LibGlob.manager_string_table = new ManagerStrings(a.system, a.lang);
            LibGlob.graf_new = new LibGraf();
            LibGlob.ListPageMessage = new List<string>();

            using (ManagerSink sink = ManagerSink.Connect(a, ee))
            {
                LibParCommunication.type_of_communication = sink.connected ? eTypeOfCommunication.TCP : eTypeOfCommunication.NONE;
                LibGlob.calculation_data = new LibCalculactionData();
                LibGlob.calculation_data.Init((ILibCalculation)sink);
                LibGlob.Init();
                try
                {
                    new LibCalculation().START();
                    return 0;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Worker calculation failed.");
                    try { LibGlob.ExceptionSM(ex); } catch (IOException) { }
                    return 1;
                }
                finally
                {
                    LibGlob.log_file?.Close();
                    LibGlob.log_file = null;
                }
            }
        }
    }

    /// <summary>
    /// Reports of the engine passed on to the manager as solver messages of the task (its
    /// guid), through a TCP connection to the manager's server. Without a server address the
    /// reports only go to the task's log.
    /// </summary>
    public sealed class ManagerSink : ILibCalculation, ITcpLibCalculation, IDisposable
    {
        private readonly Communication.Client client;
        private readonly Guid guid;
        private readonly (float start, float width) scale;
        private readonly string logPath;
        public bool connected => client != null;

        private ManagerSink(Communication.Client client, Guid guid, (float, float) scale, string logPath)
        {
            this.client = client;
            this.guid = guid;
            this.scale = scale;
            this.logPath = logPath;
        }

        public static ManagerSink Connect(InputArguments a, LibFileDataEE ee)
        {
            Guid.TryParse(a.guid, out Guid g);
            Communication.Client c = null;
            Communication.Address adr = Communication.Address.ConvertToAddress(a.ip_adress, a.port.ToString(CultureInfo.InvariantCulture));
            if (adr != null && adr.port > 0)
            {
                try
                {
                    c = Communication.Client.ConnectAsync(adr).GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    Log.Warning(ex, "Worker could not connect to the manager at {address}.", adr.ToString());
                }
            }
            return new ManagerSink(c, g, a.scale_progress, Path.Combine(ee.work_dir, ee.name + ".LOG"));
        }

        private void Send(SolverMessage m)
        {
            if (client == null) return;
            m.guid = guid;
            try
            {
                client.SendMessageWithLenght(Communication.ConvertMessageToString(m)).GetAwaiter().GetResult();
            }
            catch (IOException ex)
            {
                Log.Warning(ex, "Report to the manager failed.");
            }
        }

        private void Log2(string text)
        {
            try { File.AppendAllText(logPath, text + Environment.NewLine); } catch (IOException) { }
        }

        // Reports of the engine for a worker without a window: they go to the task's log.
        public void LightButton(LibEventSolverApiArgs e) => Log2("STAGE " + e.Short1);
        public void SetText(LibEventSolverApiArgs e) => Log2(e.Message1);
        public void SetInfoLine(LibEventSolverApiArgs e) => Log2(e.Message1 + " " + e.Message2);
        public void Konec(LibEventSolverApiArgs e) => Log2("END " + e.Short1);
        public void Konec2(LibEventSolverApiArgs e) => Log2("END " + e.Short1 + " " + e.Short2);
        public void Konec3(LibEventSolverApiArgs e) => Log2("END " + e.Short1 + " " + e.Short2 + " " + e.Short3);
        public void ShowErrWarn(LibEventSolverApiArgs e) => Log2("ERROR " + e.Short1 + " " + e.Message1);
        public void ShowDimErr(LibEventSolverApiArgs e) => Log2("ERROR " + e.Message1 + " " + e.Message2);
        public void ShowErrorYesNo(LibEventSolverApiArgs e) => Log2("QUESTION " + e.Message1 + " " + e.Message2);
        public void ShowMsg(LibEventSolverApiArgs e) => Log2(e.Message1 + " " + e.Message2);
        public void Dotaz(LibEventSolverApiArgs e) { }
        public void SetProgress1(LibEventSolverApiArgs e) { }
        public void GetStateCalculation(LibEventSolverApiArgs e) { }
        public void ShowDynInfo(LibEventSolverApiArgs e) => Log2("EIGEN " + e.Short2 + " " + e.Value.ToString(CultureInfo.InvariantCulture));
        public void GetText(LibEventSolverApiArgs e) { }
        public void GetName(LibEventSolverApiArgs e) { }
        public void AddPointToGraf(LibEventSolverApiArgs e) { }
        public void AddPointToGraf2(LibEventSolverApiArgs e) { }
        public void AddPointToGraf2long(LibEventSolverApiArgs e) { }
        public void SetNumberToText(LibEventSolverApiArgs e) { }
        public void Trace(LibEventSolverApiArgs e) { }
        public void WriteTextToLOG(LibEventSolverApiArgs e) => Log2(e.Message1);
        public void SetKill(LibEventSolverApiArgs e) { }
        public void NewLogBatData(LibEventSolverApiArgs e) { }
        public void LogBatLine(LibEventSolverApiArgs e) => Log2(e.Message1);
        public void SetCursorDefault() { }

        // Reports for the manager.
        public void TcpLightButton(LibEventSolverApiArgs e) => Send(new SolverLightButton { number = e.Short1 });

        /// <summary>Progress part of whole (Short2 of Short1), scaled into this run's share of the task, in percent.</summary>
        public void TcpSetProgress1(LibEventSolverApiArgs e)
        {
            double part = e.Short1 > 0 ? Math.Min(1.0, Math.Max(0.0, (double)e.Short2 / e.Short1)) : 0.0;
            Send(new SolverTaskProgress { value = (int)Math.Round(100.0 * (scale.start + scale.width * part)) });
        }

        public void TcpSendMessage(LibEventSolverApiArgs e) => Send(new SetMessage { message = e.Message1 });
        public void TcpSetText(LibEventSolverApiArgs e) { }
        public void TcpSetInfoLine(LibEventSolverApiArgs e) { }
        public void TcpKonec(LibEventSolverApiArgs e) => Send(new SolverTaskEnd());
        public void TcpKonec2(LibEventSolverApiArgs e) => Send(new SolverTaskEnd());
        public void TcpKonec3(LibEventSolverApiArgs e) => Send(new SolverTaskEnd());
        public void Tcp_SM_Error(LibEventSolverApiArgs e) => Send(new SolverTaskError(guid, e.Short1, new List<int> { e.Short2, e.Short3 }, e.Message1));
        public void TcpShowDimErr(LibEventSolverApiArgs e) { }
        public void TcpShowErrorYesNo(LibEventSolverApiArgs e) { }
        public void TcpShowMsg(LibEventSolverApiArgs e) { }
        public void TcpDotaz(LibEventSolverApiArgs e) { }
        public void TcpGetStateCalculation(LibEventSolverApiArgs e) => Send(new SolverTaskState());
        public void TcpShowDynInfo(LibEventSolverApiArgs e) { }
        public void TcpGetText(LibEventSolverApiArgs e) { }
        public void TcpGetName(LibEventSolverApiArgs e) { }
        public void TcpSoilinIteration(LibEventSolverApiArgs e) => Send(new SetMessage { message = "Soilin iteration " + e.Short1 });
        public void TcpAddPointToGraf(LibEventSolverApiArgs e) => Send(new SolverNonlinearCalcProgress { increment = e.Short1, iteration = e.Short2, force_percentage = e.PercentForce * 100.0 });
        public void TcpAddPointToGraf2(LibEventSolverApiArgs e) => Send(new SolverNonlinearCalcProgress { increment = e.Short1, iteration = e.Short2, force_percentage = e.PercentForce * 100.0 });
        public void TcpAddPointToGraf2long(LibEventSolverApiArgs e) => Send(new SolverNonlinearCalcProgress { increment = e.Long1, iteration = e.Long2, force_percentage = e.PercentForce * 100.0 });
        public void TcpNewLogBatData(LibEventSolverApiArgs e) => Send(new SolverNewProBatLine { number = e.Short1 });
        public void TcpLogBatLine(LibEventSolverApiArgs e) => Send(new SolverProBatLine { porcis = e.Short1, nnc = e.Short2, ipar1 = e.Short3, rpar1 = e.Value, cpar = e.Message1 });
        public void TcpSetNumberToText(LibEventSolverApiArgs e) { }
        public void TcpTrace(LibEventSolverApiArgs e) { }
        public void TcpWriteTextToLOG(LibEventSolverApiArgs e) => Send(new SolverTcpClientMessage { message = e.Message1 });
        public void TcpSetKill(LibEventSolverApiArgs e) { }
        public void TcpSetCursorDefault() { }

        public void Dispose() => client?.Dispose();
    }
}
