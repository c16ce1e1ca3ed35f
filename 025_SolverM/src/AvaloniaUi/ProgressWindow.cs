/*
 * Shows the live progress of a calculation in an Avalonia window. Once the window opens, a
 * long-running background task drains the `_toUi` queue. It hands every update to the UI thread
 * through `Post`, where handlers change task rows, KPI texts, per-task graph data, the log list,
 * the error text box and the debug pictures. A 300 ms `DispatcherTimer` refreshes the elapsed
 * time. It redraws the graph only when `_graphDirty` is set, so a burst of progress messages costs
 * one render. Closing the window stops the timer, clears taskbar progress, cancels the linked
 * token source and clears the queue. `StartUi` creates the window from any thread, and
 * `SeedPreview` fills it with sample data.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using SolverM.Evnoro;
using Newtonsoft.Json;
using Serilog;
using SolverMc;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static SolverM.VelkaData;

namespace SolverM.AvaloniaUi
{
    /// <summary>
    /// Progress window wrapped into a Evnoro Orange shell: orange header (title + live status dot +
    /// day/night toggle), a KPI strip (task n/m · increments · iterations · force applied ·
    /// safety factor · elapsed), a left column with the orange task cards and a right column with
    /// NonlinearCalc "u & fi vs iteration" chart over a card-style log strip
    /// (Log / Errors / Debug pills). All values refresh from the message queue populated by the
    /// calculation engine.
    /// </summary>
    internal sealed class ProgressWindow : Window
    {
        /// <summary>
        /// Stays null until the first debug picture arrives. `AddDrawToDbgCanvas` auto-shows a
        /// picture only while this is null, so later pictures do not pull the view away from the
        /// one being looked at.
        /// </summary>
        private int? _canvassIndex; // currently shown debug picture

        /// <summary>
        /// One debug picture: its caption, its already-built Avalonia shapes, and the size that
        /// `SetDebugPicRef` uses to set the canvas size and margin.
        /// </summary>
        private sealed class Pic
        {
            public readonly string Text;
            public readonly List<Control> Shapes;
            public readonly double MaxDim;

            public Pic(string text, List<Control> shapes, double maxDim)
            {
                Text = text;
                Shapes = shapes;
                MaxDim = maxDim;
            }
        }

        /// <summary>
        /// Lock objects: `_zamekTasks` guards the task rows and the guid-to-index map in
        /// `AddTaskToList`, `_zamekLog` the log list, `_zamekErr` the error text and `_zamekCanvas`
        /// the debug pictures with their index.
        /// </summary>
        private readonly Object _zamekErr = new Object();
        private readonly Object _zamekLog = new Object();
        private readonly Object _zamekCanvas = new Object();
        private readonly Object _zamekTasks = new Object();
        /// <summary>
        /// Debug pictures in arrival order; `_canvassIndex` points into this list.
        /// </summary>
        private readonly List<Pic> _canvass = [];
        /// <summary>
        /// `ItemsSource` of `_listView`; being observable, both appends and in-place replacements
        /// show up in the list at once.
        /// </summary>
        private readonly ObservableCollection<TaskRow> _tasksList = [];
        /// <summary>
        /// Maps a task guid to its row index in `_tasksList`; every lookup treats a missing or
        /// negative index as "no row" and ignores the update.
        /// </summary>
        private readonly Dictionary<Guid, int> _tasksListIds = [];
        /// <summary>
        /// `ItemsSource` of the log `ListBox`; holds timestamped single-line entries.
        /// </summary>
        private readonly ObservableCollection<string> _logList = [];
        /// <summary>
        /// Filled by the calculation side and drained by `ReadQueue`, which blocks on its
        /// `itemAdded` handle while it is empty.
        /// </summary>
        private readonly NewCommunication.MyQueue<NewCommunication.Action> _toUi;
        /// <summary>
        /// Linked to the master token, so it is cancelled either by the master or by this window's
        /// `Closed` handler; `ReadQueue` stops on either.
        /// </summary>
        private readonly CancellationTokenSource _ctLocalSource;

        private readonly GuiSettings _settings;
        /// <summary>
        /// Restarted on `Opened`; `OnTick` shows its time only while it runs, and `SeedPreview`
        /// resets it so the fixed preview time stays on screen.
        /// </summary>
        private readonly Stopwatch _sw = new Stopwatch();
        /// <summary>
        /// Graph data per task guid, created lazily by the first `NonlinearCalcProgress` for that
        /// task.
        /// </summary>
        private readonly Dictionary<Guid, TaskGraph> _taskGraphs = [];
        /// <summary>
        /// Index i here is the guid of row i in `_tasksList`; `SelectionChanged` turns a selected
        /// index into a guid through this list.
        /// </summary>
        private readonly List<Guid> _rowGuids = [];   // visible row order (skipped tasks are not added)
        /// <summary>
        /// Set by clicking a row or by the first nonlinear progress message; `RenderGraph` falls
        /// back to the first row with data when this has none.
        /// </summary>
        private Guid? _selectedGuid;
        /// <summary>
        /// Set whenever graph data or the selection changes, and consumed by `OnTick`.
        /// </summary>
        private bool _graphDirty;
        private DispatcherTimer _timer = default!;
        /// <summary>
        /// Last percentage sent to the taskbar; starts at -1 so the first computed value, even 0,
        /// is always sent.
        /// </summary>
        private int _lastTaskbarPct = -1;

        // header
        private Button _btnTheme = default!;
        private Ellipse _statusDot = default!;
        private TextBlock _statusText = default!;

        // tasks panel
        private ListBox _listView = default!;
        private TextBlock _tasksSummary = default!;

        // graph panel
        private EvnoroGraphView _graph = default!;
        /// <summary>
        /// Subtitle above the chart; `RenderGraph` appends the node label of the shown task to it.
        /// </summary>
        private TextBlock _graphSub = default!;

        // KPI strip
        private TextBlock _kpiTask = default!;
        private TextBlock _kpiIncrement = default!;
        private TextBlock _kpiIteration = default!;
        private TextBlock _kpiForce = default!;
        /// <summary>
        /// Range 0–100; `OnNonlinearProgress` clamps the force percentage into that range before
        /// assigning it.
        /// </summary>
        private ProgressBar _kpiForceBar = default!;
        private TextBlock _kpiSafety = default!;
        private TextBlock _kpiElapsed = default!;

        // log strip
        private ListBox _viewListLog = default!;
        /// <summary>
        /// Receives error texts exactly as given, so any line breaks between entries come from the
        /// callers.
        /// </summary>
        private TextBox _tboxErr = default!;
        /// <summary>
        /// Resized and shifted for each picture by `SetDebugPicRef`; the surrounding `Viewbox`
        /// scales it to the available space.
        /// </summary>
        private Canvas _debugCanvas = default!;
        private TextBlock _tbDebugCanvas = default!;
        /// <summary>
        /// Enabled or disabled by `SetDebugTabVisibility` according to the position in `_canvass`.
        /// </summary>
        private Button _bPrev = default!;
        private Button _bNext = default!;
        /// <summary>
        /// Holds exactly one of `_logPanels` at a time, swapped by `SelectLogTab`.
        /// </summary>
        private ContentControl _logContent = default!;
        /// <summary>
        /// `_logPills` and `_logPanels` are parallel arrays: pill i shows panel i.
        /// </summary>
        private Button[] _logPills = default!;
        private Control[] _logPanels = default!;

        /// <summary>
        /// The order matters here. Settings and theme come first, then the controls are built, and
        /// only after that are the event handlers wired. The queue reader starts in `Opened`, so no
        /// posted update can run before the controls it writes to exist.
        /// </summary>
        public ProgressWindow(CancellationToken ctMaster, NewCommunication.MyQueue<NewCommunication.Action> actions, NewCommunication.MyQueue<NewCommunication.Action> toUi)
        {
            // Kept for `ReadQueue` and for `LockAndClear` in the `Closed` handler.
            this._toUi = toUi;

            // Own cancellation source so closing this window doesn't cancel the whole app
            _ctLocalSource = CancellationTokenSource.CreateLinkedTokenSource(ctMaster);

            this.Title = "Solution Progress";
            this.Width = 1200;
            this.Height = 820;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // The same settings object is written back by `ToggleTheme` when the user switches
            // day/night.
            _settings = GuiSettings.Load();
            // Load the theme variant BEFORE resources are applied, so colours resolve correctly
            GuiTheme.LoadVariant(_settings);
            // The resources must be in place before any `BindBrush` or `GetResourceObservable`
            // call below resolves a key.
            GuiTheme.ApplyResources(this.Resources);
            GuiTheme.BindBrush(this, this, BackgroundProperty, "Evnoro.WindowBg");

            // Created before `BuildContent`, because `BuildGraphPanel` places this existing
            // instance in the layout.
            _graph = new EvnoroGraphView { XCaptionOverride = "iteration" };

            // `BuildContent` assigns every control field. `UpdateThemeButton` and `UpdateStatus`
            // are called after it because they write to `_btnTheme`, `_statusDot` and
            // `_statusText`.
            this.Content = BuildContent();
            UpdateThemeButton();
            UpdateStatus(false);

            // Keeps the button label in step when the application-wide theme changes, including
            // the change made by `ToggleTheme`.
            this.ActualThemeVariantChanged += (_, _) => UpdateThemeButton();

            // Background priority keeps the elapsed-time and graph refresh behind input and layout
            // work; 300 ms caps graph redraws at about three per second.
            _timer = new DispatcherTimer(DispatcherPriority.Background) { Interval = TimeSpan.FromMilliseconds(300) };
            _timer.Tick += (_, _) => OnTick();

            this.Opened += (s, e) =>
            {
                WindowsTaskbar.TrySetWindowIconFromExe(this);
                _sw.Restart();
                _timer.Start();
                // `ReadQueue` blocks on a wait handle, so `LongRunning` gives it its own thread
                // rather than a pool thread. The token stops the start if it is already cancelled,
                // and the returned task is discarded.
                _ = System.Threading.Tasks.Task.Factory.StartNew(ReadQueue, _ctLocalSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            };
            // Cancelling the local source ends the `ReadQueue` loop once its current wait returns,
            // without cancelling the master token. `LockAndClear` is then called on the queue so
            // pending items are dropped with the window.
            this.Closed += (s, e) =>
            {
                _timer.Stop();
                WindowsTaskbar.ClearProgress(this);
                _ctLocalSource.Cancel();
                _toUi?.LockAndClear();
            };
        }

        // ===================================================================
        // STARTING
        // ===================================================================

        /// <summary>
        /// Opens this window on the Avalonia UI thread and waits briefly for it, so the window is
        /// visible when the calling calculation starts. Returns false if the UI could not be reached.
        /// </summary>
        public static bool StartUi(CancellationTokenSource cts, NewCommunication.MyQueue<NewCommunication.Action> actions, NewCommunication.MyQueue<NewCommunication.Action> toUi)
        {
            // When called on the UI thread the window is built directly. Posting and then waiting
            // here would block the very thread that has to run the posted callback.
            if (Dispatcher.UIThread.CheckAccess())
            {
                new ProgressWindow(cts.Token, actions, toUi).Show();
                return true;
            }

            using ManualResetEventSlim started = new ManualResetEventSlim(false);
            // Written inside the posted callback before `started.Set()` runs in `finally`, and
            // read only after `Wait` succeeds. A failed constructor or `Show` therefore yields
            // false, after logging.
            bool ok = false;
            Dispatcher.UIThread.Post(() =>
            {
                try
                {
                    new ProgressWindow(cts.Token, actions, toUi).Show();
                    ok = true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "ProgressWindow start failed.");
                }
                finally
                {
                    started.Set();
                }
            });
            // With a debugger attached the wait is unbounded, so stepping through the window's
            // construction does not report a failure. Otherwise it gives up after 5000 ms and
            // returns false, though the posted callback can still run later.
            int timeout = System.Diagnostics.Debugger.IsAttached ? -1 : 5000;
            return started.Wait(timeout) && ok;
        }

        // ===================================================================
        // UI FRAME
        // ===================================================================

        private void OnTick()
        {
            // Once `SeedPreview` resets the stopwatch, `IsRunning` is false and the fixed elapsed
            // text stays untouched.
            if (_sw.IsRunning)
                _kpiElapsed.Text = FormatElapsed(_sw.Elapsed);

            if (_graphDirty)
            {
                // The flag is cleared before rendering, so data arriving during the render marks
                // the graph dirty again for the next tick.
                _graphDirty = false;
                RenderGraph();
            }
        }

        /// <summary>
        /// Uses total hours so long runs keep counting past a day. For example, 26 h 5 min 3 s
        /// gives "26:05:03", and 2 min 7 s gives "00:02:07".
        /// </summary>
        private static string FormatElapsed(TimeSpan t) =>
            ((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");

        /// <summary>
        /// Chooses which task to plot: the selected task if it has graph data, otherwise the first
        /// visible row that has some. With neither, an empty snapshot with unit ranges of 1 is
        /// rendered, which clears the chart.
        /// </summary>
        private void RenderGraph()
        {
            Guid? sel = _selectedGuid.HasValue && _taskGraphs.ContainsKey(_selectedGuid.Value)
                ? _selectedGuid
                : null;
            if (!sel.HasValue)
            {
                foreach (Guid id in _rowGuids)
                {
                    if (_taskGraphs.ContainsKey(id)) { sel = id; break; }
                }
            }

            GraphSnapshot snap = new GraphSnapshot { UnitU = "[mm]", UnitFi = "[rad]", MaxYu = 1f, MaxYfi = 1f };
            string node = "";
            if (sel.HasValue && _taskGraphs.TryGetValue(sel.Value, out TaskGraph tg))
            {
                // Only non-empty series are added, so a task that has reported only rotations
                // shows just the fi curve.
                if (tg.Disp.Points.Count > 0) snap.Series.Add(tg.Disp);
                if (tg.Rot.Points.Count > 0) snap.Series.Add(tg.Rot);
                // Points are numbered from 0, so the last x is `Count - 1`: 41 points give `MaxX`
                // 40. The floor of 1 keeps a single-point series from having a zero-width x range.
                snap.MaxX = Math.Max(1, tg.Count - 1);
                snap.MaxYu = tg.MaxU;
                snap.MaxYfi = tg.MaxFi;
                node = tg.Node;
            }

            // Example: with node "node 118, uz / fiz" the subtitle reads "u & fi vs iteration —
            // node 118, uz / fiz".
            _graphSub.Text = "u & fi vs iteration" + (string.IsNullOrEmpty(node) ? "" : " — " + node);
            _graph.Render(snap);
        }

        // ===================================================================
        // LAYOUT
        // ===================================================================

        private Control BuildContent()
        {
            // Rows are header, KPI strip, the stretching middle area, a 6 px splitter row, and a
            // 200 px log card; the splitter in row 3 trades height between rows 2 and 4.
            var root = new Grid { RowDefinitions = new RowDefinitions("Auto,Auto,*,6,200") };

            var header = BuildHeader();
            Grid.SetRow(header, 0);
            root.Children.Add(header);

            var kpi = BuildKpiStrip();
            kpi.Margin = new Thickness(12, 10, 12, 0);
            Grid.SetRow(kpi, 1);
            root.Children.Add(kpi);

            // Task list and graph share the width 2:5, with an 8 px column for the vertical
            // splitter between them.
            var mid = new Grid { Margin = new Thickness(12, 8, 12, 0), ColumnDefinitions = new ColumnDefinitions("2*,8,5*") };

            var tasksCard = GuiTheme.MakeCard(this, BuildTasksPanel());
            Grid.SetColumn(tasksCard, 0);
            mid.Children.Add(tasksCard);

            // A transparent splitter stays draggable while showing only the gap between the two
            // cards.
            var vsplit = new GridSplitter { Background = Brushes.Transparent, ResizeDirection = GridResizeDirection.Columns };
            Grid.SetColumn(vsplit, 1);
            mid.Children.Add(vsplit);

            var graphCard = GuiTheme.MakeCard(this, BuildGraphPanel());
            Grid.SetColumn(graphCard, 2);
            mid.Children.Add(graphCard);

            Grid.SetRow(mid, 2);
            root.Children.Add(mid);

            // An explicit height and stretch keep the row splitter filling its 6 px row across the
            // whole width.
            var split = new GridSplitter { ResizeDirection = GridResizeDirection.Rows, Background = Brushes.Transparent, Height = 6, HorizontalAlignment = HorizontalAlignment.Stretch };
            Grid.SetRow(split, 3);
            root.Children.Add(split);

            var logCard = GuiTheme.MakeCard(this, BuildLogStrip());
            logCard.Margin = new Thickness(12, 0, 12, 8);
            Grid.SetRow(logCard, 4);
            root.Children.Add(logCard);

            return root;
        }

        /// <summary>
        /// Header: status dot and text docked left, theme toggle docked right, on a bordered strip
        /// with theme-bound colours.
        /// </summary>
        private Control BuildHeader()
        {
            _statusDot = new Ellipse { Width = 10, Height = 10, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 8, 0) };
            _statusText = new TextBlock { FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center };
            GuiTheme.BindBrush(this, _statusText, TextBlock.ForegroundProperty, "Evnoro.Muted");

            var statusPanel = new StackPanel { Orientation = Orientation.Horizontal };
            statusPanel.Children.Add(_statusDot);
            statusPanel.Children.Add(_statusText);

            _btnTheme = new Button
            {
                Height = 30,
                Padding = new Thickness(12, 0),
                FontSize = 12,
                CornerRadius = new CornerRadius(15),
                BorderThickness = new Thickness(1),
                VerticalContentAlignment = VerticalAlignment.Center,
            };
            GuiTheme.BindBrush(this, _btnTheme, Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, "Evnoro.PillBg");
            GuiTheme.BindBrush(this, _btnTheme, Avalonia.Controls.Primitives.TemplatedControl.BorderBrushProperty, "Evnoro.Border");
            GuiTheme.BindBrush(this, _btnTheme, Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, "Evnoro.TextDim");
            _btnTheme.Click += (_, _) => ToggleTheme();

            // With `LastChildFill` off, the theme button keeps its own width at the right edge
            // instead of stretching over the free space.
            var dock = new DockPanel { LastChildFill = false };
            DockPanel.SetDock(statusPanel, Dock.Left);
            DockPanel.SetDock(_btnTheme, Dock.Right);
            dock.Children.Add(statusPanel);
            dock.Children.Add(_btnTheme);

            var header = new Border { Padding = new Thickness(16, 10), BorderThickness = new Thickness(0, 0, 0, 1), Child = dock };
            GuiTheme.BindBrush(this, header, Border.BackgroundProperty, "Evnoro.HeaderBg");
            GuiTheme.BindBrush(this, header, Border.BorderBrushProperty, "Evnoro.Border");
            return header;
        }

        /// <summary>Reflects the running state in the header status dot (orange = running).</summary>
        private void UpdateStatus(bool running)
        {
            // Binding to a resource observable, rather than assigning a brush, lets the dot
            // recolour when the theme changes. `UpdateTasksSummary` calls this after every task
            // change with "any row indeterminate" as the running flag.
            _statusDot.Bind(Shape.FillProperty, this.GetResourceObservable(running ? "Evnoro.DotRun" : "Evnoro.DotIdle"));
            _statusText.Text = running ? "running" : "idle";
        }

        private void UpdateThemeButton()
        {
            // Shows a sun while dark and a moon while light, i.e. the icon of the variant the
            // click switches to.
            if (_btnTheme != null)
                _btnTheme.Content = (ActualThemeVariant == ThemeVariant.Dark ? "☀" : "☾") + "  day/night";
        }

        private void ToggleTheme()
        {
            // The decision is based on the variant actually in effect on this window, so a
            // "Default" setting that resolves to dark still toggles to light.
            bool dark = ActualThemeVariant == ThemeVariant.Dark;
            if (Avalonia.Application.Current != null)
                Avalonia.Application.Current.RequestedThemeVariant = dark ? ThemeVariant.Light : ThemeVariant.Dark;
            // Persisted as "Light" or "Dark" and saved at once, so the next window's
            // `GuiTheme.LoadVariant` starts in the chosen variant.
            _settings.Theme = dark ? "Light" : "Dark";
            _settings.Save();
            UpdateThemeButton();
        }

        private Control BuildKpiStrip()
        {
            // Six equal columns: task, increment, iteration, force applied, safety factor,
            // elapsed; only the safety-factor card gets the ok background and border.
            var host = new Grid { ColumnDefinitions = new ColumnDefinitions("*,*,*,*,*,*") };

            AddKpiCard(host, 0, MakeKpiInner("task", out _kpiTask), false);
            AddKpiCard(host, 1, MakeKpiInner("increment", out _kpiIncrement), false);
            AddKpiCard(host, 2, MakeKpiInner("iteration", out _kpiIteration), false);

            // force applied card with a thin progress bar
            var forceInner = new StackPanel();
            forceInner.Children.Add(GuiTheme.MakeCaption(this, "force applied"));
            _kpiForce = new TextBlock { Text = "—", FontSize = 20, FontWeight = FontWeight.SemiBold, Margin = new Thickness(0, 2, 0, 0) };
            GuiTheme.BindBrush(this, _kpiForce, TextBlock.ForegroundProperty, "Evnoro.Text");
            forceInner.Children.Add(_kpiForce);
            _kpiForceBar = new ProgressBar { Height = 5, Minimum = 0, Maximum = 100, MinWidth = 0, HorizontalAlignment = HorizontalAlignment.Stretch, Margin = new Thickness(0, 6, 0, 0), Foreground = GuiTheme.AccentGradient() };
            forceInner.Children.Add(_kpiForceBar);
            AddKpiCard(host, 3, forceInner, false);

            AddKpiCard(host, 4, MakeKpiInner("safety factor", out _kpiSafety), ok: true);
            AddKpiCard(host, 5, MakeKpiInner("elapsed", out _kpiElapsed), false);

            return host;
        }

        private void AddKpiCard(Grid host, int col, Control inner, bool ok)
        {
            var card = GuiTheme.MakeCard(this, inner);
            // Inner edges get 4 px each, so neighbouring cards are 8 px apart, while the first
            // card's left edge and the last card's right edge sit flush with the strip.
            card.Margin = new Thickness(col == 0 ? 0 : 4, 0, col == 5 ? 0 : 4, 0);
            if (ok)
            {
                GuiTheme.BindBrush(this, card, Border.BackgroundProperty, "Evnoro.OkBg");
                GuiTheme.BindBrush(this, card, Border.BorderBrushProperty, "Evnoro.OkBorder");
            }
            Grid.SetColumn(card, col);
            host.Children.Add(card);
        }

        private Control MakeKpiInner(string label, out TextBlock value)
        {
            var l = GuiTheme.MakeCaption(this, label);
            value = new TextBlock { Text = "—", FontSize = 20, FontWeight = FontWeight.SemiBold, Margin = new Thickness(0, 2, 0, 0) };
            // The caption text decides the value colour: only "safety factor" uses the ok colour.
            GuiTheme.BindBrush(this, value, TextBlock.ForegroundProperty, label == "safety factor" ? "Evnoro.Ok" : "Evnoro.Text");
            var sp = new StackPanel();
            sp.Children.Add(l);
            sp.Children.Add(value);
            return sp;
        }

        private Control BuildTasksPanel()
        {
            // Header row with the title and running/done summary above a list that takes the
            // remaining height.
            var panel = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };

            var headerRow = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), Margin = new Thickness(0, 0, 0, 6) };
            var title = new TextBlock { Text = "Tasks", FontSize = 13, FontWeight = FontWeight.SemiBold };
            GuiTheme.BindBrush(this, title, TextBlock.ForegroundProperty, "Evnoro.Text");
            Grid.SetColumn(title, 0);
            headerRow.Children.Add(title);
            _tasksSummary = new TextBlock { FontSize = 11, VerticalAlignment = VerticalAlignment.Center };
            GuiTheme.BindBrush(this, _tasksSummary, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetColumn(_tasksSummary, 1);
            headerRow.Children.Add(_tasksSummary);
            Grid.SetRow(headerRow, 0);
            panel.Children.Add(headerRow);

            // The template ignores the row argument. `BuildTaskRow` binds by property name, so
            // each row's `TaskRow` `DataContext` supplies the values and later property changes
            // update it.
            _listView = new ListBox { ItemsSource = _tasksList, Background = Brushes.Transparent, BorderThickness = new Thickness(0), ItemTemplate = new FuncDataTemplate<TaskRow>((row, ns) => BuildTaskRow(), false) };
            CompactRows(_listView);
            // A negative index, e.g. after the selection is cleared, keeps the previous
            // `_selectedGuid`, so the graph stays on the last chosen task.
            _listView.SelectionChanged += (_, _) =>
            {
                int idx = _listView.SelectedIndex;
                if (idx >= 0 && idx < _rowGuids.Count)
                {
                    _selectedGuid = _rowGuids[idx];
                    _graphDirty = true;
                }
            };

            Grid.SetRow(_listView, 1);
            panel.Children.Add(_listView);
            return panel;
        }

        private Control BuildTaskRow()
        {
            // Columns are a 22 px number, the stretching name, an 88 px progress area and a 20 px
            // status glyph.
            var row = new Grid { ColumnDefinitions = new ColumnDefinitions("22,*,88,20"), Margin = new Thickness(0, 2, 0, 2) };

            var num = new TextBlock { VerticalAlignment = VerticalAlignment.Center, FontSize = 12 };
            GuiTheme.BindBrush(this, num, TextBlock.ForegroundProperty, "Evnoro.Muted");
            num.Bind(TextBlock.TextProperty, new Binding("Number"));
            Grid.SetColumn(num, 0);
            row.Children.Add(num);

            var name = new TextBlock { VerticalAlignment = VerticalAlignment.Center, FontSize = 12.5, TextTrimming = TextTrimming.CharacterEllipsis };
            GuiTheme.BindBrush(this, name, TextBlock.ForegroundProperty, "Evnoro.TextDim");
            name.Bind(TextBlock.TextProperty, new Binding("Name"));
            Grid.SetColumn(name, 1);
            row.Children.Add(name);

            // progress: a thin orange bar with its percentage, or a indeterminate "running" bar
            var prog = new Grid { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 6, 0) };
            // `IsVisible` follows `ProgressVisible`, so the bar disappears once a status sets the
            // width to 0 and clears the indeterminate flag, as Done and Error do.
            var pb = new ProgressBar { Minimum = 0, Maximum = 100, Height = 6, MinWidth = 0, Foreground = GuiTheme.AccentGradient() };
            pb.Bind(ProgressBar.IsIndeterminateProperty, new Binding("ProgressIsIndeterminate"));
            pb.Bind(RangeBase.ValueProperty, new Binding("ProgressValue"));
            pb.Bind(IsVisibleProperty, new Binding("ProgressVisible"));
            prog.Children.Add(pb);
            // The progress text overlays the bar, right-aligned within the same cell.
            var pt = new TextBlock { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Right, FontSize = 11 };
            GuiTheme.BindBrush(this, pt, TextBlock.ForegroundProperty, "Evnoro.Muted");
            pt.Bind(TextBlock.TextProperty, new Binding("ProgressText"));
            prog.Children.Add(pt);
            Grid.SetColumn(prog, 2);
            row.Children.Add(prog);

            var glyph = new TextBlock { VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
            glyph.Bind(TextBlock.TextProperty, new Binding("Glyph"));
            glyph.Bind(TextBlock.ForegroundProperty, new Binding("GlyphBrush"));
            Grid.SetColumn(glyph, 3);
            row.Children.Add(glyph);

            return row;
        }

        /// <summary>
        /// "Done" is counted by the ✔ glyph, which only the Done status sets, and "running" by the
        /// indeterminate flag. For example, 2 done and 1 running out of 6 give "1 running, 2 done"
        /// and a KPI of "3 / 6". An empty list shows no summary and "—".
        /// </summary>
        private void UpdateTasksSummary()
        {
            int total = _tasksList.Count;
            int done = _tasksList.Count(r => r.Glyph == "✔");
            int running = _tasksList.Count(r => r.ProgressIsIndeterminate);
            _tasksSummary.Text = total == 0 ? "" : (running + " running, " + done + " done");
            _kpiTask.Text = total == 0 ? "—" : (done + running) + " / " + total;

            // KPI control and taskbar progress are driven here, on the UI thread — these widgets
            // must not be touched from the calculation thread
            UpdateStatus(running > 0);
            if (total > 0)
            {
                // Taskbar percentage counts only finished tasks: 2 of 6 done gives round(33.3) =
                // 33. The taskbar is only updated when this number changes. While tasks run and
                // none is done, an indeterminate state is sent instead of 0.
                int pct = (int)Math.Round(done * 100.0 / total);
                if (pct != _lastTaskbarPct)
                {
                    _lastTaskbarPct = pct;
                    if (running > 0 && done == 0)
                        WindowsTaskbar.SetProgressIndeterminate(this);
                    else
                        WindowsTaskbar.SetProgressValue(this, pct, 100);
                }
            }
        }

        /// <summary>
        /// Title, a subtitle that `RenderGraph` rewrites, and the graph view that fills the rest.
        /// </summary>
        private Control BuildGraphPanel()
        {
            var panel = new Grid { RowDefinitions = new RowDefinitions("Auto,Auto,*") };
            var title = new TextBlock { Text = "Nonlinear analysis — selected task", FontSize = 13, FontWeight = FontWeight.SemiBold };
            GuiTheme.BindBrush(this, title, TextBlock.ForegroundProperty, "Evnoro.Text");
            Grid.SetRow(title, 0);
            panel.Children.Add(title);

            _graphSub = new TextBlock { Text = "u & fi vs iteration", FontSize = 11, Margin = new Thickness(0, 1, 0, 6) };
            GuiTheme.BindBrush(this, _graphSub, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(_graphSub, 1);
            panel.Children.Add(_graphSub);

            Grid.SetRow(_graph, 2);
            panel.Children.Add(_graph);

            return panel;
        }

        private Control BuildLogStrip()
        {
            // All three panels are built once and kept. Switching tabs only swaps which one
            // `_logContent` holds, so their contents survive tab changes.
            _logPanels = new Control[] { BuildLogList(), BuildErrorsView(), BuildDebugView() };
            string[] pillLabels = { "Log", "Errors", "Debug" };
            _logPills = new Button[pillLabels.Length];

            var pills = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            for (int i = 0; i < pillLabels.Length; i++)
            {
                // Copied into a loop-local variable so each pill's click handler captures its own
                // index rather than the shared loop counter.
                int idx = i;
                var pill = new Button { Content = pillLabels[i], FontSize = 12.5, Padding = new Thickness(14, 5), CornerRadius = new CornerRadius(8), BorderThickness = new Thickness(0) };
                pill.Click += (_, _) => SelectLogTab(idx);
                _logPills[i] = pill;
                pills.Children.Add(pill);
            }

            var hint = new TextBlock { Text = "auto-scroll · Ctrl+C", FontSize = 11, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
            GuiTheme.BindBrush(this, hint, TextBlock.ForegroundProperty, "Evnoro.Muted");

            var barRow = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), Margin = new Thickness(0, 0, 0, 6) };
            Grid.SetColumn(pills, 0);
            barRow.Children.Add(pills);
            Grid.SetColumn(hint, 1);
            barRow.Children.Add(hint);

            _logContent = new ContentControl();
            var panel = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };
            Grid.SetRow(barRow, 0);
            panel.Children.Add(barRow);
            Grid.SetRow(_logContent, 1);
            panel.Children.Add(_logContent);

            // Called after both arrays are filled, so the Log tab is shown and the pills are
            // styled from the start.
            SelectLogTab(0);
            return panel;
        }

        /// <summary>Shows the log panel with the given index; updates the orange pill styling.</summary>
        private void SelectLogTab(int idx)
        {
            // The panel and the pill styling are both chosen by the same index; valid values are 0
            // to 2, matching the three panels built in `BuildLogStrip`.
            _logContent.Content = _logPanels[idx];
            for (int i = 0; i < _logPills.Length; i++)
            {
                var p = _logPills[i];
                if (i == idx)
                {
                    GuiTheme.BindBrush(this, p, Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, "Evnoro.PillActiveBg");
                    GuiTheme.BindBrush(this, p, Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, "Evnoro.Accent");
                    p.FontWeight = FontWeight.SemiBold;
                }
                else
                {
                    // Inactive pills get a plain transparent background; only the active one is
                    // bound to the `PillActiveBg` resource.
                    p.Background = Brushes.Transparent;
                    GuiTheme.BindBrush(this, p, Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, "Evnoro.Muted");
                    p.FontWeight = FontWeight.Normal;
                }
            }
        }

        private Control BuildLogList()
        {
            // Multiple selection lets Ctrl+C and the "Copy" menu item take several lines at once;
            // the monospace font keeps columns after the tab-separated timestamp aligned.
            _viewListLog = new ListBox
            {
                ItemsSource = _logList,
                SelectionMode = SelectionMode.Multiple,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0),
                FontFamily = new FontFamily("Consolas,monospace"),
                FontSize = 12,
                ItemTemplate = new FuncDataTemplate<string>((line, ns) =>
                {
                    var tb = new TextBlock { Text = line };
                    // Colour comes from `SeverityKey` via a resource observable, so each line
                    // keeps its severity colour across day/night switches.
                    tb.Bind(TextBlock.ForegroundProperty, this.GetResourceObservable(SeverityKey(line)));
                    return tb;
                }, false)
            };
            // horizontal scroll instead of wrapping messages onto several lines
            ScrollViewer.SetHorizontalScrollBarVisibility(_viewListLog, ScrollBarVisibility.Auto);
            CompactRows(_viewListLog);
            _viewListLog.KeyDown += ViewListLog_KeyDown;
            // right-click any message to copy a selected line (if several are selected) or all of them
            var cm = new MenuItem { Header = "Copy" };
            // The copy task is discarded; `CopyLogAsync` catches its own clipboard failures.
            cm.Click += (_, _) => _ = CopyLogAsync(all: false);
            var cma = new MenuItem { Header = "Copy all" };
            cma.Click += (_, _) => _ = CopyLogAsync(all: true);
            _viewListLog.ContextMenu = new ContextMenu { Items = { cm, cma } };
            return _viewListLog;
        }

        /// <summary>
        /// Makes consecutive log rows single-line and tight: the ListBox item template draws a
        /// ContentPresenter with fixed 8px vertical padding and MinHeight=36 per item, which is
        /// what opens the gaps between messages. These styles pin every item to one text line.
        /// </summary>
        private static void CompactRows(ListBox lb)
        {
            // Used for both the task list and the log list; it applies to every `ListBoxItem`
            // inside the given list only.
            var itemStyle = new Style(s => s.OfType<ListBoxItem>());
            itemStyle.Setters.Add(new Setter(Layoutable.MinHeightProperty, 0d));
            itemStyle.Setters.Add(new Setter(Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, new Thickness(6, 1)));
            lb.Styles.Add(itemStyle);
        }

        /// <summary>Copies the selected log lines (or all of them) to the clipboard.</summary>
        private async System.Threading.Tasks.Task CopyLogAsync(bool all)
        {
            // "Copy" takes the selected lines when at least one is selected and otherwise falls
            // back to all items; "Copy all" always takes every item. Each becomes one line of the
            // copied text.
            IEnumerable<object> items = !all && _viewListLog.SelectedItems != null && _viewListLog.SelectedItems.Count > 0
                ? _viewListLog.SelectedItems.Cast<object>()
                : _viewListLog.Items.Cast<object>();
            StringBuilder sb = new StringBuilder();
            foreach (object o in items) sb.AppendLine(Convert.ToString(o));
            // Without a clipboard nothing happens, and an exception from setting the text is
            // swallowed, so copying never breaks the window.
            if (Clipboard != null)
            {
                try { await Clipboard.SetTextAsync(sb.ToString()); } catch { /* no clipboard available */ }
            }
        }

        /// <summary>Maps a log line to a theme colour resource (errors red, warnings orange, others dim).</summary>
        private string SeverityKey(string line)
        {
            // The match is a case-insensitive substring test, and ERROR/EXCEPTION are checked
            // before WARN. For example, "WARNING!   "TaskError", see error log." contains "error"
            // and therefore gets the error colour, not the warning colour.
            if (line == null) return "Evnoro.TextDim";
            if (line.IndexOf("EXCEPTION", StringComparison.OrdinalIgnoreCase) >= 0 || line.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) >= 0)
                return "Evnoro.LogErr";
            if (line.IndexOf("WARN", StringComparison.OrdinalIgnoreCase) >= 0)
                return "Evnoro.LogWarn";
            return "Evnoro.TextDim";
        }

        private Control BuildErrorsView()
        {
            // Read-only but selectable text; wrapping is off and the outer `ScrollViewer` provides
            // horizontal scrolling for long lines such as indented JSON.
            _tboxErr = new TextBox { IsReadOnly = true, AcceptsReturn = true, BorderThickness = new Thickness(0), Background = Brushes.Transparent, TextWrapping = TextWrapping.NoWrap, FontFamily = new FontFamily("Consolas,monospace"), FontSize = 12 };
            GuiTheme.BindBrush(this, _tboxErr, Avalonia.Controls.Primitives.TemplatedControl.ForegroundProperty, "Evnoro.LogErr");
            return new ScrollViewer { Content = _tboxErr, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
        }

        private Control BuildDebugView()
        {
            _bPrev = new Button { Content = "prev", IsEnabled = false };
            _bPrev.Click += (_, _) => ShiftDebugPic(-1);
            _bNext = new Button { Content = "next", IsEnabled = false, Margin = new Thickness(10, 0, 0, 0) };
            _bNext.Click += (_, _) => ShiftDebugPic(1);
            _tbDebugCanvas = new TextBlock { Margin = new Thickness(20, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center };
            GuiTheme.BindBrush(this, _tbDebugCanvas, TextBlock.ForegroundProperty, "Evnoro.Muted");

            var controls = new StackPanel { Orientation = Orientation.Horizontal };
            controls.Children.Add(_bPrev);
            controls.Children.Add(_bNext);
            controls.Children.Add(_tbDebugCanvas);

            // Starts at 8×8 only as a placeholder; each shown picture resizes it. The `Viewbox`
            // with uniform stretch then scales the picture to fit whatever space the tab has.
            _debugCanvas = new Canvas { Width = 8, Height = 8 };
            var panel = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };
            Grid.SetRow(controls, 0);
            panel.Children.Add(controls);
            var vb = new Viewbox { Stretch = Stretch.Uniform, Child = _debugCanvas };
            Grid.SetRow(vb, 1);
            panel.Children.Add(vb);
            return panel;
        }

        // ===================================================================
        // BACKGROUND PROCESS
        // ===================================================================

        /// <summary>
        /// Reads the queue from calculation process non stop until window is closed.
        /// </summary>
        private void ReadQueue()
        {
            // The outer loop ends only on cancellation, by the master token or by closing the
            // window. The inner loop sleeps on `itemAdded` while nothing is queued and rechecks
            // cancellation after each wake-up.
            while (!_ctLocalSource.IsCancellationRequested)
            {
                while (_toUi.IsEmpty && !_ctLocalSource.IsCancellationRequested)
                    _toUi.itemAdded.WaitOne();
                // An item dequeued after cancellation is dropped instead of processed. A failed
                // `TryDequeue` just loops back to waiting.
                if (_toUi.TryDequeue(out NewCommunication.Action action) && !_ctLocalSource.IsCancellationRequested)
                    ProcessAction(action);
            }
            // Reached on master cancellation too, so the window closes when the calculation side
            // cancels.
            Post(() => Close()); // UI-triggered cancel closes itself
        }

        /// <summary>Marshals an action onto the Avalonia UI thread.</summary>
        private static void Post(Action a) => Dispatcher.UIThread.Post(a, DispatcherPriority.Background);

        /// <summary>
        /// Shows sent information.
        /// </summary>
        private void ProcessAction(NewCommunication.Action action)
        {
            switch (action)
            {
                case NewCommunication.AddTasksToList m:
                    Post(() => AddTasksToList(m.tasks));
                    break;
                case NewCommunication.AddTaskToList m:
                    Post(() => AddTaskToList(m.task));
                    break;
                case NewCommunication.AddTextToLogErr m:
                    Post(() => AddTextToErrTB(m.text));
                    break;
                case NewCommunication.AddDrawToDebug m:
                    Post(() => AddDrawToDbgCanvas(m.text, m.shapes, m.max));
                    break;
                case NewCommunication.AddTextToLog m:
                    Post(() => AddTextToLogTB(m.text));
                    break;
                case NewCommunication.EditTaskStatus m:
                    Post(() => EditTaskStatusInListByGuid(m.task.guid, m.status));
                    break;
                case NewCommunication.EditTaskStatusGuid m:
                    Post(() => EditTaskStatusInListByGuid(m.guid, m.status));
                    break;
                // Messages are not posted as a whole; `ProcessMessage` decides per message type
                // what to post.
                case NewCommunication.Message m:
                    ProcessMessage(m);
                    break;
                case NewCommunication.Quit m:
                    // Only ABORTED and ERROR produce output; any other quit result passes
                    // silently.
                    switch (m.result)
                    {
                        case NewCommunication.Quit.e_result.ABORTED:
                            Post(() => AddTextToLogTB("QUIT ABORTED!"));
                            break;
                        case NewCommunication.Quit.e_result.ERROR:
                            // The error id part appears only when one was sent, e.g. "QUIT!
                            // ERROR = 12" followed by the info text on the next line.
                            Post(() => AddTextToErrTB("QUIT!   ERROR " + (m.error_id.HasValue ? "= " + m.error_id.Value : "") + Environment.NewLine + m.info));
                            Post(() => AddTextToLogTB("QUIT WARNING!   Some problem, see error log."));
                            break;
                    }
                    break;
                // Unknown action types get a short warning in the log and their type name in the
                // error panel.
                default:
                    Post(() => AddTextToLogTB("WARNING!   Some problem with internal comunication, see error log."));
                    Post(() => AddTextToErrTB("WARNING!   Some problem with internal comunication. -> Unknown action :\"" + action.GetType() + "\""));
                    break;
            }
        }

        private void ProcessMessage(NewCommunication.Message message)
        {
            // The first group of message types is accepted and ignored here; only the types below
            // change the display.
            switch (message.message)
            {
                case GlobalProgress:
                case Quiting:
                case TaskStart:
                case TaskOperation:
                case TaskEnd:
                case SolverLightButton:
                // A worker's end report, passed on by the hub like any solver message.
                case SolverTaskEnd:
                    break;

                case NonlinearCalcProgress m:
                    Post(() => OnNonlinearProgress(m));
                    break;
                case SoilinProgress m:
                    Post(() => OnSoilinProgress(m));
                    break;
                case SafetyFactorInfo m:
                    // Shown with two decimals, e.g. 1.4237 becomes "1.42".
                    Post(() => _kpiSafety.Text = m.safety_factor.ToString("F2"));
                    break;
                case TaskProgress m:
                    Post(() => EditTaskProgressInListByGuid(m.guid, m.progress));
                    break;
                case TaskError m:
                    Post(() => AddTextToLogTB("WARNING!   \"TaskError\", see error log." + Environment.NewLine));
                    // The whole message is serialized as indented JSON and wrapped with a
                    // "task_analysis_failure" tag before being added to the error panel.
                    Post(() => AddTextToErrTB("WARNING!   \"TaskError\":" + Environment.NewLine + Communication.Wrap("task_analysis_failure", JsonConvert.SerializeObject(m, Formatting.Indented))));
                    break;
                case Wrong m:
                    Post(() => AddTextToLogTB("WARNING!   \"Wrong\", see error log." + Environment.NewLine));
                    Post(() => AddTextToErrTB("WARNING!   \"Wrong\":" + Environment.NewLine + Communication.Wrap("error_during_message_receiving", JsonConvert.SerializeObject(m, Formatting.Indented))));
                    break;
                default:
                    Post(() => AddTextToLogTB("WARNING!   Some problem with internal comunication, see error log."));
                    Post(() => AddTextToErrTB("WARNING!   ProcessMessage in UI problem."));
                    // Unlike the other cases, this also writes to the console, outside the UI
                    // queue.
                    Console.WriteLine("ProcessMessage in UI problem.");
                    break;
            }
        }

        // ===================================================================
        // TASKS + KPI + GRAPH
        // ===================================================================

        private void OnNonlinearProgress(NonlinearCalcProgress m)
        {
            // KPI strip
            _kpiIncrement.Text = m.increment.ToString();
            _kpiIteration.Text = m.iteration.ToString();
            double fp = m.force_percentage;
            // Force text is rounded to whole percent, e.g. 92.6 shows "93 %". The bar gets the
            // same value clamped to 0–100, so 104 fills it fully and -2 leaves it empty.
            _kpiForce.Text = fp.ToString("F0") + " %";
            _kpiForceBar.Value = Math.Max(0, Math.Min(100, fp));

            // per-task graph data (displacement u & rotation fi)
            if (!_taskGraphs.TryGetValue(m.guid, out TaskGraph tg))
            {
                tg = new TaskGraph();
                _taskGraphs[m.guid] = tg;
            }
            if (m.deformation != null)
            {
                double value = m.deformation.deformation;
                // A deformation type starting with "fi" (after leading spaces, in any case) goes
                // to the rotation series; every other type, including null or empty, goes to
                // displacement.
                bool isRot = !string.IsNullOrEmpty(m.deformation.type) && m.deformation.type.TrimStart().StartsWith("fi", StringComparison.OrdinalIgnoreCase);
                float av = (float)Math.Abs(value);
                GraphSeries s = isRot ? tg.Rot : tg.Disp;
                // X is the point's index within its own series, so u and fi are numbered
                // separately. `Count` below takes the longer series, which sets the x range in
                // `RenderGraph`.
                s.Points.Add(new GraphPoint { X = s.Points.Count, Y = (float)value });
                // Maxima track absolute values: a displacement of -3.2 raises `MaxU` to 3.2 while
                // the plotted point stays at -3.2.
                if (isRot) { if (av > tg.MaxFi) tg.MaxFi = av; }
                else       { if (av > tg.MaxU)  tg.MaxU  = av; }
                // Overwritten by every message with deformation data, so the subtitle names the
                // node and type of the latest one.
                tg.Node = "node " + m.deformation.node + ", " + m.deformation.type;
                tg.Count = Math.Max(tg.Disp.Points.Count, tg.Rot.Points.Count);
            }

            // auto-select the active task in the left list once
            if (!_selectedGuid.HasValue)
                SelectTaskGuid(m.guid);

            _graphDirty = true;
        }

        private void OnSoilinProgress(SoilinProgress m)
        {
            // Soil progress only updates the iteration KPI; it adds no graph data.
            _kpiIteration.Text = m.iteration.ToString();
        }

        /// <summary>
        /// The guid is kept even when it has no row. The list selection changes only if the row
        /// exists and differs, and that change fires `SelectionChanged`, which stores the same guid
        /// again.
        /// </summary>
        private void SelectTaskGuid(Guid g)
        {
            _selectedGuid = g;
            int idx = _rowGuids.IndexOf(g);
            if (idx >= 0 && _listView != null && _listView.SelectedIndex != idx)
                _listView.SelectedIndex = idx;
            _graphDirty = true;
        }

        /// <summary>
        /// A known guid gets its row replaced in place by a fresh waiting row, which resets
        /// progress and glyph while keeping its position. A new guid is appended to `_tasksList`,
        /// `_tasksListIds` and `_rowGuids` together, which keeps the three indexes aligned.
        /// </summary>
        private void AddTaskToList(VelkaData.Task task)
        {
            lock (_zamekTasks)
            {
                if (_tasksListIds.TryGetValue(task.guid, out int id))
                {
                    if (id >= 0)
                        _tasksList[id] = TaskRow.Waiting(task);
                }
                else
                {
                    _tasksList.Add(TaskRow.Waiting(task));
                    _tasksListIds.Add(task.guid, _tasksList.Count - 1);
                    _rowGuids.Add(task.guid);
                }
            }
            UpdateTasksSummary();
        }

        /// <summary>
        /// Each task goes through `AddTaskToList`, so the summary is recomputed once per task.
        /// </summary>
        private void AddTasksToList(Tasks tasks)
        {
            int count = tasks.task.Count;
            for (int i = 0; i < count; i++)
                AddTaskToList(tasks.task[i]);
        }

        /// <summary>
        /// Unknown guids are ignored. The value is floored, so 47.9 shows as 47. Clearing the
        /// indeterminate flag also means that `UpdateTasksSummary` no longer counts this row as
        /// running until a Started or Calculation status sets the flag again.
        /// </summary>
        private void EditTaskProgressInListByGuid(Guid guid, double value)
        {
            if (_tasksListIds.TryGetValue(guid, out int id) && id >= 0)
            {
                _tasksList[id].ProgressIsIndeterminate = false;
                _tasksList[id].ProgressValue = Convert.ToInt32(Math.Floor(value));
            }
        }

        /// <summary>
        /// Refreshes the glyph/text/progress of a task card from its public status. Safe to
        /// call on every state change (running → done → error), not just once per task.
        /// </summary>
        private void EditTaskStatusInListByGuid(Guid guid, e_task_public_status status)
        {
            if (!_tasksListIds.TryGetValue(guid, out int id) || id < 0)
                return;
            TaskRow row = _tasksList[id];
            switch (status)
            {
                case e_task_public_status.Waiting:
                    row.ProgressText = " waiting";
                    break;
                // Zero width together with a cleared indeterminate flag hides the bar, so only the
                // red cross and the text remain.
                case e_task_public_status.Error:
                    row.Glyph = "✖";
                    row.GlyphBrush = Brushes.Firebrick;
                    row.ProgressText = " error";
                    row.ProgressIsIndeterminate = false;
                    row.ProgressWidth = 0;
                    break;
                case e_task_public_status.Started:
                case e_task_public_status.Calculation:
                    row.ProgressText = string.Empty;
                    // A non-zero width plus the indeterminate flag makes the bar visible and
                    // animated; a later `TaskProgress` switches it to a determinate value.
                    row.ProgressWidth = 70;
                    row.ProgressIsIndeterminate = true;
                    // keep whatever glyph the task last showed — running/internal_solver
                    // are not success, so we don't touch it; done/waiting below set their own
                    break;
                // This ✔ glyph is what `UpdateTasksSummary` counts as done, so the summary, KPI
                // and taskbar percentage all advance on this status.
                case e_task_public_status.Done:
                    row.ProgressText = " done";
                    row.ProgressIsIndeterminate = false;
                    row.ProgressWidth = 0;
                    row.Glyph = "✔";
                    row.GlyphBrush = Brushes.Green;
                    break;
                default:
                    throw new Exception("Unknown status.");
            }
            UpdateTasksSummary();
        }

        // ===================================================================
        // LOG / ERRORS / DEBUG PANELS
        // ===================================================================

        private void AddTextToLogTB(string str)
        {
            lock (_zamekLog)
            {
                // timestamp prefix (HH:mm:ss.ff)
                _logList.Add(DateTime.Now.ToString("HH:mm:ss.ff") + "\t" + str.TrimEnd(Environment.NewLine.ToCharArray()));
                // Scrolls to the newly added last entry, which gives the auto-scroll mentioned in
                // the strip's hint.
                _viewListLog?.ScrollIntoView(_logList.Count - 1);
            }
        }

        private void AddTextToErrTB(string str)
        {
            lock (_zamekErr)
                _tboxErr.Text += str;
        }

        /// <summary>
        /// Ctrl+C copies only the selected lines, one per line. The key is marked handled even when
        /// nothing is selected or the clipboard is missing, and clipboard errors are ignored.
        /// </summary>
        private async void ViewListLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C && e.KeyModifiers.HasFlag(KeyModifiers.Control))
            {
                StringBuilder sb = new StringBuilder();
                foreach (object o in _viewListLog.SelectedItems.Cast<object>())
                    sb.AppendLine(Convert.ToString(o));
                if (sb.Length > 0 && Clipboard != null)
                    try { await Clipboard.SetTextAsync(sb.ToString()); } catch { /* no clipboard available */ }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Converts the solver's debug shapes into Avalonia controls once, when they arrive;
        /// showing the picture later reuses these same control instances. Shape types other than
        /// ellipse and line are skipped.
        /// </summary>
        private void AddDrawToDbgCanvas(string str, List<SolverMc.DebugShape> shapes, double max)
        {
            lock (_zamekCanvas)
            {
                var controlShapes = new List<Control>(shapes.Count);
                foreach (DebugShape s in shapes)
                {
                    var brush = new SolidColorBrush(Color.FromRgb(s.R, s.G, s.B));
                    switch (s)
                    {
                        case DebugEllipse e:
                            var el = new Ellipse { Width = e.Width, Height = e.Height, Fill = brush };
                            // Debug ellipses are given by their centre, while the canvas positions
                            // by top-left corner. For example, centre (10, 20) with size 4×6 gives
                            // left 8 and top 17.
                            Canvas.SetLeft(el, e.CenterX - (e.Width / 2));
                            Canvas.SetTop(el, e.CenterY - (e.Height / 2));
                            controlShapes.Add(el);
                            break;
                        case DebugLine l:
                            // Only lines take the shape's opacity; ellipses are always drawn fully
                            // opaque.
                            brush.Opacity = l.Opacity;
                            controlShapes.Add(new Avalonia.Controls.Shapes.Line
                            {
                                StartPoint = new Point(l.X1, l.Y1),
                                EndPoint = new Point(l.X2, l.Y2),
                                StrokeThickness = l.Thickness,
                                Stroke = brush,
                            });
                            break;
                    }
                }
                _canvass.Add(new Pic(str, controlShapes, max));
                // Only the first picture is shown automatically; later ones are stored and reached
                // through prev/next, whose state is refreshed here.
                if (!_canvassIndex.HasValue)
                    ShowDebugPic(_canvass.Count - 1);
                SetDebugTabVisibility();
            }
        }

        private void ShiftDebugPic(int delta)
        {
            lock (_zamekCanvas)
            {
                // The move is ignored when it would leave the list: at index 0, "prev" does
                // nothing, and past the last picture "next" does nothing.
                if (_canvass.Count > 1 && _canvassIndex.HasValue)
                {
                    int tmpIndex = _canvassIndex.Value + delta;
                    if (tmpIndex >= 0 && tmpIndex < _canvass.Count)
                        ShowDebugPic(tmpIndex);
                }
                SetDebugTabVisibility();
            }
        }

        private void ShowDebugPic(int ix)
        {
            // The canvas is cleared first so the previous picture's shapes are removed before the
            // stored controls of this picture are added.
            _debugCanvas.Children.Clear();
            foreach (Control s in _canvass[ix].Shapes)
                _debugCanvas.Children.Add(s);
            _canvassIndex = ix;
            _tbDebugCanvas.Text = _canvass[ix].Text;
            // The canvas is resized and shifted after the shapes are in place.
            SetDebugPicRef();
        }

        private void SetDebugTabVisibility()
        {
            // For example, with 3 pictures and index 0 only "next" is enabled; with a single
            // picture both stay disabled.
            if (_canvass.Count > 1 && _canvassIndex.HasValue)
            {
                _bPrev.IsEnabled = _canvassIndex.Value > 0;
                _bNext.IsEnabled = _canvassIndex.Value < _canvass.Count - 1;
            }
            else
            {
                _bPrev.IsEnabled = false;
                _bNext.IsEnabled = false;
            }
        }

        private void SetDebugPicRef()
        {
            if (_canvass.Count > 0 && _canvassIndex.HasValue)
            {
                Pic pic = _canvass[_canvassIndex.Value];
                // The negative minimum x/y moves the leftmost and topmost shape to the canvas
                // edge, and 10% of `MaxDim` adds a border. For example, a minimum left of -5 with
                // `MaxDim` 100 gives a left margin of 5 + 10 = 15 and a canvas of 120×120.
                _debugCanvas.Margin = new Thickness(
                    -pic.Shapes.Min(x => GetLeftOrXMin(x)) + pic.MaxDim * 0.1,
                    -pic.Shapes.Min(x => GetTopOrYMin(x)) + pic.MaxDim * 0.1,
                    0, 0);
                _debugCanvas.Width = pic.MaxDim * 1.2;
                _debugCanvas.Height = pic.MaxDim * 1.2;
            }
        }

        /// <summary>
        /// Any other control type returns `double.MaxValue`, so it never becomes the minimum; lines
        /// use the smaller of their two end coordinates.
        /// </summary>
        private static double GetLeftOrXMin(Control s) => s switch
        {
            Ellipse e => Canvas.GetLeft(e),
            Avalonia.Controls.Shapes.Line d => Math.Min(d.StartPoint.X, d.EndPoint.X),
            _ => double.MaxValue,
        };

        private static double GetTopOrYMin(Control s) => s switch
        {
            Ellipse e => Canvas.GetTop(e),
            Avalonia.Controls.Shapes.Line d => Math.Min(d.StartPoint.Y, d.EndPoint.Y),
            _ => double.MaxValue,
        };

        // ===================================================================
        // PREVIEW / DEMO (for showing the window before a real calculation runs)
        // ===================================================================

        /// <summary>
        /// Fills the tasks list, KPI strip and graph with sample values so the window can be
        /// reviewed standalone.
        /// </summary>
        internal void SeedPreview()
        {
            // Rows are added straight into the three structures with index i, which keeps
            // `_tasksListIds`, `_rowGuids` and `_tasksList` aligned the same way `AddTaskToList`
            // does.
            string[] names = { "NLIN LC1", "NLIN LC2", "NLIN LC3", "STAB LC4", "SOILIN LC5", "NLIN LC6" };
            Guid[] guids = new Guid[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                var row = new TaskRow { Number = i + 1, Name = names[i], ProgressText = " waiting" };
                guids[i] = Guid.NewGuid();
                _tasksList.Add(row);                       // bypass AddTaskToList (needs real Task objects)
                _tasksListIds[guids[i]] = i;
                _rowGuids.Add(guids[i]);
            }
            // Two Done rows and one running row give the summary "1 running, 2 done". The lines
            // that follow then turn the third row's bar from indeterminate into a fixed 82 %.
            EditTaskStatusInListByGuid(guids[0], e_task_public_status.Done);
            EditTaskStatusInListByGuid(guids[1], e_task_public_status.Done);
            EditTaskStatusInListByGuid(guids[2], e_task_public_status.Calculation);
            _tasksList[2].ProgressIsIndeterminate = false;
            _tasksList[2].ProgressWidth = 70;
            _tasksList[2].ProgressValue = 82;

            // task 3: a nonlinear u / fi curve
            TaskGraph tg = new TaskGraph { Node = "node 118, uz / fiz" };
            // 41 points, j = 0 to 40. u rises as 12.44·(1 − e^(−2.4·f)), reaching about 11.31 at f
            // = 1, while fi grows linearly to 0.0071; `Count` ends at 41, so the x range becomes
            // 40.
            int n = 40;
            for (int j = 0; j <= n; j++)
            {
                double f = j / (double)n;
                float u = (float)(12.44 * (1 - Math.Exp(-2.4 * f)));
                float r = (float)(0.0071 * f);
                tg.Disp.Points.Add(new GraphPoint { X = j, Y = u });
                tg.Rot.Points.Add(new GraphPoint { X = j, Y = r });
                if (u > tg.MaxU) tg.MaxU = u;
                if (r > tg.MaxFi) tg.MaxFi = r;
                tg.Count = j + 1;
            }
            _taskGraphs[guids[2]] = tg;

            // The KPI texts are set directly, since no progress messages drive them in the
            // preview.
            _kpiTask.Text = "3 / 6";
            _kpiIncrement.Text = "24";
            _kpiIteration.Text = "3";
            _kpiForce.Text = "93 %";
            _kpiForceBar.Value = 93;
            _kpiSafety.Text = "1.42";
            // Resetting stops the stopwatch, so `OnTick` leaves the fixed "00:04:12" alone.
            _sw.Reset();
            _kpiElapsed.Text = "00:04:12";
            UpdateStatus(true);

            AddTextToLogTB("Task 3 NLIN, increment 24, iter 3, force 93%, u=12.44 mm, fi=0.0071 rad");
            AddTextToLogTB("Task 1 NLIN done, safety factor 1.42, converged");
            // Contains "WARN" but no "ERROR", so `SeverityKey` colours it as a warning.
            AddTextToLogTB("WARNING! Task 3 convergence slow — 3 iterations at increment 24");
            // The preview task is selected and rendered at once instead of waiting for the next
            // timer tick.
            SelectTaskGuid(guids[2]);
            RenderGraph();
        }

        /// <summary>
        /// Graph data of one task: the displacement and rotation series, the longer series' point
        /// count, and the largest absolute value seen in each. Both maxima start at 0.
        /// </summary>
        private sealed class TaskGraph
        {
            public readonly GraphSeries Disp = new GraphSeries { Name = "u", IsDisplacement = true, ColorArgb = unchecked((int)0xFF2DD4BF) };
            public readonly GraphSeries Rot = new GraphSeries { Name = "fi", IsDisplacement = false, ColorArgb = unchecked((int)0xFFFF7F0E) };
            public int Count;
            public float MaxU;
            public float MaxFi;
            public string Node = "";
        }

        // Display support
        /// <summary>
        /// Number, Name, ProgressWidth, ProgressText, ProgressValue, ProgressIsIndeterminate, Glyph.
        /// </summary>
        public sealed class TaskRow : INotifyPropertyChanged
        {
            private int _number;
            private string _name;
            private bool _progressIsIndeterminate;
            private double _progressWidth;
            private string _progressText;
            private int _progressValue;

            public event PropertyChangedEventHandler? PropertyChanged;

            /// <summary>
            /// Builds a fresh row for a newly listed or re-sent task: zero width with the
            /// indeterminate flag off hides the bar, and the glyph starts empty. Number and name
            /// come from the task.
            /// </summary>
            public static TaskRow Waiting(VelkaData.Task task) => new TaskRow
            {
                Number = task.id,
                Name = task.GetTypeAndId(),
                ProgressWidth = 0,
                ProgressText = "waiting",
            };

            public int Number
            {
                get => _number;
                set { _number = value; NotifyPropertyChanged(nameof(Number)); }
            }

            public string Name
            {
                get => _name;
                set { _name = value; NotifyPropertyChanged(nameof(Name)); }
            }

            public bool ProgressIsIndeterminate
            {
                get => _progressIsIndeterminate;
                // `ProgressVisible` is computed from this flag and from the width, so both setters
                // also announce it; otherwise the bar's visibility binding would not refresh.
                set { _progressIsIndeterminate = value; NotifyPropertyChanged(nameof(ProgressIsIndeterminate)); NotifyPropertyChanged(nameof(ProgressVisible)); }
            }

            public double ProgressWidth
            {
                get => _progressWidth;
                set { _progressWidth = value; NotifyPropertyChanged(nameof(ProgressWidth)); NotifyPropertyChanged(nameof(ProgressVisible)); }
            }
            
            /// <summary>
            /// The bar is visible while the width is positive or the row is indeterminate, e.g.
            /// hidden after Done or Error set the width to 0.
            /// </summary>
            public bool ProgressVisible => _progressWidth > 0 || _progressIsIndeterminate;
            public string Glyph { get => _glyph; set { _glyph = value; NotifyPropertyChanged(nameof(Glyph)); } }
            private string _glyph = "";
            public IBrush GlyphBrush { get => _glyphBrush; set { _glyphBrush = value; NotifyPropertyChanged(nameof(GlyphBrush)); } }
            private IBrush _glyphBrush = Brushes.Black;

            public string ProgressText
            {
                get => _progressText;
                set { _progressText = value; NotifyPropertyChanged(nameof(ProgressText)); }
            }

            public int ProgressValue
            {
                get => _progressValue;
                set { _progressValue = value; NotifyPropertyChanged(nameof(ProgressValue)); }
            }

            /// <summary>
            /// All setters pass the property name explicitly; the caller-name default only applies
            /// to a call made without one.
            /// </summary>
            private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
                => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
