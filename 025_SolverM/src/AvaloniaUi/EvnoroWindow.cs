/*
 * Runs a solver session from a code-built Avalonia window and shows its live progress. The
 * constructor loads settings, picks the theme variant, creates the view model as DataContext and
 * builds the whole control tree. It then routes view-model property changes to small Update*
 * methods that patch individual controls. While a run is active, a 300 ms background-priority
 * timer drains buffered output from the view model. Each tick re-renders the graph, KPI cards and
 * taskbar progress only when the row count has changed. The Finished event does one last pass and
 * stops the timer and stopwatch. Colours come from Evnoro.* resources bound through resource
 * observables, so a theme switch repaints the window without rebuilding it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using Avalonia.Styling;
using Avalonia.Threading;
using SolverM.Evnoro;
using SolverMc;
using Path = Avalonia.Controls.Shapes.Path;

namespace SolverM.AvaloniaUi
{
    /// <summary>
    /// Evnoro window — engineering-console style:
    ///   header | tool bar (EE$/Recent/Open/Save/Edit/Spec/START) | collapsible details |
    ///   KPI cards (step, u, fi, force, elapsed) | nonlinear-response graph + data table |
    ///   messages/events/traces/LOG_ERR tabs.
    /// </summary>
    internal sealed class EvnoroWindow : Window
    {
        /// <summary>
        /// Holds all run state; string bindings such as "FileEe" or "Rows" resolve against it
        /// because it is also the DataContext.
        /// </summary>
        private readonly EvnoroViewModel _vm;
        private readonly EvnoroGraphView _graph;
        /// <summary>
        /// Created in the constructor but started only by Start_Click or when the window is
        /// restored from minimized during a run; every stop path goes through OnCalculationFinished
        /// or OnPropertyChanged.
        /// </summary>
        private readonly DispatcherTimer _timer;
        /// <summary>
        /// Measures wall time for the current run: Start_Click restarts it, OnCalculationFinished
        /// stops it, and OnTick reads it only while it is running.
        /// </summary>
        private readonly Stopwatch _sw = new Stopwatch();
        private readonly GuiSettings _settings;
        /// <summary>
        /// Set once from the constructor argument; it decides the initial PrgDirFromExe value and
        /// whether Opened offers to create a default EE$ file.
        /// </summary>
        private readonly bool _runEvnoroDll;

        private ComboBox _cbRecent;
        private Button _btnChevron, _btnTheme;
        private TextBlock _summary;
        private Ellipse _dot;
        /// <summary>
        /// Keeps the current fill binding of the status dot so UpdateDot can dispose it before
        /// binding the other resource key; otherwise two bindings would compete for the same
        /// property.
        /// </summary>
        private IDisposable _dotBinding;

        private Border _detailsCard;
        private Control _kpiHost;
        private TextBox _tbSolved;
        private TextBlock _kpiStep, _kpiStepPct, _kpiU, _kpiFi, _kpiForce, _kpiElapsed;
        private ProgressBar _kpiProgress;
        private Button _btnStart;
        /// <summary>
        /// Snapshot last passed to the graph; UpdateKpis reads MaxX, the series and the unit
        /// strings from it, so it must be refreshed before UpdateKpis runs.
        /// </summary>
        private GraphSnapshot _lastSnap;
        /// <summary>
        /// Row count at the last render; -1 never equals a real count, so the first tick after
        /// construction or after Start_Click always renders, even with zero rows.
        /// </summary>
        private int _lastRowsRendered = -1;
        /// <summary>
        /// Last integer percent sent to the taskbar; -1 makes the next positive percent always go
        /// through.
        /// </summary>
        private int _lastTaskbarPct = -1;
        /// <summary>
        /// Foreground binding of the solved box while it follows the theme; null while a fixed
        /// green brush is set instead.
        /// </summary>
        private IDisposable _solvedBinding;

        private ContentControl _logContent;
        private Button[] _logPills;      // tab pill buttons
        /// <summary>
        /// Indexed in parallel with _logPills: entry i is the list shown when pill i is selected.
        /// </summary>
        private Control[] _logLists;     // list per tab (Messages, Events, Traces, LOG_ERR)
        private TextBlock _logErrPillText;
        /// <summary>
        /// Position of the LOG_ERR entry in the titles array of BuildLogTabs; pill, list and
        /// text-field lookups all depend on that order.
        /// </summary>
        private const int LogErrTabIndex = 3;

        /// <summary>
        /// Comma-separated family list: Consolas where it is installed, otherwise the generic
        /// monospace face, so the padded columns of the data table stay aligned.
        /// </summary>
        private static readonly FontFamily Mono = new FontFamily("Consolas,monospace");

        /// <summary>
        /// Order matters here. Settings and theme resources come first so bindings find their keys.
        /// The view model and graph must exist before BuildContent, because the builders read
        /// _vm.Rows and place _graph. The Update* calls follow BuildContent because they
        /// dereference controls that only exist afterwards.
        /// </summary>
        public EvnoroWindow(bool runEvnoroDll = false)
        {
            _runEvnoroDll = runEvnoroDll;
            Title = "SolverM EVNORO";
            Width = 1200;
            Height = 800;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // The stored theme counts as light only when it equals "Light" ignoring case; any
            // other value, including an empty one, selects the dark variant.
            _settings = GuiSettings.Load();
            if (Application.Current != null)
            {
                Application.Current.RequestedThemeVariant = string.Equals(_settings.Theme, "Light", StringComparison.OrdinalIgnoreCase)
                    ? ThemeVariant.Light : ThemeVariant.Dark;
            }

            BuildThemeResources();
            BindBrush(this, BackgroundProperty, "Evnoro.WindowBg");

            // The view model receives an Avalonia dispatcher wrapper rather than touching the UI
            // thread itself.
            _vm = new EvnoroViewModel(new AvaloniaUiDispatcher());
            // Starts switched on when the window runs as Evnoro.dll; the details checkbox can change
            // it later.
            _vm.PrgDirFromExe = runEvnoroDll;
            // Setting DataContext here, before BuildContent, lets every Binding created in the
            // builders resolve at once.
            DataContext = _vm;
            _vm.Finished += OnCalculationFinished;
            _vm.PropertyChanged += Vm_PropertyChanged;

            // Created before BuildContent because BuildGraphPanel puts this exact instance into
            // the graph card.
            _graph = new EvnoroGraphView();
            Content = BuildContent();
            // These calls give the header, chevron, theme button and solved box their first state,
            // since Vm_PropertyChanged only reacts to later changes.
            UpdateChevron();
            UpdateDot();
            UpdateSummary();
            UpdateThemeButton();
            UpdateSolvedStyle();
            // Follows the actual variant, so the button label also updates when the variant
            // changes for reasons other than ToggleTheme.
            ActualThemeVariantChanged += (s, e) => { UpdateThemeButton(); };

            // Background priority lets input and layout run before each refresh tick on the UI
            // thread.
            _timer = new DispatcherTimer(DispatcherPriority.Background)
            {
                Interval = TimeSpan.FromMilliseconds(300)
            };
            _timer.Tick += (s, e) => OnTick();
            // The remaining setup needs a shown window for the dialogs, the file pickers and the
            // icon call.
            Opened += EvnoroWindow_Opened;
        }

        /// <summary>
        /// When no file is set, the most recent entry is loaded if it still exists on disk; a stale
        /// first entry is silently skipped. The default-file offer runs afterwards, so it only
        /// appears if FileEe still does not name an existing file once this attempt is done.
        /// </summary>
        private async void EvnoroWindow_Opened(object sender, EventArgs e)
        {
            WindowsTaskbar.TrySetWindowIconFromExe(this);
            // Pulls any output buffered before the window opened, before the timer has ever run.
            _vm.DrainBuffers();
            if (string.IsNullOrEmpty(_vm.FileEe) && _vm.RecentFiles.Count > 0)
            {
                string first = _vm.RecentFiles[0];
                if (File.Exists(first))
                {
                    _vm.LoadEe(first);
                }
            }
            if (_runEvnoroDll)
            {
                await OfferCreateDefaultEeAsync();
            }
        }

        /// <summary>
        /// When started as Evnoro.dll with no valid EE$: offers to create a default EE$ file
        /// at a path chosen by the user.
        /// </summary>
        private async Task OfferCreateDefaultEeAsync()
        {
            // Returns early when FileEe names an existing file, so the question is only asked for
            // an empty or missing path.
            if (!string.IsNullOrEmpty(_vm.FileEe) && File.Exists(_vm.FileEe))
            {
                return;
            }

            UiResult answer = await MessageDialog.ShowAsync(
                this,
                "Soubor EE$ nebyl nalezen.\n\nPřejete si vytvořit výchozí EE$ soubor?",
                "SolverM EVNORO",
                UiButtons.YesNo,
                UiIcon.Question);
            // Anything other than UiResult.Yes ends here without creating a file.
            if (answer != UiResult.Yes)
            {
                return;
            }

            // A null or empty path means the picker was cancelled or failed, and then nothing is
            // created.
            string path = await PickNewEePathAsync();
            if (!string.IsNullOrEmpty(path))
            {
                _vm.CreateDefaultEe(path);
            }
        }

        /// <summary>
        /// Returns the chosen file's local path, or null when the picker is cancelled, the result
        /// has no local path, or any exception occurs; callers only need to test for null or empty.
        /// </summary>
        private async Task<string> PickNewEePathAsync()
        {
            try
            {
                var options = new FilePickerSaveOptions
                {
                    SuggestedFileName = "default.EE$",
                    DefaultExtension = "EE$",
                    FileTypeChoices = new[]
                    {
                        new FilePickerFileType("EE$ files (*.EE$)") { Patterns = new[] { "*.EE$" } },
                        new FilePickerFileType("All files") { Patterns = new[] { "*" } }
                    }
                };
                // The start folder is the work directory if it exists, else the program directory,
                // else the application base directory.
                string dir = FirstExistingDir(_vm.WorkDir, _vm.PrgDir, AppContext.BaseDirectory);
                if (!string.IsNullOrEmpty(dir))
                {
                    options.SuggestedStartLocation = await StorageProvider.TryGetFolderFromPathAsync(dir);
                }
                IStorageFile f = await StorageProvider.SaveFilePickerAsync(options);
                return f?.TryGetLocalPath();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans in argument order and returns the first entry that is non-empty and exists as a
        /// directory, or null. For example, with WorkDir "" and an existing PrgDir, PrgDir is
        /// returned.
        /// </summary>
        private static string FirstExistingDir(params string[] dirs)
        {
            foreach (string d in dirs)
            {
                if (!string.IsNullOrEmpty(d) && Directory.Exists(d))
                {
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// The elapsed clock updates on every tick. Graph, KPIs and taskbar refresh only when
        /// Rows.Count differs from the last rendered count. If the count is 17 on two ticks in a
        /// row, the second tick just drains buffers and updates the clock.
        /// </summary>
        private void OnTick()
        {
            _vm.DrainBuffers();
            // Lets the view model re-read the LOG_ERR content when it has changed; this runs on
            // every tick whether or not new rows arrived.
            _vm.RefreshLogErrIfChanged();
            if (_sw.IsRunning)
            {
                _kpiElapsed.Text = FormatElapsed(_sw.Elapsed);
            }
            if (_vm.Rows.Count != _lastRowsRendered)
            {
                // Stored before rendering, so the next tick compares against the count just drawn.
                _lastRowsRendered = _vm.Rows.Count;
                RenderGraph();
                UpdateKpis();
                UpdateTaskbarProgress();
            }
        }

        private void RenderGraph()
        {
            // The snapshot is kept in _lastSnap so UpdateKpis, called right after, reads the same
            // data the graph shows.
            _lastSnap = _vm.BuildGraphSnapshot();
            _graph.Render(_lastSnap);
        }

        // ------------------------- Finish -------------------------

        private void OnCalculationFinished()
        {
            // Stops the timer first so no tick can run after this final pass. It then drains,
            // renders and updates the KPIs unconditionally, because rows that arrived after the
            // last tick would otherwise never be shown. Resetting _lastTaskbarPct makes the next
            // run send its first percent again.
            _timer.Stop();
            _sw.Stop();
            _vm.DrainBuffers();
            _vm.RefreshLogErrIfChanged();
            RenderGraph();
            UpdateKpis();
            _kpiElapsed.Text = FormatElapsed(_sw.Elapsed);
            _lastTaskbarPct = -1;
            WindowsTaskbar.ClearProgress(this);
        }

        // Pause repaint work while minimized (solver still streams)
        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            // The base call comes first so Avalonia's own handling of the property runs before the
            // timer is touched.
            base.OnPropertyChanged(change);
            if (change.Property == WindowStateProperty)
            {
                // Minimizing stops only the repaint timer; the run itself goes on, and its output
                // waits for the next DrainBuffers.
                if (WindowState == WindowState.Minimized)
                {
                    _timer.Stop();
                }
                else if (_vm != null && _vm.IsRunning && !_timer.IsEnabled)
                {
                    // On restore during a run, the timer restarts and one tick runs at once to
                    // catch up on what arrived while minimized; the IsEnabled check prevents a
                    // second Start.
                    _timer.Start();
                    OnTick();
                }
            }
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Maps each view-model property to the controls that depend on it; any other property
            // name is ignored because bindings handle it.
            switch (e.PropertyName)
            {
                case nameof(EvnoroViewModel.ConfigExpanded):
                    UpdateChevron();
                    break;
                // IsRunning changes both the status dot colour and the START/STOP form of the run
                // button.
                case nameof(EvnoroViewModel.IsRunning):
                    UpdateDot();
                    UpdateRunButton();
                    break;
                // CanStart and CanStop share one handler because UpdateRunButton reads whichever
                // of the two applies to the current mode.
                case nameof(EvnoroViewModel.CanStart):
                case nameof(EvnoroViewModel.CanStop):
                    UpdateRunButton();
                    break;
                case nameof(EvnoroViewModel.LastNewLogErr):
                    UpdateLogErrPillHighlight();
                    break;
                case nameof(EvnoroViewModel.Solved):
                    UpdateSolvedStyle();
                    break;
                // Any of these four properties feeds the header summary text.
                case nameof(EvnoroViewModel.EeSystem):
                case nameof(EvnoroViewModel.Name):
                case nameof(EvnoroViewModel.SelectedSpec):
                case nameof(EvnoroViewModel.SelectedLang):
                    UpdateSummary();
                    break;
            }
        }

        private void UpdateChevron()
        {
            // Down-pointing glyph while the details card is expanded, right-pointing while it is
            // collapsed.
            _btnChevron.Content = _vm.ConfigExpanded ? "▾" : "▸";
        }

        /// <summary>START is a filled play triangle, STOP a filled square on an orange-red
        /// gradient; it dims and stops hit-testing when it can't be used.</summary>
        private void UpdateRunButton()
        {
            // Property changes can arrive once the constructor has subscribed, before BuildToolbar
            // has created the button.
            if (_btnStart == null)
            {
                return;
            }
            bool running = _vm.IsRunning;
            // While running, the button acts as STOP and depends on CanStop; otherwise it acts as
            // START and depends on CanStart.
            bool enabled = running ? _vm.CanStop : _vm.CanStart;
            // The icon and label are rebuilt on every call instead of being toggled, so this
            // method alone decides the button's whole look.
            Shape content = running
                ? new Rectangle { Width = 12, Height = 12, Fill = Br("#0f141b"), VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(0, 0, 9, 0) }
                : new Path { Data = Geometry.Parse("M 0,0 L 0,15 L 13,7.5 Z"), Fill = Br("#0f141b"), VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(0, 0, 9, 0) };
            _btnStart.Background = running ? StopGradient() : AccentGradient();
            _btnStart.Content = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
                Children = { content, new TextBlock { Text = running ? "STOP" : "START", FontWeight = FontWeight.Bold, FontSize = 14, Foreground = Br("#0f141b"), VerticalAlignment = VerticalAlignment.Center } } };
            // Disabling uses opacity plus hit-test visibility rather than IsEnabled, so the custom
            // gradient background stays visible at half strength.
            _btnStart.Opacity = enabled ? 1.0 : 0.5;
            _btnStart.IsHitTestVisible = enabled;
        }

        /// <summary>
        /// One button serves both actions; the IsRunning value at click time picks Stop or the full
        /// Start_Click path.
        /// </summary>
        private void RunButton_Click(object sender, RoutedEventArgs e)
        {
            if (_vm.IsRunning)
            {
                _vm.Stop();
            }
            else
            {
                Start_Click(sender, e);
            }
        }

        private void UpdateDot()
        {
            // Rebinding to the other resource key lets the dot follow theme changes while keeping
            // the running/idle colour choice.
            _dotBinding?.Dispose();
            _dotBinding = _dot.Bind(Shape.FillProperty,
                this.GetResourceObservable(_vm.IsRunning ? "Evnoro.DotRun" : "Evnoro.DotIdle"));
        }

        private void UpdateSummary()
        {
            // With Name "Beam", EeSystem "X", spec "S" and lang "L" the text reads "Beam · sys X ·
            // S/L". A null or empty Name shows the idle text whatever the other values are.
            _summary.Text = string.IsNullOrEmpty(_vm.Name)
                ? "idle, ready"
                : _vm.Name + " · sys " + _vm.EeSystem + " · " + _vm.SelectedSpec + "/" + _vm.SelectedLang;
        }

        private void UpdateThemeButton()
        {
            if (_btnTheme != null)
            {
                // The icon shows the variant a click would switch to: a sun while dark, a moon
                // while light.
                _btnTheme.Content = (ActualThemeVariant == ThemeVariant.Dark ? "☀" : "☾") + "  day/night";
            }
        }

        /// <summary>
        /// A positive Solved value gets a fixed green that does not change with the theme. Zero or
        /// a negative value binds the normal text resource so it follows the theme. The old binding
        /// is always disposed first so the fixed brush is not overwritten.
        /// </summary>
        private void UpdateSolvedStyle()
        {
            if (_tbSolved == null)
            {
                return;
            }
            _solvedBinding?.Dispose();
            _solvedBinding = null;
            if (_vm.Solved > 0f)
            {
                _tbSolved.Foreground = Br("#4ade80");
            }
            else
            {
                _solvedBinding = _tbSolved.Bind(ForegroundProperty, this.GetResourceObservable("Evnoro.Text"));
            }
        }

        private void ToggleTheme()
        {
            // The actual variant is read rather than the requested one, so the toggle starts from
            // what is really on screen.
            bool dark = ActualThemeVariant == ThemeVariant.Dark;
            if (Application.Current != null)
            {
                Application.Current.RequestedThemeVariant = dark ? ThemeVariant.Light : ThemeVariant.Dark;
            }
            // The choice is written to settings at once, so the next window start picks the same
            // variant in the constructor.
            _settings.Theme = dark ? "Light" : "Dark";
            _settings.Save();
            UpdateThemeButton();
            UpdateSolvedStyle();
        }

        // ------------------------- KPIs -------------------------

        private void UpdateKpis()
        {
            // Fills the five KPI cards from the newest row and from _lastSnap, which callers must
            // refresh first through RenderGraph.
            ObservableCollection<GrafRow> rows = _vm.Rows;
            GraphSnapshot snap = _lastSnap;
            // With no rows the cards keep whatever they showed before.
            if (rows.Count == 0)
            {
                return;
            }
            GrafRow last = rows[rows.Count - 1];
            // The step total is the snapshot's MaxX when positive, else the last step itself; for
            // example, MaxX 120 and step 42 give "42 / 120".
            int maxSteps = snap != null && snap.MaxX > 0 ? snap.MaxX : last.Step;
            _kpiStep.Text = last.Step + " / " + maxSteps;
            // The progress percent is PercentForce when positive, else the step ratio. For
            // example, PercentForce 0 at step 42 of 120 gives 35.0, shown as "35%". Both bar and
            // label are clamped at 100, while the force card shows the unclamped value with one
            // decimal.
            double pct = last.PercentForce > 0 ? last.PercentForce : maxSteps > 0 ? last.Step * 100.0 / maxSteps : 0;
            _kpiProgress.Value = Math.Min(100, pct);
            _kpiStepPct.Text = ((int)Math.Round(Math.Min(100, pct))) + "%";
            _kpiForce.Text = last.PercentForce.ToString("F1") + " %";
            if (snap != null)
            {
                // Takes the last Y of the first non-empty displacement series as u and of the
                // first non-empty non-displacement series as fi; further series of either kind are
                // ignored.
                float? u = null, fi = null;
                foreach (GraphSeries s in snap.Series)
                {
                    if (s.Points.Count == 0)
                    {
                        continue;
                    }
                    float y = s.Points[s.Points.Count - 1].Y;
                    if (s.IsDisplacement && u == null) u = y;
                    else if (!s.IsDisplacement && fi == null) fi = y;
                }
                // G4 keeps four significant digits and the unit loses its brackets, so 12.4437
                // with "[mm]" shows "12.44 mm"; a missing series shows an em dash.
                _kpiU.Text = u != null ? u.Value.ToString("G4") + " " + StripBrackets(snap.UnitU) : "—";
                _kpiFi.Text = fi != null ? fi.Value.ToString("G4") + " " + StripBrackets(snap.UnitFi) : "—";
            }
        }

        /// <summary>
        /// Strips brackets and spaces only at both ends, so "[ rad ]" becomes "rad"; null or empty
        /// gives an empty string.
        /// </summary>
        private static string StripBrackets(string unit)
        {
            return string.IsNullOrEmpty(unit) ? "" : unit.Trim('[', ']', ' ');
        }

        /// <summary>
        /// Sends progress only during a run, with rows, and with a positive PercentForce. The value
        /// is rounded, clamped to 100 and sent only when it changes: 35.4 sends 35, and a following
        /// 35.2 is skipped. While the percent stays zero, the state set by Start_Click stays in
        /// place.
        /// </summary>
        private void UpdateTaskbarProgress()
        {
            ObservableCollection<GrafRow> rows = _vm.Rows;
            if (!_vm.IsRunning || rows.Count == 0)
            {
                return;
            }
            GrafRow last = rows[rows.Count - 1];
            double pct = last.PercentForce;
            if (pct <= 0)
            {
                return;
            }
            int value = (int)Math.Round(Math.Min(100, pct));
            if (value == _lastTaskbarPct)
            {
                return;
            }
            _lastTaskbarPct = value;
            WindowsTaskbar.SetProgressValue(this, value, 100);
        }

        private static string FormatElapsed(TimeSpan t)
        {
            // Hours come from TotalHours, so they do not wrap after a day: 26 h 5 min 3 s prints
            // "26:05:03".
            return ((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");
        }

        private static SolidColorBrush Br(string hex)
        {
            // Builds a new brush on every call; Color.Parse accepts the "#rrggbb" strings used
            // throughout this class.
            return new SolidColorBrush(Color.Parse(hex));
        }

        private static LinearGradientBrush AccentGradient()
        {
            // Diagonal teal-to-blue gradient from the top-left to the bottom-right corner; a new
            // instance is returned each time, so callers never share one brush.
            return new LinearGradientBrush
            {
                StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                EndPoint = new RelativePoint(1, 1, RelativeUnit.Relative),
                GradientStops =
                {
                    new GradientStop(Color.Parse("#2dd4bf"), 0),
                    new GradientStop(Color.Parse("#3b82f6"), 1)
                }
            };
        }

        private static LinearGradientBrush StopGradient()
        {
            // Same diagonal layout as AccentGradient in orange-to-red, used for the button while a
            // run can be stopped.
            return new LinearGradientBrush
            {
                StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
                EndPoint = new RelativePoint(1, 1, RelativeUnit.Relative),
                GradientStops =
                {
                    new GradientStop(Color.Parse("#fb923c"), 0),
                    new GradientStop(Color.Parse("#ef4444"), 1)
                }
            };
        }

        // ------------------------- Layout -------------------------

        private void BuildThemeResources()
        {
            // Fills the window's resource dictionary with the Evnoro.* keys that every BindBrush
            // call looks up.
            GuiTheme.ApplyResources(Resources);
        }

        /// <summary>
        /// Binds to the resource observable, so the property follows the Evnoro.* value of the active
        /// theme variant.
        /// </summary>
        private void BindBrush(AvaloniaObject target, AvaloniaProperty property, string key)
        {
            // The binding lives as long as the target, so repeated calls on the same property
            // replace the earlier binding rather than add to it.
            target.Bind(property, this.GetResourceObservable(key));
        }

        private void StyleField(TemplatedControl c)
        {
            // Gives text boxes and combo boxes the shared field look; all three brushes follow the
            // theme.
            BindBrush(c, BackgroundProperty, "Evnoro.FieldBg");
            BindBrush(c, BorderBrushProperty, "Evnoro.FieldBorder");
            BindBrush(c, ForegroundProperty, "Evnoro.Text");
            c.CornerRadius = new CornerRadius(7);
        }

        private Control BuildContent()
        {
            // Rows: 0 header, 1 toolbar, 2 details, 3 KPI strip, 4 graph and table (takes the
            // remaining height), 5 an 8 px splitter, 6 the 170 px log card, 7 the status line.
            var root = new Grid
            {
                RowDefinitions = new RowDefinitions("Auto,Auto,Auto,Auto,*,8,170,Auto")
            };
            // Minimum heights stop the row splitter from squeezing either the graph row or the log
            // row to nothing.
            root.RowDefinitions[4].MinHeight = 120;           // graph + table row
            root.RowDefinitions[6].MinHeight = 60;            // log tabs row

            Control header = BuildHeader();
            Grid.SetRow(header, 0);
            root.Children.Add(header);

            Border toolbarCard = MakeCard(BuildToolbar());
            toolbarCard.Margin = new Thickness(12, 10, 12, 0);
            Grid.SetRow(toolbarCard, 1);
            root.Children.Add(toolbarCard);

            _detailsCard = MakeCard(BuildDetailsPanel());
            _detailsCard.Margin = new Thickness(12, 8, 12, 0);
            // The details card shows and hides through the ConfigExpanded binding, the same
            // property the chevron button flips.
            _detailsCard.Bind(IsVisibleProperty, new Binding("ConfigExpanded"));
            Grid.SetRow(_detailsCard, 2);
            root.Children.Add(_detailsCard);

            _kpiHost = BuildKpiStrip();
            _kpiHost.Margin = new Thickness(12, 8, 12, 0);
            // The KPI strip stays hidden until the first successful start or a preview seed.
            _kpiHost.IsVisible = false;
            Grid.SetRow(_kpiHost, 3);
            root.Children.Add(_kpiHost);

            var middle = new Grid { Margin = new Thickness(12, 8, 12, 0) };
            // The graph gets three fifths and the table two fifths of the width left after the 8
            // px splitter column; with 1008 px available that is 600 px and 400 px.
            middle.ColumnDefinitions = new ColumnDefinitions("3*,8,2*");
            Border graphCard = MakeCard(BuildGraphPanel());
            Grid.SetColumn(graphCard, 0);
            middle.Children.Add(graphCard);
            // A transparent splitter in the 8 px column lets the user move the graph/table
            // boundary.
            var graphSplitter = new GridSplitter
            {
                Background = Brushes.Transparent,
                ResizeDirection = GridResizeDirection.Columns
            };
            Grid.SetColumn(graphSplitter, 1);
            middle.Children.Add(graphSplitter);
            Border dataCard = MakeCard(BuildDataPanel());
            Grid.SetColumn(dataCard, 2);
            middle.Children.Add(dataCard);
            Grid.SetRow(middle, 4);
            root.Children.Add(middle);

            // Sits in the fixed 8 px row, between the star row and the log row, to resize them
            // against each other.
            var bottomSplitter = new GridSplitter
            {
                Background = Brushes.Transparent,
                ResizeDirection = GridResizeDirection.Rows,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            Grid.SetRow(bottomSplitter, 5);
            root.Children.Add(bottomSplitter);

            Border logTabs = MakeCard(BuildLogTabs());
            logTabs.Margin = new Thickness(12, 0, 12, 4);
            Grid.SetRow(logTabs, 6);
            root.Children.Add(logTabs);

            var status = new TextBlock();
            status.Margin = new Thickness(16, 0, 16, 6);
            status.FontSize = 11;
            BindBrush(status, TextBlock.ForegroundProperty, "Evnoro.Muted");
            // The status line shows the view model's StatusText; the recent-files menu writes its
            // results there too.
            status.Bind(TextBlock.TextProperty, new Binding("StatusText"));
            Grid.SetRow(status, 7);
            root.Children.Add(status);

            return root;
        }

        // ---- header ----

        private Control BuildHeader()
        {
            // The summary text, dot and theme button are created empty here; UpdateSummary,
            // UpdateDot and UpdateThemeButton give them content after BuildContent returns.
            _summary = new TextBlock { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center };
            BindBrush(_summary, TextBlock.ForegroundProperty, "Evnoro.Muted");
            var summaryPanel = new StackPanel { Orientation = Avalonia.Layout.Orientation.Horizontal };
            summaryPanel.Children.Add(_summary);

            _dot = new Ellipse
            {
                Width = 10,
                Height = 10,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 12, 0)
            };

            _btnTheme = new Button
            {
                Height = 30,
                Padding = new Thickness(12, 0),
                FontSize = 12,
                CornerRadius = new CornerRadius(15),
                VerticalContentAlignment = VerticalAlignment.Center
            };
            BindBrush(_btnTheme, BackgroundProperty, "Evnoro.PillBg");
            BindBrush(_btnTheme, BorderBrushProperty, "Evnoro.Border");
            BindBrush(_btnTheme, ForegroundProperty, "Evnoro.TextDim");
            _btnTheme.BorderThickness = new Thickness(1);
            _btnTheme.Click += (s, e) => ToggleTheme();

            var rightPanel = new StackPanel
            {
                Orientation = Avalonia.Layout.Orientation.Horizontal
            };
            rightPanel.Children.Add(_dot);
            rightPanel.Children.Add(_btnTheme);

            // With LastChildFill off, the right-hand panel docks to the right edge instead of
            // stretching over the middle of the header.
            var dock = new DockPanel { LastChildFill = false };
            DockPanel.SetDock(summaryPanel, Dock.Left);
            DockPanel.SetDock(rightPanel, Dock.Right);
            dock.Children.Add(summaryPanel);
            dock.Children.Add(rightPanel);

            var header = new Border
            {
                Padding = new Thickness(16, 10),
                BorderThickness = new Thickness(0, 0, 0, 1),
                Child = dock
            };
            BindBrush(header, Border.BackgroundProperty, "Evnoro.HeaderBg");
            BindBrush(header, Border.BorderBrushProperty, "Evnoro.Border");
            return header;
        }

        // ---- toolbar ----

        private Control BuildToolbar()
        {
            // Columns: chevron, "EE$" label, the path box taking the remaining width, and the
            // auto-sized group of buttons on the right.
            var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,Auto,*,Auto") };

            _btnChevron = new Button
            {
                Width = 30,
                Height = 30,
                Padding = new Thickness(0),
                Margin = new Thickness(0, 0, 12, 0),
                FontSize = 13,
                CornerRadius = new CornerRadius(8),
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center
            };
            BindBrush(_btnChevron, BackgroundProperty, "Evnoro.PillBg");
            BindBrush(_btnChevron, BorderBrushProperty, "Evnoro.Border");
            BindBrush(_btnChevron, ForegroundProperty, "Evnoro.Accent");
            _btnChevron.BorderThickness = new Thickness(1);
            // The click only flips ConfigExpanded; the card's visibility binding and the
            // Vm_PropertyChanged handler update the card and the glyph.
            _btnChevron.Click += (s, e) => _vm.ConfigExpanded = !_vm.ConfigExpanded;
            Grid.SetColumn(_btnChevron, 0);
            grid.Children.Add(_btnChevron);

            var lblEe = new TextBlock { Text = "EE$", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 10, 0) };
            BindBrush(lblEe, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetColumn(lblEe, 1);
            grid.Children.Add(lblEe);

            var tbEe = new TextBox
            {
                Margin = new Thickness(0, 0, 12, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Watermark = "EE$ file",
                FontFamily = Mono,
                FontSize = 12.5
            };
            StyleField(tbEe);
            // Two-way, so the path typed here becomes FileEe, which other actions such as Edit,
            // Save and the Opened check read.
            tbEe.Bind(TextBox.TextProperty, new Binding("FileEe") { Mode = BindingMode.TwoWay });
            Grid.SetColumn(tbEe, 2);
            grid.Children.Add(tbEe);

            _cbRecent = new ComboBox
            {
                PlaceholderText = "Recent",
                Margin = new Thickness(0, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center
            };
            StyleField(_cbRecent);
            // Recent entries come from RecentFiles; choosing one is handled in
            // Recent_SelectionChanged, and the context menu edits the list.
            _cbRecent.Bind(ItemsControl.ItemsSourceProperty, new Binding("RecentFiles"));
            _cbRecent.SelectionChanged += Recent_SelectionChanged;
            _cbRecent.ContextMenu = BuildRecentContextMenu();

            Button btnOpen = MakeToolButton("Open", Open_Click);
            // Save goes straight to SaveEe, with no confirmation or file picker in this window.
            Button btnSave = MakeToolButton("Save", (s, e) => _vm.SaveEe());
            Button btnEdit = MakeToolButton("Edit", Edit_Click);

            var lblSpec = new TextBlock { Text = "Spec", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(6, 0, 8, 0) };
            BindBrush(lblSpec, TextBlock.ForegroundProperty, "Evnoro.Muted");
            var cbSpec = new ComboBox { Width = 128, Margin = new Thickness(0, 0, 12, 0), VerticalAlignment = VerticalAlignment.Center };
            StyleField(cbSpec);
            cbSpec.Bind(ItemsControl.ItemsSourceProperty, new Binding("Specs"));
            // Two-way, so choosing a spec also changes the header summary through
            // Vm_PropertyChanged.
            cbSpec.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectedSpec") { Mode = BindingMode.TwoWay });

            _btnStart = new Button
            {
                Width = 122,
                Height = 40,
                BorderThickness = new Thickness(0),
                CornerRadius = new CornerRadius(10),
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center
            };
            _btnStart.Click += RunButton_Click;
            // _btnStart exists only from this point on, so the first START/STOP look is applied
            // here.
            UpdateRunButton();

            var stack = new StackPanel { Orientation = Avalonia.Layout.Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
            stack.Children.Add(_cbRecent);
            stack.Children.Add(btnOpen);
            stack.Children.Add(btnSave);
            stack.Children.Add(btnEdit);
            stack.Children.Add(lblSpec);
            stack.Children.Add(cbSpec);
            stack.Children.Add(_btnStart);
            Grid.SetColumn(stack, 3);
            grid.Children.Add(stack);

            return grid;
        }

        private Button MakeToolButton(string text, EventHandler<RoutedEventArgs> onClick)
        {
            // Shared look for the Open, Save and Edit buttons; every brush follows the theme.
            var b = new Button
            {
                Content = text,
                Height = 28,
                Padding = new Thickness(12, 0),
                Margin = new Thickness(0, 0, 6, 0),
                CornerRadius = new CornerRadius(8),
                VerticalContentAlignment = VerticalAlignment.Center,
                BorderThickness = new Thickness(1)
            };
            BindBrush(b, BackgroundProperty, "Evnoro.PillBg");
            BindBrush(b, BorderBrushProperty, "Evnoro.Border");
            BindBrush(b, ForegroundProperty, "Evnoro.TextDim");
            b.Click += onClick;
            return b;
        }

        // ---- details (collapsible) ----

        private Control BuildDetailsPanel()
        {
            // Top row holds language, no_dlg and prg_dir options; below come the read-only EE$
            // fields in two grids.
            var stack = new StackPanel();
            var caption = MakeCaption("DETAILS");
            var rowLang = new StackPanel
            {
                Orientation = Avalonia.Layout.Orientation.Horizontal,
                Margin = new Thickness(0, 2, 0, 0)
            };
            var lblLang = new TextBlock { Text = "Lang", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 0) };
            BindBrush(lblLang, TextBlock.ForegroundProperty, "Evnoro.Muted");
            var cbLang = new ComboBox { Width = 96, Margin = new Thickness(0, 0, 20, 0) };
            StyleField(cbLang);
            cbLang.Bind(ItemsControl.ItemsSourceProperty, new Binding("Langs"));
            cbLang.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("SelectedLang") { Mode = BindingMode.TwoWay });
            // Both on and off content carry the same label, so the text does not change when
            // toggled.
            var toggleNoDlg = new ToggleSwitch { OnContent = "no_dlg", OffContent = "no_dlg", VerticalAlignment = VerticalAlignment.Center };
            toggleNoDlg.Bind(ToggleButton.IsCheckedProperty, new Binding("NoDlg") { Mode = BindingMode.TwoWay });
            BindBrush(toggleNoDlg, ForegroundProperty, "Evnoro.TextDim");
            var cbPrgDir = new CheckBox
            {
                Content = "prg_dir = umístění SolverM",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(24, 0, 0, 0)
            };
            // Two-way, so the checkbox starts from the value set in the constructor and can then
            // change it.
            cbPrgDir.Bind(ToggleButton.IsCheckedProperty, new Binding("PrgDirFromExe") { Mode = BindingMode.TwoWay });
            BindBrush(cbPrgDir, ForegroundProperty, "Evnoro.TextDim");
            // The tooltip shows the running application's base directory, which the checkbox
            // stands for.
            ToolTip.SetTip(cbPrgDir, "prg_dir se nebere z EE$, ale z adresáře běžícího SolverM:" + Environment.NewLine + AppContext.BaseDirectory);
            rowLang.Children.Add(lblLang);
            rowLang.Children.Add(cbLang);
            rowLang.Children.Add(toggleNoDlg);
            rowLang.Children.Add(cbPrgDir);

            var fromCaption = MakeCaption("FROM EE$");
            fromCaption.Margin = new Thickness(0, 10, 0, 6);
            // Columns alternate label, box and a 20 px gap, with fixed box widths of 120, 200 and
            // 80.
            var grid1 = new Grid
            {
                RowDefinitions = new RowDefinitions("Auto,Auto"),
                ColumnDefinitions = new ColumnDefinitions("Auto,120,20,Auto,200,20,Auto,80")
            };
            AddGridField(grid1, 0, 0, "system", "EeSystem");
            AddGridField(grid1, 0, 3, "name", "Name");
            // The solved box is kept because UpdateSolvedStyle swaps its foreground between the
            // green brush and the theme text brush.
            _tbSolved = AddGridField(grid1, 0, 6, "solved", "Solved");

            var grid2 = new Grid { Margin = new Thickness(0, 8, 0, 0), ColumnDefinitions = new ColumnDefinitions("Auto,*,20,Auto,*") };
            AddWideField(grid2, 0, "work_dir", "WorkDir");
            AddWideField(grid2, 3, "prg_dir", "PrgDir");

            stack.Children.Add(caption);
            stack.Children.Add(rowLang);
            stack.Children.Add(fromCaption);
            stack.Children.Add(grid1);
            stack.Children.Add(grid2);
            return stack;
        }

        /// <summary>
        /// Places the label at col and a read-only, one-way bound box at col + 1 in the given row,
        /// and returns the box so a caller can restyle it.
        /// </summary>
        private TextBox AddGridField(Grid grid, int row, int col, string label, string bindingPath)
        {
            var lbl = new TextBlock { Text = label, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 0) };
            BindBrush(lbl, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(lbl, row);
            Grid.SetColumn(lbl, col);
            grid.Children.Add(lbl);

            var tb = new TextBox { Height = 28, VerticalContentAlignment = VerticalAlignment.Center, IsReadOnly = true };
            StyleField(tb);
            tb.Bind(TextBox.TextProperty, new Binding(bindingPath) { Mode = BindingMode.OneWay });
            Grid.SetRow(tb, row);
            Grid.SetColumn(tb, col + 1);
            grid.Children.Add(tb);
            return tb;
        }

        /// <summary>
        /// Like AddGridField but single-row and monospaced; the star columns give the work_dir and
        /// prg_dir boxes equal shares of the width.
        /// </summary>
        private void AddWideField(Grid grid, int col, string label, string bindingPath)
        {
            var lbl = new TextBlock { Text = label, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 0) };
            BindBrush(lbl, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetColumn(lbl, col);
            grid.Children.Add(lbl);
            var tb = new TextBox
            {
                Height = 28,
                FontFamily = Mono,
                FontSize = 12,
                VerticalContentAlignment = VerticalAlignment.Center,
                IsReadOnly = true
            };
            StyleField(tb);
            tb.Bind(TextBox.TextProperty, new Binding(bindingPath) { Mode = BindingMode.OneWay });
            Grid.SetColumn(tb, col + 1);
            grid.Children.Add(tb);
        }

        // ---- KPI strip ----

        private Control BuildKpiStrip()
        {
            // Five equal columns hold step, u, fi, force and elapsed.
            var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,*,*,*,*") };

            var stepInner = new StackPanel();
            stepInner.Children.Add(MakeCaption("STEP"));
            var stepRow = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*"), Margin = new Thickness(0, 2, 0, 0) };
            _kpiStep = new TextBlock { Text = "—", FontSize = 20, FontWeight = FontWeight.SemiBold, VerticalAlignment = VerticalAlignment.Center };
            BindBrush(_kpiStep, TextBlock.ForegroundProperty, "Evnoro.Text");
            Grid.SetColumn(_kpiStep, 0);
            stepRow.Children.Add(_kpiStep);
            _kpiStepPct = new TextBlock { Text = "", FontSize = 12, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
            BindBrush(_kpiStepPct, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetColumn(_kpiStepPct, 1);
            stepRow.Children.Add(_kpiStepPct);
            stepInner.Children.Add(stepRow);
            // The 0 to 100 range matches the clamp applied to the percent in UpdateKpis.
            _kpiProgress = new ProgressBar
            {
                Height = 5,
                Minimum = 0,
                Maximum = 100,
                MinWidth = 0,
                Foreground = AccentGradient(),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, 6, 0, 0)
            };
            stepInner.Children.Add(_kpiProgress);

            AddKpiCard(grid, 0, stepInner);
            AddKpiCard(grid, 1, MakeKpiInner("u  displacement", out _kpiU));
            AddKpiCard(grid, 2, MakeKpiInner("fi  rotation", out _kpiFi));
            AddKpiCard(grid, 3, MakeKpiInner("force", out _kpiForce));
            AddKpiCard(grid, 4, MakeKpiInner("elapsed", out _kpiElapsed));
            return grid;
        }

        private void AddKpiCard(Grid host, int col, Control inner)
        {
            Border card = MakeCard(inner);
            // Inner cards get 4 px on each side and the outer edges 0, so neighbouring cards sit 8
            // px apart and the strip lines up with the cards above.
            card.Margin = new Thickness(col == 0 ? 0 : 4, 0, col == 4 ? 0 : 4, 0);
            Grid.SetColumn(card, col);
            host.Children.Add(card);
        }

        private Control MakeKpiInner(string label, out TextBlock value)
        {
            var stack = new StackPanel();
            stack.Children.Add(MakeCaption(label));
            // The value block is handed back through the out parameter so the caller can store it
            // in its KPI field.
            value = new TextBlock { Text = "—", FontSize = 20, FontWeight = FontWeight.SemiBold, Margin = new Thickness(0, 2, 0, 0) };
            BindBrush(value, TextBlock.ForegroundProperty, "Evnoro.Text");
            stack.Children.Add(value);
            return stack;
        }

        // ---- graph panel ----

        private Control BuildGraphPanel()
        {
            var grid = new Grid { RowDefinitions = new RowDefinitions("Auto,Auto,*") };
            var title = new TextBlock { Text = "Nonlinear response", FontSize = 13, FontWeight = FontWeight.SemiBold };
            BindBrush(title, TextBlock.ForegroundProperty, "Evnoro.Text");
            Grid.SetRow(title, 0);
            grid.Children.Add(title);
            var sub = new TextBlock { Text = "load–displacement, live", FontSize = 11, Margin = new Thickness(0, 1, 0, 6) };
            BindBrush(sub, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(sub, 1);
            grid.Children.Add(sub);
            // The graph fills the star row under the title and subtitle.
            Grid.SetRow(_graph, 2);
            grid.Children.Add(_graph);
            return grid;
        }

        private TextBlock MakeCaption(string text)
        {
            var t = new TextBlock { Text = text, FontSize = 11, FontWeight = FontWeight.SemiBold, Margin = new Thickness(0, 0, 0, 2) };
            BindBrush(t, TextBlock.ForegroundProperty, "Evnoro.Caption");
            return t;
        }

        private Border MakeCard(Control child)
        {
            // Shared rounded card look; the background and border follow the theme.
            var card = new Border
            {
                Padding = new Thickness(14, 10),
                CornerRadius = new CornerRadius(12),
                BorderThickness = new Thickness(1),
                Child = child
            };
            BindBrush(card, Border.BackgroundProperty, "Evnoro.PanelBg");
            BindBrush(card, Border.BorderBrushProperty, "Evnoro.Border");
            return card;
        }

        // LOG_ERR pill border = highlight colour of the *last non-empty* LOG_ERR line (same
        // logic as the line colours — error vs warning); no such line → no border
        private void UpdateLogErrPillHighlight()
        {
            // A LastNewLogErr change can arrive before BuildLogTabs has created the pills.
            if (_logPills == null || _logPills.Length <= LogErrTabIndex)
            {
                return;
            }
            Button pill = _logPills[LogErrTabIndex];
            string line = _vm.LastNewLogErr;
            // The old border binding is dropped first, so a theme change cannot recolour a border
            // that has been removed.
            _logErrBorderBinding?.Dispose();
            _logErrBorderBinding = null;
            // A null or whitespace line gives no key; anything else goes through the same
            // classification used for the log line colours.
            string key = string.IsNullOrWhiteSpace(line) ? null : SeverityKey(line);
            // SeverityKey returns "Evnoro.TextDim" for lines that are neither errors nor warnings,
            // so such a line also leaves the pill without a border.
            if (key == null || key == "Evnoro.TextDim")
            {
                pill.BorderThickness = new Thickness(0);
                pill.BorderBrush = Brushes.Transparent;
            }
            else
            {
                // The border is bound rather than set, so its error or warning colour follows the
                // theme.
                pill.BorderThickness = new Thickness(1.5);
                _logErrBorderBinding = pill.Bind(BorderBrushProperty, this.GetResourceObservable(key));
            }
        }

        /// <summary>
        /// Holds the LOG_ERR pill's border binding between calls of UpdateLogErrPillHighlight.
        /// </summary>
        private IDisposable _logErrBorderBinding;

        /// <summary>
        /// Four tabs: Messages, Events, Traces and LOG_ERR. Selecting LOG_ERR loads the
        /// LOG_ERR file content; a right-click on its pill toggles the whole-file view.
        /// </summary>
        private Control BuildLogTabs()
        {
            // The list order must match titles and LogErrTabIndex; each list binds its items to
            // the view-model collection with the given name.
            _logLists = new[] { MakeLogList("Messages"), MakeLogList("Events"), MakeLogList("Traces"), MakeLogList("LogErr") };
            string[] titles = { "Message", "Event", "Trace", "LOG_ERR" };

            _logPills = new Button[titles.Length];
            var pillStrip = new StackPanel { Orientation = Avalonia.Layout.Orientation.Horizontal, Spacing = 6 };
            for (int i = 0; i < titles.Length; i++)
            {
                // A copy per iteration, so each click handler keeps its own tab index instead of
                // the loop's final value.
                int idx = i;
                var pill = new Button
                {
                    FontSize = 12.5,
                    Padding = new Thickness(14, 5),
                    CornerRadius = new CornerRadius(8),
                    BorderThickness = new Thickness(0)
                };
                var pillText = new TextBlock { Text = titles[i] };
                pill.Content = pillText;
                pill.Click += (s, e) => SelectLogTab(idx);
                if (i == LogErrTabIndex)
                {
                    _logErrPillText = pillText;
                    // Only the LOG_ERR pill reacts to a right press; other presses return without
                    // touching the event.
                    pill.PointerPressed += (s, e) =>
                    {
                        if (!e.GetCurrentPoint(pill).Properties.IsRightButtonPressed)
                        {
                            return;
                        }
                        // The right press is marked handled after the scope toggle is triggered,
                        // so this press does no further work.
                        e.Handled = true;
                        ToggleLogErrScope();
                    };
                }
                _logPills[i] = pill;
                pillStrip.Children.Add(pill);
            }

            var hint = new TextBlock
            {
                Text = "auto-scroll · Ctrl+C",
                FontSize = 11,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };
            BindBrush(hint, TextBlock.ForegroundProperty, "Evnoro.Muted");

            var top = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), Margin = new Thickness(0, 0, 0, 6) };
            Grid.SetColumn(pillStrip, 0);
            top.Children.Add(pillStrip);
            Grid.SetColumn(hint, 1);
            top.Children.Add(hint);

            _logContent = new ContentControl();
            var grid = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };
            Grid.SetRow(top, 0);
            grid.Children.Add(top);
            Grid.SetRow(_logContent, 1);
            grid.Children.Add(_logContent);

            // Starts on the first tab and sets the LOG_ERR border from whatever line is already
            // known.
            SelectLogTab(0);
            UpdateLogErrPillHighlight();
            return grid;
        }

        private void ToggleLogErrScope()
        {
            // Flips between the default and the whole-file LOG_ERR view, relabels the pill to
            // match, reloads and switches to that tab.
            _vm.ShowFullLogErr = !_vm.ShowFullLogErr;
            if (_logErrPillText != null)
            {
                _logErrPillText.Text = _vm.ShowFullLogErr ? "LOG_ERR (celý)" : "LOG_ERR";
            }
            _vm.LoadLogErr();
            SelectLogTab(LogErrTabIndex);
        }

        private void SelectLogTab(int idx)
        {
            // LOG_ERR content is reloaded each time its tab is selected, so it reflects the file
            // at that moment.
            if (idx == LogErrTabIndex)
            {
                _vm.LoadLogErr();
            }
            _logContent.Content = _logLists[idx];
            // The selected pill gets the active background, accent text and semibold weight; the
            // others get a transparent background, muted text and normal weight.
            for (int i = 0; i < _logPills.Length; i++)
            {
                var pill = _logPills[i];
                if (i == idx)
                {
                    BindBrush(pill, BackgroundProperty, "Evnoro.PillActiveBg");
                    BindBrush(pill, ForegroundProperty, "Evnoro.Accent");
                    pill.FontWeight = FontWeight.SemiBold;
                }
                else
                {
                    pill.Background = Brushes.Transparent;
                    BindBrush(pill, ForegroundProperty, "Evnoro.Muted");
                    pill.FontWeight = FontWeight.Normal;
                }
            }
            // Tab restyling does not touch border thickness, so the LOG_ERR border is recomputed
            // here to keep it consistent.
            UpdateLogErrPillHighlight();
        }

        // flattens ListBoxItem padding/min-height so log/data rows stay compact
        private static void CompactRows(ListBox lb)
        {
            // The style is added to this list box only, so item padding and minimum height shrink
            // for its rows and not across the window.
            var rowStyle = new Style(x => x.OfType<ListBoxItem>());
            rowStyle.Setters.Add(new Setter(Layoutable.MinHeightProperty, 0.0));
            rowStyle.Setters.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(4, 0)));
            lb.Styles.Add(rowStyle);
        }

        // error/exception lines → Evnoro.LogErr, warnings → Evnoro.LogWarn, everything else dim
        private string SeverityKey(string line)
        {
            // Error checks run before the warning check, so a line with both "ERROR" and "WARN"
            // gets the error colour. "  err: x" matches through the trimmed prefix, and "WARNING:
            // x" gets the warning colour. All matches ignore case, so "errors" also counts as an
            // error.
            if (line == null)
            {
                return "Evnoro.TextDim";
            }
            if (line.IndexOf("EXCEPTION", StringComparison.OrdinalIgnoreCase) >= 0
                || line.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) >= 0
                || line.TrimStart().StartsWith("ERR", StringComparison.OrdinalIgnoreCase))
            {
                return "Evnoro.LogErr";
            }
            if (line.IndexOf("WARN", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return "Evnoro.LogWarn";
            }
            return "Evnoro.TextDim";
        }

        private Control MakeLogList(string itemsPath)
        {
            // Multiple selection lets Copy and Ctrl+C take several lines at once.
            var lb = new ListBox
            {
                FontFamily = Mono,
                FontSize = 12,
                SelectionMode = SelectionMode.Multiple,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0),
                ItemTemplate = new FuncDataTemplate<string>((line, ns) =>
                {
                    var t = new TextBlock { Text = line };
                    // The colour key is chosen once, when the template builds a row; the resource
                    // binding then only follows theme changes.
                    t.Bind(TextBlock.ForegroundProperty, this.GetResourceObservable(SeverityKey(line)));
                    return t;
                })
            };
            ScrollViewer.SetHorizontalScrollBarVisibility(lb, ScrollBarVisibility.Auto);
            CompactRows(lb);
            lb.Bind(ItemsControl.ItemsSourceProperty, new Binding(itemsPath));
            lb.KeyDown += LogListBox_KeyDown;
            lb.ContextMenu = BuildLogMenu(lb);
            return lb;
        }

        private ContextMenu BuildLogMenu(ListBox lb)
        {
            var miCopy = new MenuItem { Header = "Copy" };
            // The returned task is discarded; CopyLogAsync handles its own clipboard exceptions.
            miCopy.Click += (s, e) => _ = CopyLogAsync(lb, false);
            var miAll = new MenuItem { Header = "Copy all" };
            miAll.Click += (s, e) => _ = CopyLogAsync(lb, true);
            return new ContextMenu { Items = { miCopy, miAll } };
        }

        private void LogListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // HasFlag also accepts Ctrl combined with other modifiers, such as Ctrl+Shift+C.
            if (e.Key == Key.C && e.KeyModifiers.HasFlag(KeyModifiers.Control)
                && sender is ListBox lb)
            {
                _ = CopyLogAsync(lb, false);
                e.Handled = true;
            }
        }

        private async Task CopyLogAsync(ListBox lb, bool all)
        {
            // Selected items are copied when any exist and all is false; otherwise every item in
            // the list. Each item becomes one line via Convert.ToString.
            System.Collections.Generic.IEnumerable<object> items = !all && lb.SelectedItems != null && lb.SelectedItems.Count > 0
                ? lb.SelectedItems.Cast<object>()
                : lb.Items.Cast<object>();
            var sb = new StringBuilder();
            foreach (object item in items)
            {
                sb.AppendLine(Convert.ToString(item));
            }
            // With no clipboard nothing happens, and a failing clipboard write is swallowed, so a
            // copy can silently do nothing.
            if (Clipboard != null)
            {
                try
                {
                    await Clipboard.SetTextAsync(sb.ToString());
                }
                catch
                {
                }
            }
        }

        // data panel (table + copy) — the graph is handled by BuildGraphPanel
        // fixed widths to align column headers with the rows
        private static readonly string DataHeader =
            "step".PadLeft(5) + "  " + "par".PadRight(5) + "node".PadLeft(6) + "iter".PadLeft(6) + "value".PadLeft(12) + "%F".PadLeft(9);

        private Control BuildDataPanel()
        {
            // ItemsSource points straight at the view model's Rows collection rather than through
            // a Binding, so rows added to it appear in the table.
            var lb = new ListBox
            {
                FontFamily = Mono,
                FontSize = 12,
                SelectionMode = SelectionMode.Multiple,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0),
                ItemsSource = _vm.Rows,
                ItemTemplate = new FuncDataTemplate<GrafRow>((row, ns) => BuildDataRow(row))
            };
            ScrollViewer.SetHorizontalScrollBarVisibility(lb, ScrollBarVisibility.Auto);
            CompactRows(lb);
            lb.KeyDown += DataListBox_KeyDown;
            var miCopy = new MenuItem { Header = "Copy" };
            miCopy.Click += (s, e) => _ = CopyDataAsync(lb, false);
            var miAll = new MenuItem { Header = "Copy all" };
            miAll.Click += (s, e) => _ = CopyDataAsync(lb, true);
            lb.ContextMenu = new ContextMenu { Items = { miCopy, miAll } };

            var grid = new Grid { RowDefinitions = new RowDefinitions("Auto,Auto,*,Auto") };
            var title = new TextBlock { Text = "Data", FontSize = 13, FontWeight = FontWeight.SemiBold, Margin = new Thickness(0, 0, 0, 4) };
            BindBrush(title, TextBlock.ForegroundProperty, "Evnoro.Text");
            Grid.SetRow(title, 0);
            grid.Children.Add(title);
            // The header uses the same widths as BuildDataRow: 5, a 2-space gap, 5, 6, 6, 12 and 9
            // characters, 45 in total, so it lines up with the rows in the monospace font.
            var header = new TextBlock
            {
                Text = DataHeader,
                FontFamily = Mono,
                FontSize = 12,
                FontWeight = FontWeight.Bold,
                Margin = new Thickness(6, 0, 0, 2)
            };
            BindBrush(header, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(header, 1);
            grid.Children.Add(header);
            Grid.SetRow(lb, 2);
            grid.Children.Add(lb);
            // The hint refers to the tab-separated text that CopyDataAsync produces.
            var hint = new TextBlock { Text = "Copy / Copy all (TSV) · Ctrl+C", FontSize = 11, Margin = new Thickness(6, 4, 0, 0) };
            BindBrush(hint, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(hint, 3);
            grid.Children.Add(hint);
            return grid;
        }

        private Control BuildDataRow(GrafRow r)
        {
            // Builds one fixed-width line per row. For example, step 42, par "uz", node 118, iter
            // 3 and value 12.4437 become step and par left of padded node, iter and value columns,
            // followed by the percent in a 9-character cell. Numbers use the current culture's
            // format.
            var t = new TextBlock { FontFamily = Mono, FontSize = 12 };
            BindBrush(t, TextBlock.ForegroundProperty, "Evnoro.TextDim");
            // A null row gives an empty text block instead of throwing.
            if (r == null)
            {
                return t;
            }
            string prefix = r.Step.ToString().PadLeft(5) + "  " + (r.Par ?? "").PadRight(5)
                + r.Node.ToString().PadLeft(6) + r.Iter.ToString().PadLeft(6) + r.Value.ToString("G6").PadLeft(12);
            // One decimal, right-aligned in 9 characters; 100 becomes "    100.0".
            string pct = r.PercentForce.ToString("F1").PadLeft(9);
            // the %F cell is shown in the Ok colour, the rest of the row in the dim colour
            t.Inlines.Add(new Run(prefix));
            var runPct = new Run(pct);
            runPct.Bind(TextElement.ForegroundProperty, this.GetResourceObservable("Evnoro.Ok"));
            t.Inlines.Add(runPct);
            return t;
        }

        /// <summary>
        /// Same Ctrl+C rule as the log lists, but it copies table rows in tab-separated form.
        /// </summary>
        private void DataListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C && e.KeyModifiers.HasFlag(KeyModifiers.Control)
                && sender is ListBox lb)
            {
                _ = CopyDataAsync(lb, false);
                e.Handled = true;
            }
        }

        private async Task CopyDataAsync(ListBox lb, bool all)
        {
            // Selected rows are copied when any exist and all is false; otherwise every row of the
            // view model. The output has a header and nine tab-separated columns, including id,
            // incr and unit, which the on-screen table does not show.
            System.Collections.Generic.IEnumerable<GrafRow> rows = !all && lb.SelectedItems != null && lb.SelectedItems.Count > 0
                ? lb.SelectedItems.Cast<GrafRow>()
                : _vm.Rows.AsEnumerable();
            var sb = new StringBuilder();
            sb.AppendLine("id\tstep\tpar\tnode\tincr\titer\tvalue\t% force\tunit");
            foreach (GrafRow r in rows)
            {
                sb.Append(r.Id).Append('\t').Append(r.Step).Append('\t').Append(r.Par).Append('\t').Append(r.Node).Append('\t')
                  .Append(r.Incr).Append('\t').Append(r.Iter).Append('\t').Append(r.Value).Append('\t')
                  .Append(r.PercentForce).Append('\t').Append(r.Unit).AppendLine();
            }
            // Same clipboard handling as CopyLogAsync: skipped without a clipboard, and failures
            // ignored.
            if (Clipboard != null)
            {
                try
                {
                    await Clipboard.SetTextAsync(sb.ToString());
                }
                catch
                {
                }
            }
        }

        // ------------------------- Preview (headless capture harness) -------------------------

        internal void SeedPreview()
        {
            // Fills the view model and controls with fixed sample data without starting a run. The
            // KPI texts are set directly below instead of through UpdateKpis.
            _vm.FileEe = @"C:\Temp\wf\RN_6_LC1 - SA1.EE$";
            _vm.EeSystem = "RFEM";
            _vm.Name = "RN_6_LC1";
            _vm.WorkDir = @"C:\Temp\wf";
            _vm.PrgDir = @"C:\_FEM\_migration\Solver\Bin\Release\x64";
            _vm.Solved = 1f;
            _vm.ConfigExpanded = false;

            // Sample snapshot with a 120-step axis and separate maxima for displacement and
            // rotation.
            var snap = new GraphSnapshot { MaxX = 120, MaxYu = 14, MaxYfi = 0.009f, UnitU = "[mm]", UnitFi = "[rad]" };
            var s1 = new GraphSeries { Name = "u", IsDisplacement = true, ColorArgb = unchecked((int)0xFF2DD4BF) };
            var s2 = new GraphSeries { Name = "fi", IsDisplacement = false, ColorArgb = unchecked((int)0xFFFF7F0E) };
            // Adds 43 points, i from 0 to 42. Displacement rises as 14·(1 − e^(−3f)), reaching
            // about 13.30 at f = 1; rotation grows linearly to 0.0071; percent force runs from 0
            // to 100.
            for (int i = 0; i <= 42; i++)
            {
                double f = i / 42.0;
                s1.Points.Add(new GraphPoint { X = i, Y = (float)(14 * (1 - Math.Exp(-3 * f))) });
                s2.Points.Add(new GraphPoint { X = i, Y = (float)(0.0071 * f) });
                _vm.Rows.Add(new GrafRow
                {
                    Id = i,
                    Step = i,
                    Par = "uz",
                    Node = 118,
                    Incr = 1,
                    Iter = i % 4 + 1,
                    Value = (float)(14 * (1 - Math.Exp(-3 * f))),
                    PercentForce = Math.Min(100, f * 100),
                    Unit = "mm"
                });
            }
            snap.Series.Add(s1);
            snap.Series.Add(s2);
            // Stored like a real render, so a later UpdateKpis would read this sample snapshot.
            _lastSnap = snap;
            _graph.Render(snap);

            // The strip is made visible and filled with literal texts, not values derived from the
            // sample rows.
            _kpiHost.IsVisible = true;
            _kpiStep.Text = "42 / 120";
            _kpiStepPct.Text = "35%";
            _kpiProgress.Value = 35;
            _kpiU.Text = "12.44 mm";
            _kpiFi.Text = "0.0071 rad";
            _kpiForce.Text = "100 %";
            _kpiElapsed.Text = "00:03:18";
        }

        // ------------------------- Commands -------------------------

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            // Everything after Start depends on IsRunning: if the view model did not start, the
            // window keeps its previous KPIs, timer and taskbar state.
            _vm.Start();
            if (_vm.IsRunning)
            {
                _kpiHost.IsVisible = true;
                _sw.Restart();
                _kpiElapsed.Text = "00:00:00";
                // Resetting both counters makes the first tick render the new run and send its
                // first positive percent.
                _lastRowsRendered = -1;
                _lastTaskbarPct = -1;
                // The taskbar stays in this state until UpdateTaskbarProgress sees a positive
                // percent or the run finishes.
                WindowsTaskbar.SetProgressIndeterminate(this);
                _timer.Start();
            }
        }

        private ContextMenu BuildRecentContextMenu()
        {
            var miRemove = new MenuItem { Header = "Odebrat načtený EE$ z historie" };
            // Removes whatever FileEe currently holds from the history.
            miRemove.Click += (s, e) => _vm.RemoveFromMru(_vm.FileEe);
            var miMissing = new MenuItem { Header = "Odebrat neexistující soubory" };
            miMissing.Click += (s, e) =>
            {
                // The returned count picks the status message: a count when entries were removed,
                // a different message when there were none.
                int removed = _vm.PruneMissingFromMru();
                _vm.StatusText = removed > 0
                    ? "Z historie odebráno " + removed + " neexistujících souborů."
                    : "V historii nejsou žádné neexistující soubory.";
            };
            var miClear = new MenuItem { Header = "Vymazat celou historii" };
            miClear.Click += ClearMru_Click;
            var menu = new ContextMenu();
            // The items are supplied as controls, with a separator placed before the destructive
            // clear entry.
            menu.ItemsSource = new Control[] { miRemove, miMissing, new Separator(), miClear };
            return menu;
        }

        private async void ClearMru_Click(object sender, RoutedEventArgs e)
        {
            // An empty history only updates the status line; no dialog is shown.
            if (_vm.RecentFiles.Count == 0)
            {
                _vm.StatusText = "Historie je prázdná.";
                return;
            }
            // The question includes the current entry count, and only UiResult.Yes clears the
            // history.
            bool ok = await MessageDialog.ShowAsync(this,
                "Vymazat celou historii naposledy otevřených EE$ souborů (" + _vm.RecentFiles.Count + ")?",
                "Recent", UiButtons.YesNo, UiIcon.Question) == UiResult.Yes;
            if (ok)
            {
                _vm.ClearMru();
            }
        }

        private void Recent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only string entries naming existing files are loaded; other selections are left
            // untouched.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is string path && File.Exists(path))
            {
                _vm.LoadEe(path);
                // reset so the user can pick the same file again
                Dispatcher.UIThread.Post(() => _cbRecent.SelectedIndex = -1);
            }
        }

        private async void Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Single selection with an EE$ filter and an "All files" fallback.
                var options = new FilePickerOpenOptions
                {
                    AllowMultiple = false,
                    FileTypeFilter = new[]
                    {
                        new FilePickerFileType("EE$ files (*.EE$)") { Patterns = new[] { "*.EE$" } },
                        new FilePickerFileType("All files") { Patterns = new[] { "*" } }
                    }
                };
                // The picker starts in WorkDir only when that folder exists; otherwise the
                // platform default applies.
                if (!string.IsNullOrEmpty(_vm.WorkDir) && Directory.Exists(_vm.WorkDir))
                {
                    options.SuggestedStartLocation = await StorageProvider.TryGetFolderFromPathAsync(_vm.WorkDir);
                }
                // A cancelled picker gives an empty list, and a file without a local path is
                // skipped; any exception is swallowed by the catch below.
                var files = await StorageProvider.OpenFilePickerAsync(options);
                if (files.Count > 0)
                {
                    string path = files[0].TryGetLocalPath();
                    if (!string.IsNullOrEmpty(path))
                    {
                        _vm.LoadEe(path);
                    }
                }
            }
            catch
            {
            }
        }

        private async void Edit_Click(object sender, RoutedEventArgs e)
        {
            // Editing needs an existing file; otherwise an information dialog is shown and nothing
            // else happens.
            if (string.IsNullOrEmpty(_vm.FileEe) || !File.Exists(_vm.FileEe))
            {
                await MessageDialog.ShowAsync(this, "Není načten žádný EE$ soubor.", "Edit EE$", UiButtons.Ok, UiIcon.Information);
                return;
            }
            var dlg = new EditEeDialog(_vm.FileEe);
            // The dialog result is true only when it reports a save; the file is then reloaded so
            // the view model shows the edited content.
            bool saved = await dlg.ShowDialog<bool>(this);
            if (saved)
            {
                _vm.LoadEe(_vm.FileEe);
            }
        }
    }
}
