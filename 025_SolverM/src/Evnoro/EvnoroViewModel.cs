/*
 * Runs a solver calculation from a desktop UI. It loads and saves the EE$ settings file, checks
 * the required files and folders, then runs LibCalculation on its own background thread and posts
 * the outcome back through IUiDispatcher. The worker and its sink only enqueue strings into three
 * concurrent queues; DrainBuffers, on the UI side, moves them into capped observable collections
 * and appends new graph rows from the active LibGraf. Engine state lives in static LibGlob fields,
 * which PrepareLibGlob fills before each run and Stop signals through calculation_data. The
 * LOG_ERR file is reread on load and after each run, showing by default only lines added since the
 * run began, and a recent-files list is kept in step with EvnoroMru.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Linq;
using SolverM.Worker;

namespace SolverM.Evnoro
{
    /// <summary>
    /// Exposes bindable state through INotifyPropertyChanged. Background work does not touch the
    /// observable collections here; it goes through the queues, which DrainBuffers empties on the
    /// UI side.
    /// </summary>
    public sealed class EvnoroViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Used to post OnCalculationFinished back from the worker thread. The constructor rejects
        /// null.
        /// </summary>
        private readonly IUiDispatcher _ui;

        public ObservableCollection<string> Specs { get; }
        public ObservableCollection<string> Langs { get; }
        public ObservableCollection<string> RecentFiles { get; }
        public ObservableCollection<string> Messages { get; }
        public ObservableCollection<string> Events { get; }
        public ObservableCollection<string> Traces { get; }
        /// <summary>
        /// Holds up to MaxLogErrLines file lines plus one marker line, or a single placeholder or
        /// error line.
        /// </summary>
        public ObservableCollection<string> LogErr { get; }   // bounded – posledních N řádků LOG_ERR
        /// <summary>
        /// Filled incrementally by AppendGraphRows and trimmed from the front to MaxListItems.
        /// </summary>
        public ObservableCollection<GrafRow> Rows { get; }    // bounded

        /// <summary>
        /// Written by the worker through the Enqueue methods and by AddEvent, and emptied by
        /// DrainBuffers. Anything queued shows up only at the next drain.
        /// </summary>
        private readonly ConcurrentQueue<string> _qMessage = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<string> _qEvent   = new ConcurrentQueue<string>();
        private readonly ConcurrentQueue<string> _qTrace   = new ConcurrentQueue<string>();

        /// <summary>
        /// Written as work_dir into a new default EE$. CreateDefaultEe compares against it to tell
        /// the user that work_dir still has to be filled in.
        /// </summary>
        public const  string DefaultWorkDir = @"C:\cesta\k\pracovni_slozce";
        /// <summary>
        /// Cap shared by Messages, Events, Traces and Rows; the oldest entries are dropped first.
        /// </summary>
        private const int MaxListItems = 5000;

        /// <summary>
        /// ARGB values picked by graph parameter index modulo the array length.
        /// </summary>
        private static readonly int[] SeriesColors =
        {
            -14714956, -33010, -13852628, -2742488, -7051331, -7580085, -1869886, -15221041
        };

        /// <summary>
        /// Set on the worker thread and read on the UI thread by ActiveGraf, as a fallback source
        /// of graph data. It keeps the last run's instance after that run ends.
        /// </summary>
        private LibCalculation _calc;
        private bool _argsReady;
        /// <summary>
        /// Number of list_par_glob entries already turned into Rows. It is the source count, not
        /// Rows.Count, so trimming Rows does not affect it.
        /// </summary>
        private int _rowsAppended;

        private string _fileEe = "";
        private string _lastRunInfo = "";
        private string _lastNewLogErr = "";
        private string _selectedSpec;
        private string _selectedLang;
        private string _eeSystem = "";
        private string _name = "";
        private string _workDir = "";
        private string _prgDir   = "";
        private bool _noDlg;
        private bool _prgDirFromExe;
        private float _solved;
        private bool _isRunning;
        private bool _isStopping;
        private bool _configExpanded = true;
        private string _statusText = "";

        // LOG_ERR – posledních pár chyb místo celého souboru
        private const int MaxLogErrLines = 500;
        /// <summary>
        /// File length seen by the last LoadLogErr, or -1 when unknown, so that
        /// RefreshLogErrIfChanged reloads.
        /// </summary>
        private long _logErrLastLength = -1;
        /// <summary>
        /// LoadLogErr resets this to 0 when the file has since become shorter than this many lines.
        /// </summary>
        private int _logErrBaselineLines;   // řádků v LOG_ERR na začátku výpočtu
        /// <summary>
        /// Last line containing "ERROR =" or "EXCEPTION" anywhere in the file, or empty if there is
        /// none.
        /// </summary>
        public string LastRunInfo { get => _lastRunInfo; private set => Set(ref _lastRunInfo, value); }
        /// <summary>
        /// Last non-blank line at or after the baseline.
        /// </summary>
        public string LastNewLogErr { get => _lastNewLogErr; private set => Set(ref _lastNewLogErr, value); }
        private bool _showFullLogErr;
        /// <summary>
        /// Setting this does not reload anything; the next LoadLogErr applies it.
        /// </summary>
        public bool ShowFullLogErr { get => _showFullLogErr; set => Set(ref _showFullLogErr, value); }

        /// <summary>Zapamatuj počet řádků LOG_ERR před výpočtem.</summary>
        public void ResetLogErrBaseline()
        {
            // Starts at 0, so a missing or unreadable file makes every later line count as new.
            _logErrBaselineLines = 0;
            try
            {
                string p = LogErrPath;
                if (!string.IsNullOrEmpty(p) && File.Exists(p))
                    _logErrBaselineLines = ReadLogErrLines(p).Length;
            }
            catch { }
        }

        /// <summary>
        /// Raised last in OnCalculationFinished, and therefore on the UI thread.
        /// </summary>
        public event System.Action Finished;

        public EvnoroViewModel(IUiDispatcher ui)
        {
            _ui = ui ?? throw new ArgumentNullException(nameof(ui));

            // Enum names are stored in upper case. ParseLang and SetLibCommandLineArguments turn
            // the selected strings back into enum values.
            Specs = new ObservableCollection<string>(Enum.GetNames(typeof(eSpec)).Select(s => s.ToUpper()));
            Langs = new ObservableCollection<string>(Enum.GetNames(typeof(eLang)).Select(s => s.ToUpper()));
            // default(eSpec) is the enum member with value 0.
            SelectedSpec = default(eSpec).ToString().ToUpper();
            SelectedLang = eLang.CZ.ToString().ToUpper();

            RecentFiles = new ObservableCollection<string>(EvnoroMru.Load());
            Messages    = new ObservableCollection<string>();
            Events      = new ObservableCollection<string>();
            Traces      = new ObservableCollection<string>();
            LogErr      = new ObservableCollection<string>();
            Rows        = new ObservableCollection<GrafRow>();

            // Only queued here; it appears after the first DrainBuffers.
            AddEvent("TRACE start");
        }

        // -------- properties --------
        public string FileEe
        {
            get => _fileEe;
            // CanStart depends on FileEe, so it is notified only when the value really changed.
            set { if (Set(ref _fileEe, value)) OnPropertyChanged(nameof(CanStart)); }
        }

        public string SelectedSpec { get => _selectedSpec; set => Set(ref _selectedSpec, value); }
        public string SelectedLang { get => _selectedLang; set => Set(ref _selectedLang, value); }

        public string EeSystem
        {
            get => _eeSystem;
            set => Set(ref _eeSystem, value);
        }

        public string Name   { get => _name;   set => Set(ref _name, value); }
        public string WorkDir{ get => _workDir; set => Set(ref _workDir, value); }
        public string PrgDir { get => _prgDir;  set => Set(ref _prgDir, value); }

        public bool NoDlg
        {
            get => _noDlg;
            set => Set(ref _noDlg, value);
        }

        public bool PrgDirFromExe
        {
            get => _prgDirFromExe;
            // Acts only on a real change. True swaps PrgDir for the executable folder; false
            // rereads prg_dir from the loaded EE$ file, which discards an unsaved PrgDir edit.
            set
            {
                if (!Set(ref _prgDirFromExe, value))
                    return;
                if (value)
                {
                    PrgDir = AppContext.BaseDirectory;
                }
                else
                {
                    ReloadPrgDirFromEe();
                }
            }
        }

        public float Solved  { get => _solved;  set => Set(ref _solved, value); }
        /// <summary>
        /// CanStart and CanStop both derive from IsRunning, so both are re-announced.
        /// </summary>
        public bool IsRunning { get => _isRunning; private set { if (Set(ref _isRunning, value)) { OnPropertyChanged(nameof(CanStart)); OnPropertyChanged(nameof(CanStop)); } } }
        public bool IsStopping { get => _isStopping; private set { if (Set(ref _isStopping, value)) OnPropertyChanged(nameof(CanStop)); } }

        public bool CanStart => !_isRunning && !string.IsNullOrEmpty(_fileEe);
        public bool CanStop  => _isRunning && !_isStopping;

        public bool ConfigExpanded
        {
            get => _configExpanded;
            set => Set(ref _configExpanded, value);
        }

        public string StatusText { get => _statusText; set => Set(ref _statusText, value); }

        // ------------------------
        public void LoadEe(string path)
        {
            // Reads the file with the encoding of the selected language. If Read returns false, no
            // property changes and only StatusText reports it. Exceptions are shown through
            // StatusText and a notification instead of being rethrown.
            try
            {
                EnsureArguments();
                var ee = new LibFileDataEE();
                if (!ee.Read(path, ParseLang()))
                {
                    StatusText = "EE$ se nepodařilo načíst: " + path;
                    return;
                }
                FileEe      = path;
                EeSystem    = ee.system;
                Name        = ee.name;
                WorkDir     = ee.work_dir;
                // The dialog checkbox wins over the file: with PrgDirFromExe set, prg_dir from the
                // file is ignored.
                PrgDir      = PrgDirFromExe ? AppContext.BaseDirectory : ee.prg_dir;
                // Only the value 1 means true; any other value gives false.
                NoDlg       = ee.no_dlg == 1;
                Solved      = ee.solved;
                AddMru(path);
                AddEvent("Read File EE$: " + path);

                // poslední běh dřív spuštěné DLL — viditelné hned, i když je nový log prázdný
                LoadLogErr();
                if (!string.IsNullOrEmpty(LastRunInfo))
                    AddEvent("Poslední běh volané DLL: " + LastRunInfo);
            }
            catch (Exception ex)
            {
                StatusText = "Chyba při čtení EE$: " + ex.Message;
                SolverMc.Ui.Notify(ex.Message, "Could not read EE$", SolverMc.UiIcon.Error);
            }
        }

        /// <summary>
        /// Builds a fresh record from the six bound properties and writes it, so the file receives
        /// exactly these values as they stand in the view model.
        /// </summary>
        public void SaveEe()
        {
            if (string.IsNullOrEmpty(FileEe)) { StatusText = "Není načten žádný EE$ soubor."; return; }
            try
            {
                EnsureArguments();
                var ee = new LibFileDataEE
                {
                    system   = EeSystem,
                    name     = Name,
                    work_dir = WorkDir,
                    prg_dir  = PrgDir,
                    no_dlg   = NoDlg ? 1 : 0,
                    solved   = Solved
                };
                ee.Write(FileEe, ParseLang());
                AddEvent("Save File EE$: " + FileEe);
            }
            catch (Exception ex)
            {
                StatusText = "Chyba při zápisu EE$: " + ex.Message;
                SolverMc.Ui.Notify(ex.Message, "Could not write EE$", SolverMc.UiIcon.Error);
            }
        }

        /// <summary>Dialogové zatržítka mají v paměti přednost před EE$.</summary>
        private void ApplyDialogOverrides(LibFileDataEE ee)
        {
            // Changes only the in-memory record. PrepareLibGlob writes it back to disk afterwards;
            // CheckFiles does not.
            if (ee == null) return;
            ee.no_dlg = NoDlg ? 1 : 0;
            if (PrgDirFromExe)
                ee.prg_dir = AppContext.BaseDirectory;
        }

        private void ReloadPrgDirFromEe()
        {
            // Fails silently: a missing file, a failed Read or an exception leaves PrgDir
            // unchanged.
            if (string.IsNullOrEmpty(FileEe) || !File.Exists(FileEe))
                return;
            try
            {
                EnsureArguments();
                var ee = new LibFileDataEE();
                if (ee.Read(FileEe, ParseLang()))
                    PrgDir = ee.prg_dir;
            }
            catch { }
        }

        /// <summary>
        /// Vytvoří výchozí EE$ na zadané cestě a načte ho.
        /// Vrací true, pokud je soubor nyní k dispozici.
        /// </summary>
        public bool CreateDefaultEe(string path)
        {
            // Each blank property is replaced by a fallback, and prg_dir falls back to the
            // executable folder when PrgDir is missing on disk. After writing, LoadEe reloads
            // every property from the new file. True is returned even when LoadEe fails, because
            // LoadEe reports its own errors.
            if (string.IsNullOrEmpty(path)) return false;
            try
            {
                EnsureArguments();
                var ee = new LibFileDataEE
                {
                    system   = string.IsNullOrEmpty(EeSystem) ? eSystem.NEXIS.ToString() : EeSystem,
                    name     = string.IsNullOrEmpty(Name) ? Path.GetFileNameWithoutExtension(path) : Name,
                    work_dir = string.IsNullOrEmpty(WorkDir) ? DefaultWorkDir : WorkDir,
                    prg_dir  = !string.IsNullOrEmpty(PrgDir) && Directory.Exists(PrgDir) ? PrgDir : AppContext.BaseDirectory,
                    no_dlg   = NoDlg ? 1 : 0,
                    solved   = 0
                };
                ee.Write(path, ParseLang());
                AddEvent("Create default EE$: " + path);
                LoadEe(path);
                // After LoadEe, WorkDir holds the file's work_dir. Trailing backslashes are
                // trimmed so the placeholder still matches when it is written with one.
                if (string.Equals(WorkDir.TrimEnd('\\'), DefaultWorkDir, StringComparison.OrdinalIgnoreCase))
                    StatusText = "Výchozí EE$ vytvořen — doplň work_dir přes Edit.";
                return true;
            }
            catch (Exception ex)
            {
                StatusText = "Chyba při vytváření EE$: " + ex.Message;
                SolverMc.Ui.Notify(ex.Message, "Could not create EE$", SolverMc.UiIcon.Error);
                return false;
            }
        }

        // ------------------------
        public void Start()
        {
            // CheckFiles runs first, so nothing is cleared when validation fails.
            if (IsRunning) return;

            string err;
            if (!CheckFiles(out err))
            {
                StatusText = err;
                SolverMc.Ui.Notify(err, "Solver", SolverMc.UiIcon.Warning);
                return;
            }

            Messages.Clear();
            Rows.Clear();
            _rowsAppended = 0;
            string drop;
            // Leftovers from an earlier run are discarded so they do not mix with the new output.
            while (_qMessage.TryDequeue(out drop)) { }
            while (_qEvent.TryDequeue(out drop))   { }
            while (_qTrace.TryDequeue(out drop))   { }

            // The baseline is taken before the run so that only entries added by this run count as
            // new. With ShowFullLogErr on, the current view is kept until the run ends.
            ResetLogErrBaseline();
            if (!ShowFullLogErr)
                LoadLogErr();

            // Set on the UI thread before the thread starts, so a second Start returns at the
            // guard above.
            IsRunning = true;
            ConfigExpanded = false;
            StatusText = SelectedSpec + " start";
            AddEvent(SelectedSpec + " start");

            // zafixuj CultureInfo pro background thread
            var t = new Thread(RunOnBackground)
            {
                IsBackground = true,
                Name = "EVNORO calculation",
                CurrentCulture = new System.Globalization.CultureInfo("en-US", false)
            };
            t.Start();
        }

        /// <summary>Požádá výpočet o co nejrychlejší ukončení.</summary>
        public void Stop()
        {
            // Only raises the STOP state in calculation_data; the run ends when the engine reacts,
            // and OnCalculationFinished then reports it as stopped. Before PrepareLibGlob has
            // created calculation_data, the request is ignored and IsStopping stays false.
            if (!IsRunning || IsStopping) return;
            var cd = LibGlob.calculation_data;
            if (cd == null) return;
            cd.dialog_state = eLibDialogState.STOP;
            IsStopping = true;
            StatusText = "STOP – čeká se na ukončení výpočtu…";
            AddEvent("STOP requested");
        }

        private void RunOnBackground()
        {
            // The outer catch covers failures during preparation. The inner catches cover START
            // and also pass the exception to LibGlob.ExceptionSM, whose own failure is ignored.
            // The finally block always posts the completion, so IsRunning is reset even after a
            // failure.
            var success = true;
            string msg = null;
            try
            {
                PrepareLibGlob();

                var sink = new EvnoroWpfSink(this, _ui);
                // The sink is attached to the fresh calculation_data before LibGlob.Init runs.
                LibGlob.calculation_data.Init(sink);
                LibGlob.Init();
                var calc = new LibCalculation();
                _calc = calc;

                try
                {
                    calc.START();
                }
                catch (System.Runtime.CompilerServices.RuntimeWrappedException re)
                {
                    success = false;
                    msg = "RuntimeWrappedException: " + re.Message;
                    try { LibGlob.ExceptionSM(re); } catch { }
                }
                catch (AccessViolationException ave)
                {
                    success = false;
                    msg = "AccessViolationException: " + ave.Message;
                    try { LibGlob.ExceptionSM(ave); } catch { }
                }
                catch (Exception ex)
                {
                    success = false;
                    msg = ex.Message;
                    try { LibGlob.ExceptionSM(ex); } catch { }
                }
            }
            catch (Exception ex)
            {
                success = false;
                msg = ex.Message;
            }
            finally
            {
                _ui.Post(() => OnCalculationFinished(success, msg));
            }
        }

        /// <summary>
        /// Inicializace engine před výpočtem.
        /// </summary>
        private void PrepareLibGlob()
        {
            // Order matters: arguments, communication type, the log file (created once and kept
            // across runs), command-line arguments, then the EE$ record with the dialog overrides,
            // and finally fresh engine objects. Fresh calculation_data means a STOP state from an
            // earlier run does not carry over.
            EnsureArguments();
            LibParCommunication.type_of_communication = eTypeOfCommunication.NAMEDPIPES;

            if (LibGlob.log_file == null)
            {
                LibGlob.log_file = new LogFile(LibGlob.Arguments.guid);
                LibGlob.log_file.Open();
            }

            LibGlob.Arguments.SetLibCommandLineArguments(FileEe, SelectedLang, "0", SelectedSpec);

            var ee = new LibFileDataEE(FileEe, ParseLang());
            ApplyDialogOverrides(ee);
            // Written back to FileEe so the engine reads the dialog's no_dlg and prg_dir from
            // disk.
            ee.Write(FileEe, ParseLang());
            LibGlob.data_ee = ee;

            LibGlob.Arguments.system   = ParseSystem(ee.system);
            LibGlob.Arguments.name     = ee.name;
            LibGlob.Arguments.work_dir = ee.work_dir;
            LibGlob.Arguments.prg_dir  = ee.prg_dir;
            LibGlob.Arguments.no_dlg   = ee.no_dlg;
            LibGlob.Arguments.solved   = ee.solved;

            // Lets native libraries be found in prg_dir, but only when that folder exists.
            if (!string.IsNullOrEmpty(ee.prg_dir) && Directory.Exists(ee.prg_dir))
                SolverMc.NativeLib.AddSearchPath(ee.prg_dir);

            LibGlob.manager_string_table = new ManagerStrings(LibGlob.Arguments.system, LibGlob.Arguments.lang);
            LibGlob.calculation_data = new LibCalculactionData();
            LibGlob.graf_new = new LibGraf();
            // EnqueueMessage also appends to this list while the run is active.
            LibGlob.ListPageMessage = new List<string>();
        }

        /// <summary>
        /// Runs on the UI thread through _ui.Post. Status precedence is STOP first, then error,
        /// then success, and LOG_ERR is reread afterwards to show what the run appended.
        /// </summary>
        private void OnCalculationFinished(bool ok, string message)
        {
            // NEJPRVE všechny queued položky do UI –
            // ty se zobrazí PŘED koncovými událostmi
            DrainBuffers();

            // Captured before IsStopping is cleared so the STOP branch below can still be chosen.
            bool wasStopping = IsStopping;
            IsStopping = false;
            IsRunning = false;
            AddEvent(SelectedSpec + " end");
            if (wasStopping)
            {
                StatusText = SelectedSpec + " zastaveno (STOP)";
                AddEvent("STOP done");
            }
            else if (!ok)
            {
                StatusText = "Konec (chyba): " + message;
                AddEvent("EXCEPTION: " + message);
            }
            else
            {
                StatusText = SelectedSpec + " end";
            }
            LoadLogErr();
            if (!string.IsNullOrEmpty(LastRunInfo))
                AddEvent("Poslední běh volané DLL: " + LastRunInfo);
            Finished?.Invoke();
        }

        /// <summary>
        /// Returns false with a Czech message at the first failed check, in this order: EE$
        /// present, EE$ readable, prg_dir, work_dir, then the PRO file. As side effects it may copy
        /// the EE$ and it sets LibGlob.Arguments from the current selection.
        /// </summary>
        public bool CheckFiles(out string error)
        {
            error = null;
            try
            {
                EnsureArguments();

                if (string.IsNullOrEmpty(FileEe) || !File.Exists(FileEe))
                {
                    error = "Soubor '" + FileEe + "' není nalezen.";
                    return false;
                }

                var ee = new LibFileDataEE();
                if (!ee.Read(FileEe, ParseLang()))
                {
                    error = "Soubor EE$ '" + FileEe + "' nelze načíst.";
                    return false;
                }
                ApplyDialogOverrides(ee);
                // A copy of the EE$ under work_dir\name.EE$ is made only if it is absent; for
                // example, work_dir "D:\w" and name "beam" give "D:\w\beam.EE$". A failed copy,
                // including one into a missing work_dir, is ignored.
                string named = Path.Combine(ee.work_dir, ee.name + ".EE$");
                if (!File.Exists(named) && File.Exists(FileEe))
                {
                    try { File.Copy(FileEe, named); } catch { }
                }

                if (!Directory.Exists(ee.prg_dir))
                {
                    error = "Programový adresář '" + ee.prg_dir + "' není nalezen.";
                    return false;
                }

                if (!Directory.Exists(ee.work_dir))
                {
                    error = "Pracovní adresář '" + ee.work_dir + "' není nalezen.";
                    return false;
                }

                // The spec is parsed from SelectedSpec here and read back just below.
                LibGlob.Arguments.SetLibCommandLineArguments(FileEe, SelectedLang, "0", SelectedSpec);
                var specId = LibGlob.Arguments.spec;
                // The RECALC, ADD, GRAF and NONE specs skip the PRO file check.
                bool checkPro = specId != eSpec.RECALC && specId != eSpec.ADD
                                && specId != eSpec.GRAF && specId != eSpec.NONE;
                if (checkPro && !File.Exists(ee.GetFullNamePRO()))
                {
                    error = "Na pracovním adresáři chybí soubor PRO '" + ee.GetFullNamePRO() + "'.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Called from the worker. The message also goes into LibGlob.ListPageMessage when that
        /// list exists.
        /// </summary>
        internal void EnqueueMessage(string s)
        {
            _qMessage.Enqueue(s);
            LibGlob.ListPageMessage?.Add(s);
        }

        internal void EnqueueEvent(string s) => _qEvent.Enqueue(s);
        internal void EnqueueTrace(string s) => _qTrace.Enqueue(s);

        /// <summary>
        /// Changes ObservableCollections, so it belongs on the UI thread. OnCalculationFinished
        /// calls it once more so that no queued output is lost.
        /// </summary>
        public void DrainBuffers()
        {
            DrainInto(_qMessage, Messages);
            DrainInto(_qEvent,   Events);
            DrainInto(_qTrace,   Traces);
            AppendGraphRows();
        }

        /// <summary>
        /// Trims only when something was added. For example, 4998 items plus 5 new ones give 5003,
        /// and the 3 oldest are removed.
        /// </summary>
        private static void DrainInto(ConcurrentQueue<string> q, ObservableCollection<string> target)
        {
            var any = false;
            while (q.TryDequeue(out var s))
            {
                target.Add(s);
                any = true;
            }
            if (any)
                while (target.Count > MaxListItems) target.RemoveAt(0);
        }

        // Aktivní data grafu: globální graf_new, jinak lokální data výpočtu.
        private LibGraf ActiveGraf()
        {
            // Prefers the global graph when it has any entries; otherwise it uses the
            // calculation's local data, or returns null before any run.
            var g = LibGlob.graf_new;
            if (g?.manager_data != null && g.manager_data.count_all > 0) return g;
            return _calc?.loc_graf_data;
        }

        /// <summary>Doplní jen nově přidané grafové hodnoty.</summary>
        private void AppendGraphRows()
        {
            var md = ActiveGraf()?.manager_data;
            if (md == null) return;
            LibGrafPar[] arr;
            // Takes a snapshot of a list the worker may be changing. If that throws, this round is
            // skipped and the rows catch up at the next drain.
            try { arr = md.list_par_glob.ToArray(); }
            catch { return; }

            // A shorter source means a new list. For example, 120 appended entries and a new list
            // of 30 lead to a clear and then 30 new rows.
            if (arr.Length < _rowsAppended)
            {
                // kolekce se vyprázdnila (nový výpočet)
                Rows.Clear();
                _rowsAppended = 0;
            }
            for (int i = _rowsAppended; i < arr.Length; i++)
                Rows.Add(GrafRow.From(arr[i]));
            _rowsAppended = arr.Length;
            if (Rows.Count > MaxListItems)
                while (Rows.Count > MaxListItems) Rows.RemoveAt(0);
        }

        /// <summary>Řady u i fi grafů z aktivních grafových dat.</summary>
        public GraphSnapshot BuildGraphSnapshot()
        {
            // Returns an empty snapshot when there is no graph data. Axis maxima come from
            // manager_data, and the unit names fall back to "[m]" and "[rad]".
            var snap = new GraphSnapshot();
            var graf = ActiveGraf();
            var md = graf?.manager_data;
            if (md == null) return snap;

            snap.MaxX      = md.max_axis_x;
            snap.MaxYu     = md.max_axis_y_u;
            snap.MaxYfi    = md.max_axis_y_fi;
            snap.UnitU     = graf.GRAPH_UNIT_U_NAME  ?? "[m]";
            snap.UnitFi    = graf.GRAPH_UNIT_FI_NAME ?? "[rad]";

            // Parameter indices 0 to 7 each get one series, created lazily. Entries outside that
            // range, and null entries, are skipped. With eight colours, par modulo the colour
            // count gives each index its own colour.
            const int N = 8;
            var byPar = new GraphSeries[N];
            for (int i = 0; i < N; i++) byPar[i] = null;

            LibGrafPar[] all;
            try { all = md.list_par_glob.ToArray(); }
            catch { return snap; }

            int maxStep = 0;
            foreach (var p in all)
            {
                if (p == null || p.par < 0 || p.par >= N) continue;
                if (byPar[p.par] == null)
                {
                    var kind = LibMyConvert.GetTypParameter((eVector_u_fi)p.par);
                    byPar[p.par] = new GraphSeries
                    {
                        Name = ((eVector_u_fi)p.par).ToString(),
                        IsDisplacement = kind == eParameter.par_u,
                        ColorArgb = SeriesColors[p.par % SeriesColors.Length]
                    };
                }
                // Points keep the order of list_par_glob.
                byPar[p.par].Points.Add(new GraphPoint { X = p.step, Y = p.value });
                if (p.step > maxStep) maxStep = p.step;
            }
            // osa X pokryje nejvyšší nalezený krok
            if (maxStep > snap.MaxX) snap.MaxX = maxStep;

            // Series are added in index order, and empty ones are left out.
            for (int i = 0; i < N; i++)
                if (byPar[i] != null && byPar[i].Points.Count > 0)
                    snap.Series.Add(byPar[i]);

            return snap;
        }

        // -------- arguments --------
        private void EnsureArguments()
        {
            // Creates empty arguments if none exist. Caller and coding are set once per view model
            // instance, guarded by _argsReady.
            if (LibGlob.Arguments == null)
                LibGlob.Arguments = new InputArguments(new string[0]);
            if (!_argsReady)
            {
                LibGlob.Arguments.caller = eCaller.EVNORO;
                LibGlob.Arguments.coding = Encoding.Default;
                _argsReady = true;
            }
        }

        private eLang ParseLang()
        {
            // Any parse failure falls back to CZ.
            try { return LibMyConvert.ToEnum<eLang>(SelectedLang); }
            catch { return eLang.CZ; }
        }

        private static eSystem ParseSystem(string system)
        {
            // Trims and upper-cases the name before matching. Null, empty or unknown names give
            // the same default as the literal match.
            if (!string.IsNullOrEmpty(system))
            {
                var s = system.Trim().ToUpper();
                if (s == "NEXIS") return eSystem.NEXIS;
                try { return LibMyConvert.ToEnum<eSystem>(s); }
                catch { }
            }
            return eSystem.NEXIS;
        }

        // -------- LOG_ERR (posledních pár chyb) --------

        public string LogErrPath
        {
            get
            {
                // Empty when WorkDir or Name is missing, and callers treat an empty path as no
                // file.
                if (!string.IsNullOrEmpty(WorkDir) && !string.IsNullOrEmpty(Name))
                    return Path.Combine(WorkDir, Name + ".LOG_ERR");
                return "";
            }
        }

        public void LoadLogErr()
        {
            LogErr.Clear();
            LastRunInfo = "";
            LastNewLogErr = "";
            string p = LogErrPath;
            if (string.IsNullOrEmpty(p) || !File.Exists(p)) return;
            try
            {
                // The length is recorded before reading, so growth during the read triggers
                // another reload on the next refresh.
                try { _logErrLastLength = new FileInfo(p).Length; } catch { _logErrLastLength = -1; }

                var all = ReadLogErrLines(p);
                LastRunInfo = FindLastRunInfo(all);
                if (_logErrBaselineLines > all.Length) _logErrBaselineLines = 0;   // soubor se změnil → zkus všechno
                LastNewLogErr = FindLastNonEmpty(all, _logErrBaselineLines);
                int start = ShowFullLogErr ? 0 : _logErrBaselineLines;

                if (start >= all.Length)
                {
                    LogErr.Add("(žádný nový záznam v LOG_ERR — pravým tlačítkem na pilulce přepneš na celý soubor)");
                    return;
                }
                int from = Math.Max(start, all.Length - MaxLogErrLines);
                if (from > start)
                    LogErr.Add("… (zobrazeno posledních " + MaxLogErrLines + " řádků)");
                for (int i = from; i < all.Length; i++)
                    LogErr.Add(all[i]);
            }
            catch (Exception ex)
            {
                LogErr.Add("(LOG_ERR nelze přečíst: " + ex.Message + ")");
            }
        }

        /// <summary>
        /// FileShare.ReadWrite lets the file be read while another process holds it open for
        /// writing. CRLF is turned into LF and one trailing newline is dropped; for example,
        /// "a\r\nb\r\n" gives ["a", "b"], and an empty file gives an empty array.
        /// </summary>
        private string[] ReadLogErrLines(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs, LogErrEncoding()))
            {
                string all = sr.ReadToEnd();
                all = (all ?? "").Replace("\r\n", "\n");
                if (all.EndsWith("\n", StringComparison.Ordinal)) all = all.Substring(0, all.Length - 1);
                if (all.Length == 0) return new string[0];
                return all.Split('\n');
            }
        }

        /// <summary>Kódování LOG_ERR podle zvoleného jazyka.</summary>
        private Encoding LogErrEncoding()
        {
            // Falls back to Encoding.Default if the language has no encoding.
            try { return LibMyConvert.GetEncoding(ParseLang()); }
            catch { return Encoding.Default; }
        }

        private static string FindLastNonEmpty(string[] lines, int from)
        {
            // Scans backwards, stopping at the index given by from, and returns "" when every line
            // in that range is blank.
            for (int i = lines.Length - 1; i >= from && i >= 0; i--)
                if (!string.IsNullOrWhiteSpace(lines[i])) return lines[i];
            return "";
        }

        /// <summary>
        /// Poslední skutečný konec dříve spuštěného externího programu:
        /// řádek s „ERROR =“ nebo „EXCEPTION“,
        /// nikoli prázdný řádek na konci souboru.
        /// </summary>
        private static string FindLastRunInfo(string[] lines)
        {
            // Matching is ordinal and case-sensitive. A trimmed hit starting with "ERROR" is
            // prefixed with the trimmed line before it; for example, ["Run X", "ERROR = 3"] gives
            // "Run X ERROR = 3".
            for (int i = lines.Length - 1; i >= 0; i--)
            {
                string t = lines[i];
                if (string.IsNullOrWhiteSpace(t)) continue;
                if (t.IndexOf("ERROR =", StringComparison.Ordinal) >= 0 ||
                    t.IndexOf("EXCEPTION", StringComparison.Ordinal) >= 0)
                {
                    string one = t.Trim();
                    // řádek začínající „ERROR“ doplň o předchozí řádek
                    if (i > 0 && one.StartsWith("ERROR", StringComparison.Ordinal))
                        one = (lines[i - 1] ?? "").Trim() + " " + one;
                    return one;
                }
            }
            return "";
        }

        // -------- MRU --------

        /// <summary>Vyřadí jeden soubor ze seznamu nedávných (i z perzistence).</summary>
        public void RemoveFromMru(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            // Paths match case-insensitively, and only the first match is removed.
            var hit = RecentFiles.FirstOrDefault(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
            if (hit == null) return;
            RecentFiles.Remove(hit);
            EvnoroMru.Save(RecentFiles);
            AddEvent("MRU remove: " + path);
        }

        /// <summary>
        /// Smaže záznamy na soubory, které už neexistují (ostatní se nemění).
        /// Vrací počet smazaných.
        /// </summary>
        public int PruneMissingFromMru()
        {
            // Materialised with ToList before removal so the collection is not changed while it is
            // being enumerated. It is saved only when something was removed.
            var miss = RecentFiles.Where(p => !File.Exists(p)).ToList();
            foreach (var p in miss)
                RecentFiles.Remove(p);
            if (miss.Count > 0)
            {
                EvnoroMru.Save(RecentFiles);
                AddEvent("MRU prune: " + miss.Count);
            }
            return miss.Count;
        }

        public void ClearMru()
        {
            RecentFiles.Clear();
            EvnoroMru.Save(RecentFiles);
            AddEvent("MRU clear");
        }

        /// <summary>
        /// Moves an existing case-insensitive match to the front instead of duplicating it, then
        /// keeps at most 15 entries.
        /// </summary>
        private void AddMru(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            var existing = RecentFiles.FirstOrDefault(p =>
                string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
            if (existing != null) RecentFiles.Remove(existing);
            RecentFiles.Insert(0, path);
            while (RecentFiles.Count > 15) RecentFiles.RemoveAt(RecentFiles.Count - 1);
            EvnoroMru.Save(RecentFiles);
        }

        private void AddEvent(string s)
        {
            // The timestamp uses the current culture's date format.
            _qEvent.Enqueue(DateTime.Now + " | " + s);
        }

        /// <summary>
        /// Znovu načte LOG_ERR, pokud se změnila jeho délka.
        /// </summary>
        public void RefreshLogErrIfChanged()
        {
            // Compares only the file length, so a rewrite that keeps the same length is not
            // reloaded. Errors are ignored.
            try
            {
                string p = LogErrPath;
                if (string.IsNullOrEmpty(p) || !File.Exists(p)) return;
                var len = new FileInfo(p).Length;
                if (len == _logErrLastLength) return;
                LoadLogErr();
            }
            catch { }
        }

        // -------- INotifyPropertyChanged --------
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns true only on a real change, which lets setters raise notifications for dependent
        /// properties.
        /// </summary>
        private bool Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(name);
            return true;
        }

        private void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>
    /// Flat row for grid display, copied from one LibGrafPar.
    /// </summary>
    public sealed class GrafRow
    {
        public int Id { get; set; }
        public int    Step { get; set; }
        public string Par  { get; set; }
        public int    Node { get; set; }
        public long   Incr { get; set; }
        public long   Iter { get; set; }
        public float  Value{ get; set; }
        public double PercentForce { get; set; }
        public string Unit { get; set; }

        /// <summary>
        /// par is shown as its eVector_u_fi name; the other fields are copied as they are.
        /// </summary>
        public static GrafRow From(LibGrafPar p)
        {
            return new GrafRow
            {
                Id     = p.id,
                Step   = p.step,
                Par    = ((eVector_u_fi)p.par).ToString(),
                Node   = p.node,
                Incr   = p.incr,
                Iter   = p.iter,
                Value  = p.value,
                PercentForce = p.percent_force,
                Unit   = p.unit
            };
        }
    }
}
