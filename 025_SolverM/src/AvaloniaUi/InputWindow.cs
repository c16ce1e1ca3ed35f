/*
 * Builds a launch window that collects an input file path, a working folder, a program folder, a
 * task-parallelism choice and a caller choice, and hands them back through public properties once
 * the window closes. The constructor seeds these from persisted GuiSettings, lets command-line
 * flags override the three paths, builds the control tree and then paints the initial segmented
 * selections and status line. ShowAndWaitAsync shows the window and returns a task that the Closed
 * handler completes with Result, which stays Close unless Start_Click sets Calculate first.
 * Start_Click writes the choices back into the settings, derives the TasksParallelismLevel and
 * SetSystem strings and records the input path in the recent list. The Load and Save settings
 * buttons exchange only the three paths with a user-chosen JSON file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using Avalonia.Styling;
using Newtonsoft.Json;

namespace SolverM.AvaloniaUi
{
    /// <summary>
    /// Launcher for the SolverM GUI. Exposes Result, InputPath, WorkingFolder, ProgramFolder,
    /// TasksParallelismLevel and SetSystem, with segmented controls for parallelization and file type,
    /// a styled dark "START" button, a day/night toggle, and a recent-files list.
    /// </summary>
    internal sealed class InputWindow : Window
    {
        /// <summary>
        /// Stays WResult.Close unless Start_Click completes, so closing through the title bar
        /// reports Close to whoever awaits ShowAndWaitAsync.
        /// </summary>
        public WResult Result { get; private set; } = WResult.Close;
        public string InputPath { get; private set; } = "";
        public string WorkingFolder { get; private set; } = "";
        public string ProgramFolder { get; private set; } = "";
        /// <summary>
        /// Both defaults are only the bare prefixes, and Start_Click overwrites both. For the
        /// default choice TasksParallelismLevel becomes an empty string, not "tasks:".
        /// </summary>
        public string TasksParallelismLevel { get; private set; } = "tasks:";
        public string SetSystem { get; private set; } = "set_system:";

        private readonly GuiSettings _settings;
        /// <summary>
        /// RunContinuationsAsynchronously makes code awaiting the task resume separately, not
        /// inline inside TrySetResult while the Closed handler is still running.
        /// </summary>
        private readonly TaskCompletionSource<WResult> _tcs =
            new TaskCompletionSource<WResult>(TaskCreationOptions.RunContinuationsAsynchronously);

        /// <summary>
        /// The three path boxes are created in the constructor before BuildContent, because
        /// BuildPathsPanel places these existing instances into its grid rather than creating new
        /// ones.
        /// </summary>
        private TextBox _tbPath;
        private TextBox _tbWorkingFolder;
        private TextBox _tbProgramFolder;
        private ComboBox _cbRecent;
        private TextBlock _statusText;
        private Button _btnTheme;

        /// <summary>
        /// Index 0 maps to "solver default" in the status line and to an empty
        /// TasksParallelismLevel in Start_Click.
        /// </summary>
        private int _parIx;          // 0 default | 1 sequential | 2 parallel
        /// <summary>
        /// Start_Click turns this into SetSystem: 1 gives "set_system:sen", 2 gives
        /// "set_system:rfem", anything else gives "set_system:default".
        /// </summary>
        private int _callerIx;       // 0 default  | 1 sen      | 2 rfem
        /// <summary>
        /// Both arrays are filled through MakeSegmented's out parameter during BuildContent and
        /// stay null until then, which is why UpdateSegmented checks for null.
        /// </summary>
        private Button[] _parBtns;
        private Button[] _callerBtns;

        public InputWindow(IReadOnlyList<string> args)
        {
            Title = "SolverM Launch";
            Width = 1000;
            Height = 700;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // Settings are loaded and the theme resources are applied before any control is built,
            // so the brush bindings made during construction can use those resources.
            _settings = AvaloniaUi.GuiSettings.Load();
            GuiTheme.LoadVariant(_settings);
            GuiTheme.ApplyResources(Resources);
            GuiTheme.BindBrush(this, this, Window.BackgroundProperty, "Evnoro.WindowBg");

            // Clamps stored values so they always index an existing button: a stored 5 becomes 2
            // and a stored -1 becomes 0.
            _parIx = Clamp(_settings.TasksExecution, 0, 2);
            _callerIx = Clamp(_settings.InputFilesExecution, 0, 2);

            // Stored settings come first. A flag that yields a non-blank value then replaces the
            // matching stored path, while a missing or whitespace-only value keeps the stored one.
            string path = _settings.XmlPath ?? "";
            string work = _settings.WorkingFolder ?? "";
            string prog = _settings.ProgramFolder ?? "";
            if (args != null && args.Count > 0)
            {
                List<string> a = args.ToList();
                var fromCmd = Manager.GetInputFromArgs("-input_file", a);
                if (!string.IsNullOrWhiteSpace(fromCmd)) path = fromCmd;
                fromCmd = Manager.GetInputFromArgs("-working_folder", a);
                if (!string.IsNullOrWhiteSpace(fromCmd)) work = fromCmd;
                fromCmd = Manager.GetInputFromArgs("-program_folder", a);
                if (!string.IsNullOrWhiteSpace(fromCmd)) prog = fromCmd;
            }

            // The second argument picks the picker type: true opens a file picker for the input
            // path, false opens folder pickers for the two folders.
            _tbPath = MakePathBox(path, true);
            _tbWorkingFolder = MakePathBox(work, false);
            _tbProgramFolder = MakePathBox(prog, false);

            // Order matters here. BuildContent creates _btnTheme, _parBtns, _callerBtns and
            // _statusText, and the four update calls after it read those fields.
            Content = BuildContent();
            UpdateThemeButton();
            UpdateSegmented(_parBtns, _parIx);
            UpdateSegmented(_callerBtns, _callerIx);
            UpdateStatus();

            // Keeps the button glyph in step with the actual theme whatever changed it, not only
            // the toggle in this window.
            ActualThemeVariantChanged += (s, e) => UpdateThemeButton();
            // Every way of closing the window completes the waiting task with the current Result.
            // TrySetResult returns false instead of throwing if the task is already complete.
            Closed += (s, e) => _tcs.TrySetResult(Result);
        }

        /// <summary>
        /// For example, Clamp(7, 0, 2) returns 2, Clamp(-3, 0, 2) returns 0 and Clamp(1, 0, 2)
        /// returns 1.
        /// </summary>
        private static int Clamp(int v, int lo, int hi) => v < lo ? lo : (v > hi ? hi : v);

        /// <summary>
        /// Returns immediately. The task finishes only when the window closes, carrying whatever
        /// Result holds at that moment.
        /// </summary>
        public Task<WResult> ShowAndWaitAsync()
        {
            Show();
            Activate();
            return _tcs.Task;
        }

        // ---------------- UI construction ----------------

        private Control BuildContent()
        {
            // Six rows: header, paths card, the two option cards, a star row 3 left empty to take
            // the spare height, the action bar and the status line. The empty row keeps the last
            // two rows pinned to the bottom.
            var root = new Grid { RowDefinitions = new RowDefinitions("Auto,Auto,Auto,*,Auto,Auto") };

            Control header = BuildHeader();
            Grid.SetRow(header, 0);
            root.Children.Add(header);

            Border pathsCard = GuiTheme.MakeCard(this, BuildPathsPanel());
            pathsCard.Margin = new Thickness(14, 12, 14, 0);
            Grid.SetRow(pathsCard, 1);
            root.Children.Add(pathsCard);

            // Two equal star columns with a fixed 10-pixel spacer column between them. The cards
            // go in columns 0 and 2.
            var mid = new Grid { Margin = new Thickness(14, 10, 14, 0), ColumnDefinitions = new ColumnDefinitions("*,10,*") };
            Border parCard = GuiTheme.MakeCard(this, BuildParallelPanel());
            Grid.SetColumn(parCard, 0);
            mid.Children.Add(parCard);
            Border typeCard = GuiTheme.MakeCard(this, BuildCallerPanel());
            Grid.SetColumn(typeCard, 2);
            mid.Children.Add(typeCard);
            Grid.SetRow(mid, 2);
            root.Children.Add(mid);

            Border actionCard = GuiTheme.MakeCard(this, BuildActionBar());
            actionCard.Margin = new Thickness(14, 10, 14, 4);
            Grid.SetRow(actionCard, 4);
            root.Children.Add(actionCard);

            // _statusText exists only from this point on, and UpdateStatus writes to it without a
            // null check, so UpdateStatus must not run before BuildContent.
            _statusText = new TextBlock { Margin = new Thickness(18, 0, 18, 8), FontSize = 11 };
            GuiTheme.BindBrush(this, _statusText, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(_statusText, 5);
            root.Children.Add(_statusText);

            return root;
        }

        private Control BuildHeader()
        {
            // The button's text is not set here. UpdateThemeButton fills it from the constructor
            // and on each theme change.
            _btnTheme = new Button
            {
                Height = 30,
                Padding = new Thickness(12, 0),
                FontSize = 12,
                CornerRadius = new CornerRadius(15),
                BorderThickness = new Thickness(1),
                VerticalContentAlignment = VerticalAlignment.Center
            };
            GuiTheme.BindBrush(this, _btnTheme, TemplatedControl.BackgroundProperty, "Evnoro.PillBg");
            GuiTheme.BindBrush(this, _btnTheme, TemplatedControl.BorderBrushProperty, "Evnoro.Border");
            GuiTheme.BindBrush(this, _btnTheme, TemplatedControl.ForegroundProperty, "Evnoro.TextDim");
            _btnTheme.Click += (s, e) => ToggleTheme();

            var title = new TextBlock { Text = "Launch — start a solution", FontSize = 12.5, VerticalAlignment = VerticalAlignment.Center };
            GuiTheme.BindBrush(this, title, TextBlock.ForegroundProperty, "Evnoro.Muted");

            // With LastChildFill false, the last child (the theme button) keeps its natural width
            // at the right edge instead of stretching over the remaining space.
            var dock = new DockPanel { LastChildFill = false };
            DockPanel.SetDock(title, Dock.Left);
            DockPanel.SetDock(_btnTheme, Dock.Right);
            dock.Children.Add(title);
            dock.Children.Add(_btnTheme);

            var border = new Border { Padding = new Thickness(18, 10), BorderThickness = new Thickness(0, 0, 0, 1), Child = dock };
            GuiTheme.BindBrush(this, border, Border.BackgroundProperty, "Evnoro.HeaderBg");
            GuiTheme.BindBrush(this, border, Border.BorderBrushProperty, "Evnoro.Border");
            return border;
        }

        private Control BuildPathsPanel()
        {
            // Column 0 holds the labels, the star column 1 holds the path boxes, and column 2
            // holds the recent and browse controls on the input-file row.
            var grid = new Grid
            {
                RowDefinitions = new RowDefinitions("Auto,Auto,Auto,Auto"),
                ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto")
            };

            var caption = GuiTheme.MakeCaption(this, "INPUT PATHS");
            Grid.SetRow(caption, 0);
            Grid.SetColumnSpan(caption, 3);
            grid.Children.Add(caption);

            // Row 1: input file + recent + browse
            AddPathLabel(grid, 1, "Input file");
            Grid.SetRow(_tbPath, 1);
            Grid.SetColumn(_tbPath, 1);
            _tbPath.Margin = new Thickness(0, 4, 8, 4);
            grid.Children.Add(_tbPath);

            // The recent list is a copy of InputMru.Load() taken once, when the panel is built.
            // Nothing in this window adds to the collection afterwards.
            _cbRecent = new ComboBox
            {
                PlaceholderText = "Recent",
                Width = 96,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 4, 6, 4)
            };
            GuiTheme.StyleField(this, _cbRecent);
            _cbRecent.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<string>(InputMru.Load());
            // Picking an entry copies it into the input path box, and the handler then clears the
            // selection.
            _cbRecent.SelectionChanged += Recent_SelectionChanged;
            // The returned task is discarded. BrowseAsync catches its own exceptions, so no
            // unobserved failure escapes from the click.
            Button btnBrowseIn = MakeButton("Browse", (s, e) => _ = BrowseAsync(_tbPath, true));
            var browseRow = new StackPanel { Orientation = Orientation.Horizontal };
            browseRow.Children.Add(_cbRecent);
            browseRow.Children.Add(btnBrowseIn);
            Grid.SetRow(browseRow, 1);
            Grid.SetColumn(browseRow, 2);
            grid.Children.Add(browseRow);

            // Row 2: work dir, Row 3: program dir
            AddPathLabel(grid, 2, "Work dir");
            Grid.SetRow(_tbWorkingFolder, 2);
            Grid.SetColumn(_tbWorkingFolder, 1);
            // The folder rows have no side controls, so their boxes span columns 1 and 2. A folder
            // is chosen by clicking the box itself.
            Grid.SetColumnSpan(_tbWorkingFolder, 2);
            _tbWorkingFolder.Margin = new Thickness(0, 4, 0, 4);
            grid.Children.Add(_tbWorkingFolder);

            AddPathLabel(grid, 3, "Program dir");
            Grid.SetRow(_tbProgramFolder, 3);
            Grid.SetColumn(_tbProgramFolder, 1);
            Grid.SetColumnSpan(_tbProgramFolder, 2);
            _tbProgramFolder.Margin = new Thickness(0, 4, 0, 4);
            grid.Children.Add(_tbProgramFolder);

            return grid;
        }

        private void AddPathLabel(Grid grid, int row, string text)
        {
            // The fixed width keeps the three labels a consistent size.
            var t = new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(0, 0, 12, 0), Width = 84 };
            GuiTheme.BindBrush(this, t, TextBlock.ForegroundProperty, "Evnoro.Muted");
            Grid.SetRow(t, row);
            Grid.SetColumn(t, 0);
            grid.Children.Add(t);
        }

        private Control BuildParallelPanel()
        {
            TextBlock caption = GuiTheme.MakeCaption(this, "PARALLELIZATION");
            var label = new TextBlock { Text = "Run tasks", FontSize = 12.5, Margin = new Thickness(0, 2, 0, 6) };
            GuiTheme.BindBrush(this, label, TextBlock.ForegroundProperty, "Evnoro.TextDim");

            // The callback only records the index and refreshes the status text. Moving the
            // highlight is done by MakeSegmented's own click handler.
            Control seg = MakeSegmented(new[] { "Default", "Sequential", "Parallel" }, _parIx, out _parBtns, ix =>
            {
                _parIx = ix;
                UpdateStatus();
            });

            // The preview text is fixed and does not change with the selection.
            var preview = new TextBlock { Text = "args:  (none)  |  tasks:sequential  |  tasks:parallel", FontSize = 11, Margin = new Thickness(0, 8, 0, 0) };
            GuiTheme.BindBrush(this, preview, TextBlock.ForegroundProperty, "Evnoro.Muted");

            var stack = new StackPanel();
            stack.Children.Add(caption);
            stack.Children.Add(label);
            stack.Children.Add(seg);
            stack.Children.Add(preview);
            return stack;
        }

        private Control BuildCallerPanel()
        {
            TextBlock caption = GuiTheme.MakeCaption(this, "FILE TYPE / CALLER");
            // The button labels are the raw indexes that _callerIx takes. The note above the
            // buttons is left empty.
            string[] opts = { "0", "1", "2" };
            Control seg = MakeSegmented(opts, _callerIx, out _callerBtns, ix =>
            {
                _callerIx = ix;
                UpdateStatus();
            });

            var note = new TextBlock { Text = "", FontSize = 12.5, Margin = new Thickness(0, 2, 0, 6) };
            var stack = new StackPanel();
            stack.Children.Add(caption);
            stack.Children.Add(note);
            stack.Children.Add(seg);
            return stack;
        }

        private Control BuildActionBar()
        {
            Button load = MakeButton("Load settings", LoadSettings_Click);
            Button save = MakeButton("Save settings", SaveSettings_Click);
            var left = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, VerticalAlignment = VerticalAlignment.Center };
            left.Children.Add(load);
            left.Children.Add(save);

            // triangle play icon
            var tri = new Avalonia.Controls.Shapes.Path
            {
                Data = Geometry.Parse("M 0,0 L 0,16 L 14,8 Z"),
                Fill = GuiTheme.Br("#0f141b"),
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 10, 0)
            };

            // IsDefault = true makes the Enter key click START, which runs Start_Click.
            Button btnStart = new Button
            {
                Width = 168,
                Height = 46,
                Background = GuiTheme.AccentGradient(),
                BorderThickness = new Thickness(0),
                CornerRadius = new CornerRadius(10),
                IsDefault = true,
                HorizontalContentAlignment = HorizontalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                Content = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Children =
                    {
                        tri,
                        new TextBlock
                        {
                            Text = "START",
                            FontWeight = FontWeight.ExtraBold,
                            FontSize = 16,
                            Foreground = GuiTheme.Br("#0f141b"),
                            VerticalAlignment = VerticalAlignment.Center
                        }
                    }
                }
            };
            btnStart.Click += Start_Click;

            var bar = new DockPanel { LastChildFill = false };
            DockPanel.SetDock(left, Dock.Left);
            DockPanel.SetDock(btnStart, Dock.Right);
            bar.Children.Add(left);
            bar.Children.Add(btnStart);
            return bar;
        }

        /// <summary>
        /// Lays the options out as equal star columns inside a bordered grid. It hands the created
        /// buttons back through store so the owner can later call UpdateSegmented on them.
        /// </summary>
        private Control MakeSegmented(string[] options, int selected, out Button[] store, Action<int> onSelect)
        {
            var grid = new Grid();
            var btns = new Button[options.Length];
            for (int i = 0; i < options.Length; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
                // Copies the loop index because a C# for-loop variable is shared by all
                // iterations. Capturing i directly would make every button of a three-option
                // control report 3.
                int ix = i;
                var b = new Button
                {
                    Content = options[i],
                    Height = 34,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    BorderThickness = new Thickness(0),
                    CornerRadius = new CornerRadius(6),
                    Background = Brushes.Transparent,
                    Margin = new Thickness(2),
                    FontSize = 12.5
                };
                // Runs the owner's callback first and then moves the highlight. Both receive the
                // captured index.
                b.Click += (s, e) =>
                {
                    onSelect(ix);
                    UpdateSegmented(btns, ix);
                };
                Grid.SetColumn(b, i);
                grid.Children.Add(b);
                btns[i] = b;
            }
            // The out parameter is assigned only after every button exists, so the caller never
            // receives a partly filled array.
            store = btns;

            var border = new Border { CornerRadius = new CornerRadius(8), BorderThickness = new Thickness(1), Padding = new Thickness(2), Child = grid };
            GuiTheme.BindBrush(this, border, Border.BackgroundProperty, "Evnoro.FieldBg");
            GuiTheme.BindBrush(this, border, Border.BorderBrushProperty, "Evnoro.FieldBorder");
            return border;
        }

        /// <summary>
        /// Highlights one button by index. For example, sel = 1 gives the middle button the active
        /// background, accent foreground and SemiBold, while buttons 0 and 2 turn transparent, dim
        /// and Normal. An index outside the array leaves every button unhighlighted.
        /// </summary>
        private void UpdateSegmented(Button[] btns, int sel)
        {
            if (btns == null) return;
            for (int i = 0; i < btns.Length; i++)
            {
                Button b = btns[i];
                if (i == sel)
                {
                    GuiTheme.BindBrush(this, b, TemplatedControl.BackgroundProperty, "Evnoro.PillActiveBg");
                    GuiTheme.BindBrush(this, b, TemplatedControl.ForegroundProperty, "Evnoro.Accent");
                    b.FontWeight = FontWeight.SemiBold;
                }
                else
                {
                    // Unselected buttons get a plain transparent brush rather than a themed
                    // resource, so they show the container's field background through them.
                    b.Background = Brushes.Transparent;
                    GuiTheme.BindBrush(this, b, TemplatedControl.ForegroundProperty, "Evnoro.TextDim");
                    b.FontWeight = FontWeight.Normal;
                }
            }
        }

        private Button MakeButton(string text, EventHandler<RoutedEventArgs> onClick)
        {
            var b = new Button
            {
                Content = text,
                Height = 34,
                Padding = new Thickness(14, 0),
                CornerRadius = new CornerRadius(8),
                BorderThickness = new Thickness(1),
                VerticalContentAlignment = VerticalAlignment.Center
            };
            GuiTheme.BindBrush(this, b, TemplatedControl.BackgroundProperty, "Evnoro.PillBg");
            GuiTheme.BindBrush(this, b, TemplatedControl.BorderBrushProperty, "Evnoro.Border");
            GuiTheme.BindBrush(this, b, TemplatedControl.ForegroundProperty, "Evnoro.TextDim");
            b.Click += onClick;
            return b;
        }

        // ---------------- behavior ----------------

        private void UpdateThemeButton()
        {
            // Guards against a call before BuildHeader has created the button. The glyph shown is
            // the one for the variant a click would switch to: a sun while dark, a moon while
            // light.
            if (_btnTheme != null)
                _btnTheme.Content = (ActualThemeVariant == ThemeVariant.Dark ? "☀" : "☾") + "  day/night";
        }

        private void ToggleTheme()
        {
            // Reads the variant actually in effect, requests the opposite one for the whole
            // application and persists its name, so the next launch starts in the chosen theme.
            bool dark = ActualThemeVariant == ThemeVariant.Dark;
            if (Application.Current != null)
                Application.Current.RequestedThemeVariant = dark ? ThemeVariant.Light : ThemeVariant.Dark;
            _settings.Theme = dark ? "Light" : "Dark";
            _settings.Save();
            UpdateThemeButton();
        }

        private void UpdateStatus()
        {
            // Maps 0 to "solver default", 1 to "sequential" and any other value to "parallel".
            string par = _parIx == 0 ? "solver default" : (_parIx == 1 ? "sequential" : "parallel");
            _statusText.Text = "Ready — run tasks: " + par + "  ·  all tasks will run";
        }

        private TextBox MakePathBox(string initial, bool isFile)
        {
            // The box is read-only, so its text changes only through the pickers, the recent list
            // or a loaded JSON file.
            var tb = new TextBox
            {
                Text = initial ?? "",
                Height = 32,
                IsReadOnly = true,
                FontFamily = new FontFamily("Consolas,monospace"),
                FontSize = 12,
                VerticalContentAlignment = VerticalAlignment.Center
            };
            GuiTheme.StyleField(this, tb);
            // Registered for the tunnel phase with handledEventsToo set to true, so the picker
            // opens even though the TextBox handles pointer presses itself.
            tb.AddHandler(InputElement.PointerPressedEvent, (s, e) =>
            {
                _ = BrowseAsync(tb, isFile);
            }, RoutingStrategies.Tunnel, true);
            return tb;
        }

        private async Task BrowseAsync(TextBox tb, bool isFile)
        {
            try
            {
                if (isFile)
                {
                    // Offers a single-file picker with an XML-family filter plus an "All files"
                    // fallback.
                    var options = new FilePickerOpenOptions
                    {
                        AllowMultiple = false,
                        FileTypeFilter = new[]
                        {
                            new FilePickerFileType("XML file (.XML;.RFemX;.SenX)") { Patterns = new[] { "*.XML*", "*.RFemX*", "*.SenX*" } },
                            new FilePickerFileType("All files") { Patterns = new[] { "*" } }
                        }
                    };
                    // The picker starts in the folder of the current path only when that folder
                    // exists. Otherwise the platform default location is used.
                    string dir = SafeGetDirectory(tb.Text);
                    if (dir != null)
                        options.SuggestedStartLocation = await StorageProvider.TryGetFolderFromPathAsync(dir);
                    var sel = await StorageProvider.OpenFilePickerAsync(options);
                    // A cancelled picker returns an empty list, which leaves the box unchanged.
                    if (sel.Count > 0)
                    {
                        // TryGetLocalPath can return null for items that have no local file path.
                        // Only a non-empty result replaces the text.
                        string local = sel[0].TryGetLocalPath();
                        if (!string.IsNullOrEmpty(local)) tb.Text = local;
                    }
                }
                else
                {
                    var options = new FolderPickerOpenOptions { AllowMultiple = false };
                    // The folder picker starts at the current folder only when the box is
                    // non-empty and names an existing directory.
                    if (!string.IsNullOrEmpty(tb.Text) && System.IO.Directory.Exists(tb.Text))
                        options.SuggestedStartLocation = await StorageProvider.TryGetFolderFromPathAsync(tb.Text);
                    var sel = await StorageProvider.OpenFolderPickerAsync(options);
                    if (sel.Count > 0)
                    {
                        string local = sel[0].TryGetLocalPath();
                        if (!string.IsNullOrEmpty(local)) tb.Text = local;
                    }
                }
            }
            catch { /* user cancelled or picker failed */ }
        }

        /// <summary>
        /// Returns the containing directory only if it exists. For example, "C:\data\model.xml"
        /// gives "C:\data" when that folder is present. Empty input, a path with no directory part
        /// or a missing folder gives null, and any exception thrown while parsing is also turned
        /// into null.
        /// </summary>
        private static string SafeGetDirectory(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path)) return null;
                string dir = System.IO.Path.GetDirectoryName(path);
                return dir != null && System.IO.Directory.Exists(dir) ? dir : null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Resetting SelectedIndex to -1 lets the same entry be picked again later. The reset
        /// raises SelectionChanged once more with no added items, which the Count check ignores.
        /// </summary>
        private void Recent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                string s = e.AddedItems[0] as string;
                if (!string.IsNullOrEmpty(s))
                {
                    _tbPath.Text = s;
                    _cbRecent.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Result must be set before Close, because the Closed handler reads it to complete the
        /// task that ShowAndWaitAsync returned.
        /// </summary>
        private void Start_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Null texts become empty strings, so the public path properties are never null.
                InputPath = _tbPath.Text ?? "";
                WorkingFolder = _tbWorkingFolder.Text ?? "";
                ProgramFolder = _tbProgramFolder.Text ?? "";

                _settings.XmlPath = InputPath;
                _settings.WorkingFolder = WorkingFolder;
                _settings.ProgramFolder = ProgramFolder;
                _settings.TasksExecution = _parIx;
                _settings.InputFilesExecution = _callerIx;
                _settings.Save();

                // For example, index 0 gives "", 1 gives "tasks:sequential" and 2 gives
                // "tasks:parallel".
                TasksParallelismLevel = _parIx == 0 ? "" : "tasks:" + (_parIx == 1 ? "sequential" : "parallel");
                SetSystem = "set_system:" + (_callerIx == 1 ? "sen" : (_callerIx == 2 ? "rfem" : "default"));

                // A blank input path is not added to the recent list.
                if (!string.IsNullOrWhiteSpace(InputPath))
                    InputMru.Add(InputPath);

                Result = WResult.Calculate;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception before Close skips the close, so the window stays open and shows
                // the message.
                _ = MessageDialog.ShowAsync(this, ex.Message, "Launch");
            }
        }

        // Import/export of the dialog paths as a settings JSON file.
        private async void LoadSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var sp = StorageProvider;
                var picked = await sp.OpenFilePickerAsync(new FilePickerOpenOptions
                {
                    AllowMultiple = false,
                    FileTypeFilter = new[] { new FilePickerFileType("JSON file (.json)") { Patterns = new[] { "*.json*" } } }
                });
                // A cancelled picker returns an empty list, and the handler exits without changes.
                if (picked.Count == 0) return;
                string path = picked[0].TryGetLocalPath();
                if (string.IsNullOrEmpty(path)) return;

                // Reads the whole file. A field that is missing or null in the JSON keeps the
                // box's current text because of the ?? fallbacks.
                var s = JsonConvert.DeserializeObject<SolverManagerSettings>(System.IO.File.ReadAllText(path));
                if (s?.load_dialog_settings != null)
                {
                    _tbPath.Text = s.load_dialog_settings.path ?? _tbPath.Text;
                    _tbWorkingFolder.Text = s.load_dialog_settings.working_folder ?? _tbWorkingFolder.Text;
                    _tbProgramFolder.Text = s.load_dialog_settings.program_folder ?? _tbProgramFolder.Text;
                }
            }
            catch (Exception ex)
            {
                _ = MessageDialog.ShowAsync(this, ex.Message, "Load settings");
            }
        }

        private async void SaveSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var sp = StorageProvider;
                var file = await sp.SaveFilePickerAsync(new FilePickerSaveOptions
                {
                    SuggestedFileName = "Input",
                    DefaultExtension = "json",
                    FileTypeChoices = new[] { new FilePickerFileType("JSON file (.json)") { Patterns = new[] { "*.json" } } }
                });
                // The save picker returns null when cancelled.
                if (file == null) return;
                string path = file.TryGetLocalPath();
                if (string.IsNullOrEmpty(path)) return;

                // Produces {"load_dialog_settings": {"path": ..., "working_folder": ...,
                // "program_folder": ...}}, with the snake_case property names used as-is. The
                // parallelism and caller choices are not written.
                var obj = new SolverManagerSettings
                {
                    load_dialog_settings = new LoadDialogSettings
                    {
                        path = _tbPath.Text ?? "",
                        working_folder = _tbWorkingFolder.Text ?? "",
                        program_folder = _tbProgramFolder.Text ?? ""
                    }
                };
                System.IO.File.WriteAllText(path, JsonConvert.SerializeObject(obj, Formatting.Indented));
            }
            catch (Exception ex)
            {
                _ = MessageDialog.ShowAsync(this, ex.Message, "Save settings");
            }
        }

        /// <summary>
        /// The JSON root type shared by load and save. Its property names define the file's keys.
        /// </summary>
        private sealed class SolverManagerSettings
        {
            public LoadDialogSettings load_dialog_settings { get; set; }
        }

        private sealed class LoadDialogSettings
        {
            public string path { get; set; }
            public string working_folder { get; set; }
            public string program_folder { get; set; }
        }
    }
}
