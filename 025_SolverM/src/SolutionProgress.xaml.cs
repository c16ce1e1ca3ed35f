/*
 * Shows the progress of a solver run in a WPF window: a task list with per-task progress bars, a
 * timestamped log, an error text box and a debug canvas that pages through drawings. A background
 * reader loop, started when the window loads, waits on the toUi queue, dequeues actions and hands
 * each one to the UI thread through the captured dispatcher with BeginInvoke at Background
 * priority, so list, text and canvas changes run on that thread. Tasks are keyed by guid in
 * tasksListIds, which holds each task's row position in the observable tasksList bound to the list
 * view. Closing the window cancels the local token source, which is linked to the master token
 * when one is given, and clears the queue; once the reader loop sees the cancellation it posts
 * CloseW.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Text;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Shapes;
using Newtonsoft.Json;
using System.Linq;

namespace SolverM
{
    using System.Threading.Tasks;
    using System.Windows.Input;
    using System.Windows.Markup;
    using static SolverM.VelkaData;

    public partial class SolutionProgress : Window
    {
        public string[] args;
        public string serverAddress;
        public NewCommunication.MyQueue<NewCommunication.Action> actions { get; private set; } = null;
        /// <summary>
        /// Queue of actions this window consumes; ReadQueue blocks on its itemAdded handle while it
        /// is empty, and OnClosing clears it.
        /// </summary>
        public NewCommunication.MyQueue<NewCommunication.Action> toUi { get; private set; } = null;
        /// <summary>
        /// These lock objects are static, so every SolutionProgress instance shares them; each
        /// guards one display area (log, error box, debug canvas, task list).
        /// </summary>
        private static object zamek_tbox_log = new object();
        private static object zamek_tbox_err = new object();
        private static object zamek_debug_canvas = new object();
        private static object zamek_tasksList = new object();

        private CancellationToken ct_master { get; set; }
        /// <summary>
        /// Source of the token that stops ReadQueue; it is cancelled in OnClosing, and the queue
        /// constructor links it to ct_master so an outer cancellation also stops this window.
        /// </summary>
        private CancellationTokenSource ct_localSource { get; set; }

        /// <summary>
        /// One debug drawing: its caption, the shapes parsed from XAML, and the size used to scale
        /// and pad the canvas in SetDebugPicRef.
        /// </summary>
        private class pic
        {
            public string text;
            public List<Shape> shapes;
            public double maxDim;

            public pic(string text, List<Shape> shapes, double maxDim)
            {
                this.text = text;
                this.shapes = shapes;
                this.maxDim = maxDim;
            }
        }

        /// <summary>
        /// Debug drawings in arrival order; d_canvass_index is null until the first drawing is
        /// shown and afterwards points at the drawing on the canvas.
        /// </summary>
        private List<pic> d_canvass = new List<pic>();
        private int? d_canvass_index = null;
        private Dispatcher dispacher;

        /// <summary>
        /// Stores the arguments only; the local token source is not linked to any outer token, so
        /// only OnClosing cancels it.
        /// </summary>
        public SolutionProgress(string[] args)
        {
            this.InitializeComponent();
            this.args = args;
            this.ct_localSource = new CancellationTokenSource();
        }

        public SolutionProgress(CancellationToken ct, NewCommunication.MyQueue<NewCommunication.Action> actions, NewCommunication.MyQueue<NewCommunication.Action> toUi)
        {
            this.InitializeComponent();

            this.actions = actions;
            this.toUi = toUi;
            this.ct_master = ct;
            // A linked source is cancelled when ct_master is cancelled or when this window cancels
            // it, while cancelling it locally leaves the master token untouched.
            this.ct_localSource = CancellationTokenSource.CreateLinkedTokenSource(this.ct_master);
        }

        public SolutionProgress()
        {
            this.InitializeComponent();

            this.ct_localSource = new CancellationTokenSource();
            System.Threading.Tasks.Task.Factory.StartNew(() => ReadQueue(), this.ct_localSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Current).ConfigureAwait(false);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling first lets the reader loop stop; clearing toUi afterwards drops actions
            // still waiting, so none of them is dispatched to the closing window.
            if (ct_localSource != null)
            {
                ct_localSource.Cancel();
                if (toUi != null)
                {
                    toUi.LockAndClear();
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Creates an Application object when none exists, which sets Application.Current so
        /// resource lookups have an application to use; the instance is not kept in a variable.
        /// </summary>
        public static void EnsureApplicationResources()
        {
            if (Application.Current == null)
            {
                var t = new Application();
            }
        }

        /// <summary>
        /// Runs on a long-running task, not the UI thread. The inner loop blocks on itemAdded until
        /// an action arrives or cancellation is requested; TryDequeue can still fail, and then the
        /// outer loop simply checks again. Each action is awaited before the next is taken, so
        /// actions reach the UI in queue order.
        /// </summary>
        private async System.Threading.Tasks.Task ReadQueue()
        {
            while (!ct_localSource.IsCancellationRequested)
            {
                while (toUi.IsEmpty && !ct_localSource.IsCancellationRequested) toUi.itemAdded.WaitOne();
                if (toUi.TryDequeue(out var action) && !ct_localSource.IsCancellationRequested)
                {
                    await this.ProcessActionAsync(action).ConfigureAwait(false);
                }
            }
            // Closing must run on the dispatcher thread that owns the window, so CloseW is posted
            // there rather than called from this background task.
            await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() => this.CloseW()));
        }

        /// <summary>
        /// Routes one queue action to the UI method that shows it. Awaiting each BeginInvoke waits
        /// until the dispatcher has run the delegate, so two posts for one action (error text, then
        /// the log pointer) appear in that order.
        /// </summary>
        private async System.Threading.Tasks.Task ProcessActionAsync(NewCommunication.Action action)
        {
            switch (action)
            {
                case NewCommunication.AddTasksToList aktl:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.AddTasksToList(aktl.tasks)));
                    break;
                case NewCommunication.AddTaskToList aktl:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.AddTaskToList(aktl.task)));
                    break;
                case NewCommunication.AddTextToLogErr atlE:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.AddTextToErrTB(atlE.text)));
                    break;
                case NewCommunication.AddDrawToDebug adtd:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.AddDrawToDbgCanvas(adtd.text, adtd.shapes, adtd.sep, adtd.max)));
                    break;
                case NewCommunication.AddTextToLog atl:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.AddTextToLogTB(atl.text)));
                    break;
                case NewCommunication.EditTaskStatus ets:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.EditTaskStatusInListByGUID(ets.task.guid, ets.status)));
                    break;
                case NewCommunication.EditTaskStatusGuid etsg:
                    await this.disp.BeginInvoke(DispatcherPriority.Background,
                        new Action(() => this.EditTaskStatusInListByGUID(etsg.guid, etsg.status)));
                    break;
                case NewCommunication.Message m:
                    // ProcessMessage is async void, so this call returns at its first await and
                    // the reader goes on to the next action without waiting for the message's
                    // dispatches.
                    this.ProcessMessage(m);
                    break;
                case NewCommunication.Quit q:
                    // ABORTED adds a line to the log; ERROR puts q.info in the error box and a
                    // pointer line in the log; any other result shows nothing. No Quit result
                    // stops the reader loop here.
                    switch (q.result)
                    {
                        case NewCommunication.Quit.e_result.ABORTED:
                            await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                            {
                                this.AddTextToLogTB("QUIT ABORTED!");
                            }));
                            break;
                        case NewCommunication.Quit.e_result.ERROR:
                            await this.disp.BeginInvoke(DispatcherPriority.Background,
                                new Action(() => this.AddTextToErrTB($"QUIT!   ERROR{Environment.NewLine}{q.info}")));
                            await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                            { this.AddTextToLogTB("QUIT WARNING!   Some problem, see error log."); }));
                            break;
                        default:

                            break;
                    }

                    break;
                default:
                    // An action type with no case is reported in both places: its runtime type
                    // name goes to the error box and a short pointer to the log.
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    { this.AddTextToErrTB($"WARNING!   Some problem with internal comunication. -> Unknown action :\"{action.GetType()?.ToString()}\""); }));
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    { this.AddTextToLogTB("WARNING!   Some problem with internal comunication, see error log."); }));
                    break;
            }
        }

        /// <summary>
        /// Of the known message types, only TaskProgress, TaskError and Wrong change the display;
        /// the others in the switch are accepted and dropped. Any type not listed is reported to
        /// the log, the error box and the console.
        /// </summary>
        private async void ProcessMessage(NewCommunication.Message message)
        {
            switch (message.message)
            {
                case GlobalProgress npg:
                    break;
                case Quiting sc:
                    break;
                case TaskStart tsm:
                    break;
                case TaskOperation tsm:
                    break;
                case TaskEnd tsm:
                    break;
                case TaskProgress tp:
                    // Moves the task's progress bar; a guid not in tasksListIds is ignored by
                    // EditTaskProgressInListByGUID.
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() => EditTaskProgressInListByGUID(tp.guid, tp.progress)));
                    break;
                case SolverLightButton solc:
                    break;
                case NonlinearCalcProgress ncp:
                    break;
                case TaskError te:
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() => {
                        this.AddTextToLogTB("WARNING!   \"TaskError\", see error log." + Environment.NewLine);
                    }));
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        // The whole TaskError message is serialized to indented JSON and passed
                        // with a label to Communication.Wrap before being appended to the error
                        // box.
                        this.AddTextToErrTB($"WARNING!   \"TaskError\":{Environment.NewLine}{Communication.Wrap("task_analysis_failure", JsonConvert.SerializeObject(te, Newtonsoft.Json.Formatting.Indented))}");
                    }));
                    break; 
                case Wrong w:
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() => {
                        this.AddTextToLogTB("WARNING!   \"Wrong\", see error log." + Environment.NewLine);
                    }));
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        this.AddTextToErrTB($"WARNING!   \"Wrong\":{Environment.NewLine}{Communication.Wrap("error_during_message_receiving", JsonConvert.SerializeObject(w, Newtonsoft.Json.Formatting.Indented))}");
                    }));
                    break;
                default:
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() => {
                        this.AddTextToLogTB("WARNING!   Some problem with internal comunication, see error log.");
                    }));
                    await this.disp.BeginInvoke(DispatcherPriority.Background, new Action(() => {
                        this.AddTextToErrTB("WARNING!   ProcessMessage in UI problem.");
                    }));
                    Console.WriteLine("ProcessMessage in UI problem.");
                    break;
            }
        }

        private ObservableCollection<TaskInList> tasksList = new ObservableCollection<TaskInList>();
        /// <summary>
        /// Maps a task guid to its row index in tasksList; rows are only appended or replaced in
        /// place, never removed, so stored indexes stay valid.
        /// </summary>
        private Dictionary<Guid, int> tasksListIds = new Dictionary<Guid, int>();
        /// <summary>
        /// Captured when the field initializer runs, on the thread that builds the window; every UI
        /// update from the reader loop is posted through this dispatcher.
        /// </summary>
        private Dispatcher disp = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        private void SolutionProgress_Loaded(object sender, RoutedEventArgs e)
        {
            // The token passed to StartNew only keeps the task from starting if cancellation was
            // already requested; afterwards ReadQueue checks the token itself.
            System.Threading.Tasks.Task.Factory.StartNew(() => ReadQueue(), this.ct_localSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Current);
            // Binding the collections here means later Add calls and TaskInList property changes
            // show up in the views without reassigning ItemsSource.
            this.listView.ItemsSource = this.tasksList;
            this.viewList_log.ItemsSource = this.mvLogList;
        }

        /// <summary>
        /// Keeps a column header at least 85 wide: dragging it to 60 marks the event handled and
        /// sets the column width back to 85. A width of exactly 85 is also reassigned.
        /// </summary>
        private void HandleColumnHeaderSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            if (sizeChangedEventArgs.NewSize.Width <= 85)
            {
                sizeChangedEventArgs.Handled = true;
                ((GridViewColumnHeader)sender).Column.Width = 85;
            }
        }

        /// <summary>
        /// Builds a DataTemplate at run time by parsing an inline XAML string in the WPF
        /// presentation namespace; its single ContentControl binds to the whole data item, so each
        /// item is shown by its own template.
        /// </summary>
        public DataTemplate CreateContentControl()
        {
            string xamlTemplate = @"<DataTemplate 
        xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""> 
            <ContentControl Content=""{Binding}""/>
        </DataTemplate>";

            using (StringReader stringReader = new StringReader(xamlTemplate))
            using (XmlReader xmlReader = XmlReader.Create(stringReader))
                return (DataTemplate)XamlReader.Load(xmlReader);
        }

        /// <summary>
        /// Leaves the bar in determinate mode and sets a whole-number value by flooring: 42.9
        /// becomes 42, and -0.5 becomes -1. Convert.ToInt32 throws for values outside the int
        /// range.
        /// </summary>
        private void EditTaskProgressInListByGUID(Guid guid, double value)
        {
            if (this.tasksListIds.TryGetValue(guid, out int index) && index >= 0)
            {
                this.tasksList[index].ProgressIsIndeterminate = false;
                this.tasksList[index].ProgressValue = Convert.ToInt32(Math.Floor(value));
            }
        }

        /// <summary>
        /// Log lines bound to viewList_log; each entry already carries its timestamp prefix.
        /// </summary>
        private ObservableCollection<string> mvLogList = new ObservableCollection<string>();

        /// <summary>
        /// Appends the text as given, with no separator or newline added, so callers supply their
        /// own line breaks; the layout update and refresh follow each append.
        /// </summary>
        private void AddTextToErrTB(string str)
        {
            lock (zamek_tbox_err)
            {
                this.tbox_err.Text += str;
                this.tbox_err.UpdateLayout();
                this.tbox_err.Refresh();
            }
        }

        /// <summary>
        /// Parses the drawing and stores it. Shapes arrive as one string of XAML fragments joined
        /// by sep; empty pieces are skipped, so "a;;b" with ';' gives two shapes. Each piece must
        /// parse to a Shape, or the cast or XAML load throws. Only the first drawing ever received
        /// is put on the canvas here; later ones are kept in d_canvass and reached with the prev
        /// and next buttons.
        /// </summary>
        private void AddDrawToDbgCanvas(string str, string shapes, char sep, double max)
        {
            lock (zamek_debug_canvas)
            {
                string[] l_shapes = shapes.Split(new char[] { sep }, StringSplitOptions.RemoveEmptyEntries);

                List<Shape> shapesL = new List<Shape>(l_shapes.Length);
                foreach (string shapeS in l_shapes)
                {
                    Shape s = (Shape)XamlReader.Load(XmlReader.Create(new StringReader(shapeS)));
                    shapesL.Add(s);
                }
                d_canvass.Add(new pic(str, shapesL, max));

                if (!d_canvass_index.HasValue)
                {
                    debug_canvas.Children.Clear();
                    foreach (Shape s in shapesL)
                    {
                        debug_canvas.Children.Add(s);
                    }
                    // The index points at the drawing just added, which is the first one since the
                    // index was still null.
                    d_canvass_index = d_canvass.Count - 1;
                    tb_debug_canvas.Text = str;
                    this.SetDebugPicRef();
                }
                // Runs on every call so the buttons enable once a second drawing exists, even when
                // the canvas itself does not change.
                this.SetDebugTabVisibility();
            }
        }

        private void AddTextToLogTB(string str)
        {
            lock (zamek_tbox_log)
            {
                // Each entry is the time as hours, minutes, seconds and hundredths, a tab, then
                // the text with any trailing carriage-return and line-feed characters removed, so
                // callers that end text with a newline do not produce blank-looking lines.
                this.mvLogList.Add(System.DateTime.Now.ToString("HH:mm:ss.ff") + "\t" + str.TrimEnd(Environment.NewLine.ToCharArray()));
                // The log scrolls to the end only while the log tab has focus and its scroll
                // viewer does not.
                if (this.TabLog.IsFocused && !this.LogScrollViewer.IsFocused)
                {
                    this.LogScrollViewer.ScrollToEnd();
                }
            }
        }

        /// <summary>
        /// Adds a new row or refreshes a known one. A new guid gets a row appended with a 0 to 100
        /// range, no visible bar and the text "waiting", and its index is Count - 1, so the third
        /// task added maps to 2. A guid already in the map keeps its position; when its stored
        /// index is above zero the row there is swapped for a fresh waiting row, which drops any
        /// progress, image or status shown before.
        /// </summary>
        private void AddTaskToList(VelkaData.Task task)
        {
            lock (zamek_tasksList)
            {
                if (this.tasksListIds.TryGetValue(task.guid, out int index))
                {
                    if (index > 0)
                    {
                        this.tasksList[index] = new TaskInList
                        {
                            Number = task.id,
                            Name = task.GetTypeAndId(),
                            ProgressMinimum = 0,
                            ProgressMaximum = 100,
                            ProgressWidth = 0,
                            ProgressText = "waiting"
                        };
                    }
                }
                else
                {
                    this.tasksList.Add(new TaskInList
                    {
                        Number = task.id,
                        Name = task.GetTypeAndId(),
                        ProgressMinimum = 0,
                        ProgressMaximum = 100,
                        ProgressWidth = 0,
                        ProgressText = "waiting"
                    });
                    this.tasksListIds.Add(task.guid, this.tasksList.Count - 1);
                }
            }
        }

        private void CloseW()
        {
            this.Close();
        }

        /// <summary>
        /// The count is read once before the loop, and each task goes through AddTaskToList, so
        /// known guids are refreshed rather than duplicated.
        /// </summary>
        private void AddTasksToList(VelkaData.Tasks tasks)
        {
            int c = tasks.task.Count;
            for (int i = 0; i < c; i++)
            {
                this.AddTaskToList(tasks.task[i]);
            }
        }

        /// <summary>
        /// Applies the same status-to-display mapping as EditTaskStatusInListByGUID, for a given
        /// task guid.
        /// </summary>
        private void EditTaskStatusInList(Guid task, e_task_public_status status)
        {
            this.tasksListIds.TryGetValue(task, out int index);
            if (index >= 0)
            {
                switch (status)
                {
                    case e_task_public_status.Waiting:
                        this.tasksList[index].ProgressText = " waiting";
                        break;
                    case e_task_public_status.Error:
                        this.tasksList[index].ProgressImage = "Resources/ErrorImage1.png";
                        this.tasksList[index].ProgressText = " error";
                        this.tasksList[index].ProgressIsIndeterminate = false;
                        this.tasksList[index].ProgressWidth = 0;
                        break;
                    case e_task_public_status.Started:
                        this.tasksList[index].ProgressText = string.Empty;
                        this.tasksList[index].ProgressWidth = 70;
                        this.tasksList[index].ProgressIsIndeterminate = true;
                        break;
                    case e_task_public_status.Calculation:
                        this.tasksList[index].ProgressText = string.Empty;
                        this.tasksList[index].ProgressWidth = 70;
                        this.tasksList[index].ProgressIsIndeterminate = true;
                        break;
                    case e_task_public_status.Done:
                        this.tasksList[index].ProgressText = " done";
                        this.tasksList[index].ProgressIsIndeterminate = false;
                        this.tasksList[index].ProgressWidth = 0;
                        this.tasksList[index].ProgressImage = "Resources/CheckImage1.png";
                        break;
                    default:
                        throw new Exception("Unknown status.");
                }
            }
        }

        /// <summary>
        /// Maps a public task status to how its row looks: Waiting only changes the text; Started
        /// and Calculation clear the text and show a 70-wide indeterminate bar; Error and Done hide
        /// the bar (width 0), stop the animation and set an error or check image with a matching
        /// text. A guid not in the map is ignored. Any other status throws, and since this runs in
        /// a dispatcher delegate the exception arises on the UI thread.
        /// </summary>
        private void EditTaskStatusInListByGUID(Guid guid, e_task_public_status status)
        {
            if (this.tasksListIds.TryGetValue(guid, out int index) && index >= 0)
            {
                switch (status)
                {
                    case e_task_public_status.Waiting:
                        this.tasksList[index].ProgressText = " waiting";
                        break;
                    case e_task_public_status.Error:
                        this.tasksList[index].ProgressImage = "Resources/ErrorImage1.png";
                        this.tasksList[index].ProgressText = " error";
                        this.tasksList[index].ProgressIsIndeterminate = false;
                        this.tasksList[index].ProgressWidth = 0;
                        break;
                    case e_task_public_status.Started:
                        this.tasksList[index].ProgressText = string.Empty;
                        this.tasksList[index].ProgressWidth = 70;
                        this.tasksList[index].ProgressIsIndeterminate = true;
                        break;
                    case e_task_public_status.Calculation:
                        this.tasksList[index].ProgressText = string.Empty;
                        this.tasksList[index].ProgressWidth = 70;
                        this.tasksList[index].ProgressIsIndeterminate = true;
                        break;
                    case e_task_public_status.Done:
                        this.tasksList[index].ProgressText = " done";
                        this.tasksList[index].ProgressIsIndeterminate = false;
                        this.tasksList[index].ProgressWidth = 0;
                        this.tasksList[index].ProgressImage = "Resources/CheckImage1.png";
                        break;
                    default:
                        throw new Exception("Unknown status.");
                }
            }
        }

        /// <summary>
        /// Row model for the task list view; each property setter raises PropertyChanged with the
        /// property's own name through CallerMemberName, so bindings to that property refresh when
        /// it is set.
        /// </summary>
        public class TaskInList : INotifyPropertyChanged
        {
            private Guid guid;
            private int number;
            private string name;
            private int progressMinimum;
            private int progressMaximum;
            private bool progressIsIndeterminate;
            private double progressWidth;
            private string progressImage;
            private string progressText;
            private int progressValue;

            public event PropertyChangedEventHandler PropertyChanged;

            public Guid Guid
            {
                get => this.guid;
                set
                {
                    this.guid = value;
                    this.NotifyPropertyChanged();
                }
            }

            public int Number
            {
                get => this.number;
                set
                {
                    this.number = value;
                    this.NotifyPropertyChanged();
                }
            }

            public string Name
            {
                get => this.name;
                set
                {
                    this.name = value;
                    this.NotifyPropertyChanged();
                }
            }

            public int ProgressMinimum
            {
                get => this.progressMinimum;
                set
                {
                    this.progressMinimum = value;
                    this.NotifyPropertyChanged();
                }
            }

            public int ProgressMaximum
            {
                get => this.progressMaximum;
                set
                {
                    this.progressMaximum = value;
                    this.NotifyPropertyChanged();
                }
            }

            public double ProgressWidth
            {
                get => this.progressWidth;
                set
                {
                    this.progressWidth = value;
                    this.NotifyPropertyChanged();
                }
            }

            public string ProgressImage
            {
                get => this.progressImage;
                set
                {
                    this.progressImage = value;
                    this.NotifyPropertyChanged();
                }
            }

            public bool ProgressIsIndeterminate
            {
                get => this.progressIsIndeterminate;
                set
                {
                    this.progressIsIndeterminate = value;
                    this.NotifyPropertyChanged();
                }
            }

            public string ProgressText
            {
                get => this.progressText;
                set
                {
                    this.progressText = value;
                    this.NotifyPropertyChanged();
                }
            }

            public int ProgressValue
            {
                get => this.progressValue;
                set
                {
                    this.progressValue = value;
                    this.NotifyPropertyChanged();
                }
            }

            /// <summary>
            /// Writes the backing field directly, not through the ProgressIsIndeterminate setter,
            /// and raises PropertyChanged with this method's name.
            /// </summary>
            public void SetProgressIndeterminate(bool set)
            {
                this.progressIsIndeterminate = set;
                this.NotifyPropertyChanged(nameof(this.SetProgressIndeterminate));
            }

            private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
            {
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Steps back one drawing when one exists before the current one: with three drawings and
        /// index 2, the index becomes 1 and the canvas is rebuilt from that drawing's shapes. The
        /// button state is recomputed in every case.
        /// </summary>
        private void dsp_b_prev_Click(object sender, RoutedEventArgs e)
        {
            lock (zamek_debug_canvas)
            {
                if (d_canvass.Count > 1 && d_canvass_index.HasValue && d_canvass_index.Value > 0)
                {
                    d_canvass_index = d_canvass_index.Value - 1;
                    debug_canvas.Children.Clear();
                    foreach (Shape s in d_canvass[d_canvass_index.Value].shapes)
                    {
                        debug_canvas.Children.Add(s);
                    }
                    tb_debug_canvas.Text = d_canvass[d_canvass_index.Value].text;
                    this.SetDebugPicRef();
                }
                this.SetDebugTabVisibility();
            }
        }

        private void dsp_b_next_Click(object sender, RoutedEventArgs e)
        {
            lock (zamek_debug_canvas)
            {
                // The mirror of the prev handler: it moves forward only while the index is below
                // the last position, e.g. from 1 to 2 when there are three drawings.
                if (d_canvass.Count > 1 && d_canvass_index.HasValue && d_canvass_index.Value < d_canvass.Count - 1)
                {
                    d_canvass_index = d_canvass_index.Value + 1;
                    debug_canvas.Children.Clear();
                    foreach (Shape s in d_canvass[d_canvass_index.Value].shapes)
                    {
                        debug_canvas.Children.Add(s);
                    }
                    tb_debug_canvas.Text = d_canvass[d_canvass_index.Value].text;
                    this.SetDebugPicRef();
                }
                this.SetDebugTabVisibility();
            }
        }

        /// <summary>
        /// With fewer than two drawings both buttons are off; otherwise prev is on unless at the
        /// first drawing and next is on unless at the last, e.g. three drawings at index 0 gives
        /// prev off and next on.
        /// </summary>
        private void SetDebugTabVisibility()
        {
            lock (zamek_debug_canvas)
            {
                if (d_canvass.Count > 1 && d_canvass_index.HasValue)
                {
                    this.dsp_b_prev.IsEnabled = d_canvass_index.Value > 0;
                    this.dsp_b_next.IsEnabled = d_canvass_index.Value < (d_canvass.Count - 1);
                }
                else
                {
                    this.dsp_b_prev.IsEnabled = false;
                    this.dsp_b_next.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Sizes the canvas to 1.2 times maxDim and shifts it so the smallest shape coordinate sits
        /// 0.1 × maxDim from the edge. For example, shapes whose smallest left is 50 and smallest
        /// top is 20 with maxDim 200 give a left margin of -50 + 20 = -30, a top margin of -20 + 20
        /// = 0, and a 240 by 240 canvas. With no shapes the margin is left unchanged, but the size
        /// is still set.
        /// </summary>
        private void SetDebugPicRef()
        {
            lock (zamek_debug_canvas)
            {
                if (d_canvass.Count > 0 && d_canvass_index.HasValue)
                {
                    pic actual = d_canvass[d_canvass_index.Value];
                    if (actual.shapes.Count > 0)
                    this.debug_canvas.Margin = new Thickness(-actual.shapes.Min(x => GetLeftOrXMin(x)) + actual.maxDim * 0.1,
                        -actual.shapes.Min(x => GetTopOrYMin(x)) + actual.maxDim * 0.1,
                        0,
                        0);
                    this.debug_canvas.Width = actual.maxDim * 1.2;
                    this.debug_canvas.Height = actual.maxDim * 1.2;
                    this.debug_canvas.UpdateLayout();
                    this.debug_canvas.Refresh();
                }
            }
        }

        /// <summary>
        /// Smallest x used by a shape when placing the canvas: the Canvas left of an ellipse, or
        /// the smaller end of a line. Other shape types return double.MaxValue so they never become
        /// the minimum.
        /// </summary>
        private double GetLeftOrXMin(Shape s)
        {
            switch (s)
            {
                case Ellipse e:
                    return Canvas.GetLeft(e);
                case Line l:
                    return Math.Min(l.X1, l.X2);
                default:
                    return double.MaxValue;
            }
        }

        /// <summary>
        /// The vertical counterpart of GetLeftOrXMin, using the Canvas top for ellipses, the
        /// smaller y of a line's ends, and double.MaxValue for other shapes.
        /// </summary>
        private double GetTopOrYMin(Shape s)
        {
            switch (s)
            {
                case Ellipse e:
                    return Canvas.GetTop(e);
                case Line l:
                    return Math.Min(l.Y1, l.Y2);
                default:
                    return double.MaxValue;
            }
        }

        /// <summary>
        /// Ctrl+C copies the selected log lines, one per line in selection order; it matches only
        /// when Control is the sole modifier, so Ctrl+Shift+C does nothing. With no selection the
        /// clipboard is left as it was.
        /// </summary>
        private void viewList_log_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C && Keyboard.Modifiers == ModifierKeys.Control)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string s in this.viewList_log.SelectedItems)
                {
                    sb.AppendLine(s);
                }

                if (sb.Length > 0)
                {
                    Clipboard.SetText(sb.ToString());
                }
            }
        }
    }
}
