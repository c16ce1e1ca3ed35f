/*
 * Receives solver callbacks and turns each local one into a text line queued on the view model;
 * Trace goes to a separate trace queue. Graph callbacks also build LibGrafPar points into the
 * static LibGlob.graf_new manager and tag them with a step counter. NewLogBatData resets that
 * counter after saving the finished batch through SaveToCvs. The TCP variants and both cursor
 * callbacks do nothing.
 */
using System;
using SolverM.Worker;
namespace SolverM.Evnoro
{
    public sealed class EvnoroWpfSink : ILibCalculation, ITcpLibCalculation
    {
        private readonly EvnoroViewModel _vm;
        private readonly IUiDispatcher _ui;
        /// <summary>
        /// Zero-based count of completed steps in the current batch; points are tagged with _step +
        /// 1, and NewLogBatData resets it to 0.
        /// </summary>
        private int _step;
        public EvnoroWpfSink(EvnoroViewModel vm, IUiDispatcher ui)
        {
            _vm = vm ?? throw new ArgumentNullException(nameof(vm));
            _ui = ui ?? throw new ArgumentNullException(nameof(ui));
        }
        /// <summary>
        /// Message handlers format their arguments into one line and hand it to the view model's
        /// message queue; Trc uses its trace queue instead.
        /// </summary>
        private void Msg(string s) => _vm.EnqueueMessage(s);
        private void Trc(string s) => _vm.EnqueueTrace(s);
        public void LightButton(LibEventSolverApiArgs e) => Msg("PrepniC: number=" + e.Short1);
        public void SetText(LibEventSolverApiArgs e) => Msg("VpisC: radek = " + e.Short1 + " sloupec =" + e.Short2 + " text = '" + e.Message1 + "'");
        public void SetInfoLine(LibEventSolverApiArgs e) => Msg("SetInfoLineC: radek = '" + e.Short1 + "' textL = '" + e.Message1 + " textR = '" + e.Message2 + "'");
        public void Konec(LibEventSolverApiArgs e) => Msg("KonecC: status = " + e.Short1);
        public void Konec2(LibEventSolverApiArgs e) => Msg("Konec2C: status = " + e.Short1 + " n = " + e.Short2);
        public void Konec3(LibEventSolverApiArgs e) => Msg("Konec3C: status = " + e.Short1 + " n = " + e.Short2 + " m = " + e.Short3);
        public void ShowErrWarn(LibEventSolverApiArgs e) => Msg("ShowErrWarnC: text = '" + e.Message1 + "' kill = " + e.Status);
        public void ShowDimErr(LibEventSolverApiArgs e) => Msg("ShowDimErrC: nadpisOkna = '" + e.Message1 + " text = '" + e.Message2 + "'");
        public void ShowErrorYesNo(LibEventSolverApiArgs e) => Msg("ShowYesNoC: nadpisOkna = '" + e.Message1 + " text = '" + e.Message2 + "' navrat = " + e.Status);
        public void ShowMsg(LibEventSolverApiArgs e) => Msg("ShowMsg: nadpisOkna = '" + e.Message1 + " text = '" + e.Message2 + "' navrat = " + e.Status);
        public void Dotaz(LibEventSolverApiArgs e) => Msg("DotazC: navrat = " + e.Status);
        public void SetProgress1(LibEventSolverApiArgs e) => Msg("DoProcC: celek = " + e.Short1 + " cast = " + e.Short2);
        public void GetStateCalculation(LibEventSolverApiArgs e) => Msg("GetStateCalculation");
        public void ShowDynInfo(LibEventSolverApiArgs e) => Msg("DynInfoC: Vlastní číslo č. = " + e.Short2 + " Frekvence = " + e.Value + " Perioda = " + e.Value);
        public void GetText(LibEventSolverApiArgs e) => Msg("GetTextC: id = " + e.MessageId + " veta = '" + e.Message1 + "'");
        public void GetName(LibEventSolverApiArgs e) => Msg("GetNameC: veta = '" + e.Message1 + "'");
        /// <summary>
        /// Shared by the three AddPointToGraf handlers, which differ only in where incr, iter and
        /// par come from. It does nothing until a graph with manager_data exists.
        /// </summary>
        private void CollectGrafPoint(long incr, long iter, int par, int node, double rawValue, double percentForce, int status)
        {
            var graf = LibGlob.graf_new;
            if (graf == null || graf.manager_data == null) return;
            // The value is stored as an absolute float and the force fraction as a percentage; for
            // example, rawValue -0.004 and percentForce 0.35 become value 0.004 and percent_force
            // 35.
            var gp = new LibGrafPar { incr = incr, iter = iter, par = par, node = node, value = Math.Abs((float)rawValue), percent_force = percentForce * 100.0 };
            // Parameters that map to par_u take the U unit name and multiplier; every other
            // parameter gets the FI unit name and multiplier.
            if (LibMyConvert.GetEParameter(gp.par) == eParameter.par_u)
            { gp.unit = graf.GRAPH_UNIT_U_NAME; gp.value *= graf.GRAPH_UNIT_U_MULTIPLIER; }
            else
            { gp.unit = graf.GRAPH_UNIT_FI_NAME; gp.value *= graf.GRAPH_UNIT_FI_MULTIPLIER; }
            // Each collected point also publishes its increment through the static LibGlob.INCR.
            LibGlob.INCR = gp.incr;
            // All points up to and including the one that reports vypocitano share the same step.
            // With _step at 0 they get step 1, and only after that point does the counter advance,
            // so the next point gets step 2.
            gp.step = _step + 1;
            // Exceptions from Add are swallowed, and the step bookkeeping below still runs.
            try { graf.manager_data.Add(gp); } catch { }
            if (status == (int)eStatus.vypocitano) _step++;
        }
        /// <summary>
        /// In this plain variant par is fixed at 0, and incr, iter and node come from the three
        /// short fields.
        /// </summary>
        public void AddPointToGraf(LibEventSolverApiArgs e)
        { CollectGrafPoint(e.Short1, e.Short2, 0, e.Short3, e.Value, e.PercentForce, e.Status); Msg("AddPointToGraf: incr = " + e.Short1 + " iter = " + e.Short2 + " node = " + e.Short3 + " value = " + e.Value + " percent_force = " + e.PercentForce); }
        /// <summary>
        /// par is taken from MessageId; otherwise this matches AddPointToGraf.
        /// </summary>
        public void AddPointToGraf2(LibEventSolverApiArgs e)
        { CollectGrafPoint(e.Short1, e.Short2, e.MessageId, e.Short3, e.Value, e.PercentForce, e.Status); Msg("AddPointToGraf2: incr = " + e.Short1 + " iter = " + e.Short2 + " node = " + e.Short3 + " value = " + e.Value + " par = " + e.MessageId + " percent_force = " + e.PercentForce); }
        /// <summary>
        /// Same as AddPointToGraf2, except that incr and iter come from the long fields.
        /// </summary>
        public void AddPointToGraf2long(LibEventSolverApiArgs e)
        { CollectGrafPoint(e.Long1, e.Long2, e.MessageId, e.Short3, e.Value, e.PercentForce, e.Status); Msg("AddPointToGraf2long: incr = " + e.Long1 + " iter = " + e.Long2 + " node = " + e.Short3 + " value = " + e.Value + " par = " + e.MessageId + " percent_force = " + e.PercentForce); }
        public void SetNumberToText(LibEventSolverApiArgs e) => Msg("SetNumToTxtC: Message=" + e.Message1 + " Value=" + e.Short1);
        public void Trace(LibEventSolverApiArgs e)
        {
            string msg;
            // Message1 is a composite format string whose {0}..{3} receive Short1, Short2, Short3
            // and Value; for example, "iter {1} of {0}" with Short1 10 and Short2 3 gives "iter 3
            // of 10".
            try { msg = string.Format(e.Message1, e.Short1, e.Short2, e.Short3, e.Value); }
            catch (Exception ex) { msg = $"Exception '{ex.Message}'. Format = '{e.Message1}'."; }
            Trc("Trace: " + msg);
        }
        public void WriteTextToLOG(LibEventSolverApiArgs e) => Msg("WriteTextToLOG: text = '" + e.Message1);
        public void SetKill(LibEventSolverApiArgs e) => Msg("SetKill");
        public void NewLogBatData(LibEventSolverApiArgs e)
        {
            var graf = LibGlob.graf_new;
            // Only a manager that holds at least one list_par_glob entry is saved and replaced; an
            // empty one is kept, and the step count continues.
            if (graf?.manager_data != null && graf.manager_data.list_par_glob.Count > 0)
            {
                // Save failures are swallowed, and the old data is replaced regardless.
                try { graf.manager_data.SaveToCvs(); } catch { }
                // A fresh ManagerData plus _step at 0 makes the next batch's points start again at
                // step 1.
                graf.manager_data = new ManagerData();
                _step = 0;
            }
            Msg("NewLogBatData");
        }
        public void LogBatLine(LibEventSolverApiArgs e) => Msg("LogBatLine: " + e.Message1);
        /// <summary>
        /// Cursor and TCP callbacks are accepted as no-ops, so this sink satisfies
        /// ITcpLibCalculation without reacting to them.
        /// </summary>
        public void SetCursorDefault() { }
        public void TcpLightButton(LibEventSolverApiArgs e) { }
        public void TcpSendMessage(LibEventSolverApiArgs e) { }
        public void TcpSetText(LibEventSolverApiArgs e) { }
        public void TcpSetInfoLine(LibEventSolverApiArgs e) { }
        public void TcpKonec(LibEventSolverApiArgs e) { }
        public void TcpKonec2(LibEventSolverApiArgs e) { }
        public void TcpKonec3(LibEventSolverApiArgs e) { }
        public void Tcp_SM_Error(LibEventSolverApiArgs e) { }
        public void TcpShowDimErr(LibEventSolverApiArgs e) { }
        public void TcpShowErrorYesNo(LibEventSolverApiArgs e) { }
        public void TcpShowMsg(LibEventSolverApiArgs e) { }
        public void TcpDotaz(LibEventSolverApiArgs e) { }
        public void TcpSetProgress1(LibEventSolverApiArgs e) { }
        public void TcpGetStateCalculation(LibEventSolverApiArgs e) { }
        public void TcpShowDynInfo(LibEventSolverApiArgs e) { }
        public void TcpGetText(LibEventSolverApiArgs e) { }
        public void TcpGetName(LibEventSolverApiArgs e) { }
        public void TcpSoilinIteration(LibEventSolverApiArgs e) { }
        public void TcpAddPointToGraf(LibEventSolverApiArgs e) { }
        public void TcpAddPointToGraf2(LibEventSolverApiArgs e) { }
        public void TcpAddPointToGraf2long(LibEventSolverApiArgs e) { }
        public void TcpNewLogBatData(LibEventSolverApiArgs e) { }
        public void TcpLogBatLine(LibEventSolverApiArgs e) { }
        public void TcpSetNumberToText(LibEventSolverApiArgs e) { }
        public void TcpTrace(LibEventSolverApiArgs e) { }
        public void TcpWriteTextToLOG(LibEventSolverApiArgs e) { }
        public void TcpSetKill(LibEventSolverApiArgs e) { }
        public void TcpSetCursorDefault() { }
    }
}
