/*
 * Acts as a hub that passes Action objects between a UI, a task manager and a server, each reached
 * through its own MyQueue. One loop takes items from the shared actions queue and dispatches them
 * by runtime type in ProcessActionAsync. Most actions are forwarded to one outgoing queue. Solver
 * messages are converted first: their guid is resolved through the merged-task tables, and the id
 * is fetched by posting a request to the manager and blocking until it answers. A Quit action fans
 * out to all three sides, waits for their queues to drain, and then cancels cts, which ends the
 * loop.
 */
using Newtonsoft.Json;
using SolverM;
using SolverMc;
using SolverMi;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Markup;

namespace SolverM
{
    public partial class NewCommunication
    {
        /// <summary>
        /// A concurrent queue that signals an AutoResetEvent after each add, so a reader can block
        /// until work arrives. Once lockAdding is true, new items are silently dropped.
        /// </summary>
        public class MyQueue<T> : ConcurrentQueue<T>
        {
            /// <summary>
            /// Auto-reset, so one Set wakes one waiter. Several quick adds may collapse into a
            /// single signal, which is why readers re-check IsEmpty instead of counting signals.
            /// </summary>
            public EventWaitHandle itemAdded = new AutoResetEvent(false);
            public bool lockAdding = false;
            public void EnqueueMy(T item)
            {
                if (!lockAdding)
                {
                    Enqueue(item);
                    itemAdded.Set();
                }
            }
            /// <summary>
            /// Same as EnqueueMy, but the add runs on the thread pool. If ct is already cancelled,
            /// the returned task is cancelled and nothing is added.
            /// </summary>
            public async Task EnqueueMyAsync(T item, CancellationToken ct)
            {
                if (!lockAdding)
                {
                    await Task.Run(() => {
                        Enqueue(item);
                        itemAdded.Set();
                    }, ct).ConfigureAwait(false);
                }
            }
            /// <summary>
            /// Blocks later adds, drops everything still queued, then signals the event so a reader
            /// blocked in WaitOne wakes up and sees the empty queue.
            /// </summary>
            public void LockAndClear()
            {
                lockAdding = true;
                while (TryDequeue(out T item)) { }//workaround - clear queue, so no "adding command - wait" 
                itemAdded.Set();
            }
        }

        /// <summary>
        /// Key is the guid of a merged task's first member; value is the guids of all members, with
        /// that first guid at index 0.
        /// </summary>
        private ConcurrentDictionary<Guid, List<Guid>> mergedSolverTasksDictionary = new ConcurrentDictionary<Guid, List<Guid>>();
        /// <summary>
        /// Same key as above; value is the index in the member list of the part currently being
        /// solved. It starts at 0 and is moved by SwitchMergedGuid.
        /// </summary>
        private ConcurrentDictionary<Guid, int> currentSolverTasksDictionary = new ConcurrentDictionary<Guid, int>();
        /// <summary>
        /// Set of merged-task keys whose merge type is Lin. For these, each solver message is
        /// reported against every member at once. The byte value carries no meaning.
        /// </summary>
        private ConcurrentDictionary<Guid, byte> linearmergedSolverTasks = new ConcurrentDictionary<Guid, byte>();

        private ConcurrentDictionary<Guid, e_SolverPart> currentPart = new ConcurrentDictionary<Guid, e_SolverPart>();
        private enum e_SolverPart{
            Nepr = 0,
            Solver = 1,
            Sprut = 2,
            Zbynek = 3,
            Soilin = 4,
        }
        /// <summary>
        /// True between an RfemClientLoaded and an RfemClientDisconnected action.
        /// </summary>
        public bool rFemClient { get; private set; } = false;

        public Communication.Server server { get; private set; } = null;
        public Communication.Client client { get; private set; } = null;
        /// <summary>
        /// Inbound queue drained by ReadQueue. Every side posts here, and ConvertMessage also posts
        /// follow-up actions here.
        /// </summary>
        public MyQueue<Action> actions { get; private set; } = null;

        /// <summary>
        /// Outgoing queues. When one is null, every action bound for that side is skipped through
        /// the null-conditional calls.
        /// </summary>
        public MyQueue<Action> toUi { get; private set; } = null;
        public MyQueue<Action> toManager { get; private set; } = null;
        public MyQueue<Action> toServer { get; private set; } = null;

        private Manager.e_system system{ get; set; }
        
        /// <summary>
        /// Set by the first Quit only, so later Quit actions are ignored. It is also the answer to
        /// GetIsQuitRequest.
        /// </summary>
        private bool quit = false;

        private CancellationTokenSource cts { get; set; }

        /// <summary>
        /// Starts the server's own read loop on a background thread with en-US culture, then enters
        /// the dispatch loop. ReadQueue is not awaited: it runs on the caller's thread until its
        /// first await that does not complete at once, so the caller can block while the queue is
        /// empty.
        /// </summary>
        public async Task StartProcessing(EventWaitHandle startHandle)
        {
            if (server != null)
            {
                Thread t = new Thread(() => server.StartReadQueue())
                {
                    IsBackground = true,
                    CurrentCulture = new System.Globalization.CultureInfo("en-US", false),
                    Name = "Server Thread"
                };
                t.Start();
            }
            ReadQueue(startHandle);
        }


        private async Task ReadQueueTask()
        {
            while (!cts.IsCancellationRequested)
            {
                // Blocks this thread, not just the task, until an item arrives.
                while (actions.IsEmpty)
                    actions.itemAdded.WaitOne();

                if (actions.TryDequeue(out Action a))
                {
                    await ProcessActionAsync(a);
                }
            }
        }

        /// <summary>
        /// Signals startHandle before the first wait so the starter knows the loop is live.
        /// Cancellation is checked only after an action has been handled, so the loop stops right
        /// after the Quit that cancels cts.
        /// </summary>
        private async void ReadQueue(EventWaitHandle startHandle)
        {
            startHandle.Set();
            while (!cts.IsCancellationRequested)
            {
                // Loops on IsEmpty because a signal may belong to an item another reader already
                // took.
                while (actions.IsEmpty)
                    actions.itemAdded.WaitOne();

                // TryDequeue can still fail if another reader took the item first; the outer loop
                // then simply waits again.
                if (actions.TryDequeue(out Action a))
                {
                    await ProcessActionAsync(a);
                }
            }
        }

        /// <summary>
        /// Dispatches one action by its runtime type; types that match no case produce a warning in
        /// the UI log. LoadExternalClient is matched before its base StartAcceptingClientsOnServer,
        /// though both go to the server.
        /// </summary>
        private async Task ProcessActionAsync(Action action)
        {


            switch (action)
            {
                case LoadExternalClient command:
                    toServer?.EnqueueMy(command);
                    break;
                //RFEM-related actions, e.g. load RFEM file
                case RfemClientLoaded command:
                    rFemClient = true;
                    toUi?.EnqueueMy(new AddTextToLog("RFEM client connected." + Environment.NewLine));
                    break;
                case RfemClientDisconnected command:
                    rFemClient = false;
                    toUi?.EnqueueMy(new AddTextToLog("RFEM client disconnected." + Environment.NewLine));
                    break;

                //Straightforward actions:
                //server
                case StartAcceptingClientsOnServer command:
                    toServer?.EnqueueMy(command);
                    break;
                //UI
                case PassUiQueue command:
                    // Moves to a new UI queue. Enumerating a ConcurrentQueue reads a snapshot
                    // without removing items, so pending UI actions are copied into the new queue
                    // and the old queue keeps its copies.
                    if (toUi != null)
                    foreach(Action act in toUi)
                    {
                        command.queue.EnqueueMy(act);
                    }
                    toUi = command.queue;
                    break;
                case AddTasksToList command:
                    toUi?.EnqueueMy(command);
                    break;
                case AddTaskToList command:
                    toUi?.EnqueueMy(command);
                    break;
                case AddTextToLogErr command:
                    toUi?.EnqueueMy(command);
                    break;
                case AddDrawToDebug command:
                    toUi?.EnqueueMy(command);
                    break;
                case AddTextToLog command:
                    toUi?.EnqueueMy(command);
                    break;
                case EditTaskStatus command:
                    toUi?.EnqueueMy(command);
                    break;
                case EditTaskStatusGuid command:
                    toUi?.EnqueueMy(command);
                    // Done and Error both end the merged-task tracking for this guid, so later
                    // messages with it resolve to the guid itself.
                    switch (command.status)
                    {
                        case e_task_public_status.Done:
                            await DeleteMergedGuid(command.guid);
                            break;
                        case e_task_public_status.Error:
                            await DeleteMergedGuid(command.guid);
                            // Asks the manager for the task and analysis ids. If no id comes back,
                            // the error is only shown through the status change, and no TaskError
                            // is sent.
                            var ids = await GetIdAndAnalysisIdFromGuid(command.guid).ConfigureAwait(false);
                            if (ids.id.HasValue)
                            {
                                TaskError taskError;
                                // The error number and text prefix depend on error_type. Only a
                                // Dependency error carries dependencyId as the single entry of
                                // numbers.
                                switch (command.error_type)
                                {
                                    case EditTaskStatusGuid.e_error_type.Dependency:
                                        taskError = new TaskError(ids.id.Value, ids.analysis_id, command.guid, 190,
                                            "ERROR", "Error due to the dependency on another task -> " + command.errorString);
                                        if (command.dependencyId != null) taskError.numbers = new object[] { (int)command.dependencyId };
                                        break;
                                    case EditTaskStatusGuid.e_error_type.InternalDependency:
                                        taskError = new TaskError(ids.id.Value, ids.analysis_id, command.guid, 191,
                                            "ERROR", "Error due to the dependency on another internal task -> " + command.errorString);
                                        break;
                                    default:
                                        taskError = new TaskError(ids.id.Value, ids.analysis_id, command.guid, 1327,
                                            "ERROR", command.errorString);
                                        break;
                                }
                                // The same Message object goes to both the server and the UI.
                                Message m = new Message(taskError);
                                toServer?.EnqueueMy(m);
                                toUi?.EnqueueMy(m);
                            }
                            break;
                    }
                    break;
                case Message command:
                    // Conversion is skipped when there is nobody to deliver to, because it may
                    // block on id lookups from the manager. Messages that change local state are
                    // still converted.
                    if (toUi == null && toServer == null
                        && !(command.message is RfemFileInputPath || command.message is RfemAbort
                             || command.message is RfemFileInput || command.message is SolverNewProBatLine)) break;
                    // Each resulting ComMessage is wrapped in its own Message and sent to the
                    // server and the UI. An empty list sends nothing.
                    List<ComMessage> coms = await ConvertMessage(command).ConfigureAwait(false);
                    if (coms.Count > 0)
                    {
                        for (int i = 0; i < coms.Count; i++)
                        {
                            toServer?.EnqueueMy(new Message(coms[i]));
                            toUi?.EnqueueMy(new Message(coms[i]));
                        }
                    }
                    break;
                case GetIsQuitRequest command:
                    command.SetIsQuitRequest(quit);
                    break;
                // Order matters. The Quit is posted to each side, each queue is polled until
                // empty, and only then is cts cancelled, so the other sides can read the Quit
                // before this loop stops.
                case Quit command:
                    if (quit) break;
                    quit = true;

                    toServer?.EnqueueMy(command);
                    toUi?.EnqueueMy(command);
                    toManager?.EnqueueMy(command);

                    await SendQuit(toServer).ConfigureAwait(false);
                    await SendQuit(toUi).ConfigureAwait(false);
                    await SendQuit(toManager).ConfigureAwait(false);

                    cts.Cancel();
                    break;

                case LoadInput command:
                    toManager?.EnqueueMy(command);
                    break;
                case MinorTaskEnd command:
                    toManager?.EnqueueMy(command);
                    break;
                case MergedTaskStart command:
                    if(command.typ == MinorTask.TaskInfo.e_merge_type.Lin)
                    {
                        linearmergedSolverTasks.TryAdd(command.guid, 0);
                    }
                    mergedSolverTasksDictionary.TryAdd(command.guid, command.list);
                    currentSolverTasksDictionary.TryAdd(command.guid, 0);
                    break;
                default:
                    toUi?.EnqueueMy(new AddTextToLogErr("WARNING!   Some problem with internal comunication. -> Unknown action :\"" + action.GetType() + "\"" + Environment.NewLine));
                    toUi?.EnqueueMy(new AddTextToLog("WARNING!   Some problem with internal comunication, see error log." + Environment.NewLine));
                    break;
            }

        }
        /// <summary>
        /// Polls every 10 ms until the queue is empty, giving up after 6000 polls (about 60 s),
        /// then waits one more 10 ms. Returns false only when the queue is null.
        /// </summary>
        private async Task<bool> SendQuit(MyQueue<Action> queue)
        {
            bool send = false;

            if (queue != null)
            {
                uint waiting = 0;
                while (!queue.IsEmpty)
                {
                    await Task.Delay(10).ConfigureAwait(false);
                    if (++waiting >= 6000) break;//6000 ~ 60 sekund
                }
                await Task.Delay(10).ConfigureAwait(false);
                send = true;
            }
            return send;
        }

        /// <summary>
        /// Maps a solver guid to the task guids the message concerns. An unknown guid maps to
        /// itself. A linear merge maps to all members. Any other merge maps to the current member,
        /// for example list [A,B,C] with current index 1 gives [B].
        /// </summary>
        private async Task<List<Guid>> ConfirmGuid(Guid guid)
        {
            var gs = new List<Guid>() { guid };
            var confirmed = linearmergedSolverTasks.ContainsKey(guid);
            if (mergedSolverTasksDictionary.TryGetValue(guid, out var sList))
            {
                // The returned list is the one stored in the table, not a copy.
                if (confirmed) gs = sList;
                else
                {
                    if (currentSolverTasksDictionary.TryGetValue(guid, out int porcis))
                    {
                        gs[0] = sList[porcis];
                    }
                }
            }
            return gs;
        }
        /// <summary>
        /// porcis is a 1-based part number turned into an index. For example, 2 with three members
        /// sets index 1. Zero, negative values or values above the member count leave the index
        /// unchanged, and unknown guids are ignored.
        /// </summary>
        private void SwitchMergedGuid(Guid guid, int porcis)
        {
            if (currentSolverTasksDictionary.ContainsKey(guid))
            {
                if (mergedSolverTasksDictionary.TryGetValue(guid, out var sList))
                {
                    if (porcis > 0 && sList.Count >= porcis)
                    {
                        currentSolverTasksDictionary[guid] = porcis - 1;
                    }
                }
            }
        }
        /// <summary>
        /// Drops all tracking for a merged task; removing an absent key is a no-op.
        /// </summary>
        private async Task DeleteMergedGuid(Guid guid)
        {
            linearmergedSolverTasks.TryRemove(guid, out _);
            mergedSolverTasksDictionary.TryRemove(guid, out _);
            currentSolverTasksDictionary.TryRemove(guid, out _);
        }
        /// <summary>
        /// Turns one solver message into the messages to publish. It can also post follow-up
        /// actions to the actions queue, and some messages produce nothing to publish.
        /// </summary>
        private async Task<List<ComMessage>> ConvertMessage(Message msg)//Checks and converts single message
        {
            List<ComMessage> ven = new List<ComMessage>();

            // The RFEM cases return an empty list; their effect is the actions queued for later
            // dispatch.
            switch (msg.message)
            {
                //RFEM-related actions, e.g. load RFEM file
                case RfemFileInputPath command:
                    actions.EnqueueMy(new LoadInput(command.file_path));
                    break;
                case RfemAbort command:
                    actions.EnqueueMy(new Quit(Quit.e_result.ABORTED, "Abort requested!"));
                    break;
                case RfemFileInput command:
                    string filepath;

                    // Short-circuit order matters: the file is saved only if its name resolves
                    // inside the server's working folder. On success, a LoadInput for the combined
                    // path is queued for the manager.
                    if (IsInsideFolder(server.working_folder, command.file_name) && await command.SaveToFile(server.working_folder))
                    {
                        filepath = System.IO.Path.Combine(server.working_folder, command.file_name);
                        actions.EnqueueMy(new LoadInput(filepath));
                        command.details = "deleted during ConvertMessage()";
                    }
                    else
                    {
                        actions.EnqueueMy(new AddTextToLog("WARNING: RfemFileInput could not be processed -> See Errors!!!" + Environment.NewLine));
                        actions.EnqueueMy(new AddTextToLogErr("WARNING: RfemFileInput could not be processed -> " + command.ToString() + Environment.NewLine));
                    }
                    break;

                //Straightforward actions:
                //TaskManager=>UI
                case SolverTaskProgress command:
                    // For a linear merge, this yields one progress message per member guid. A guid
                    // with no id passes the raw message through, once per such guid.
                    var gList = await ConfirmGuid(command.guid).ConfigureAwait(false);
                    for (int i = 0; i < gList.Count; i++)
                    {
                        var id = await GetIdFromGuid(gList[i]).ConfigureAwait(false);
                        if (id.HasValue)
                        {
                            // Values over 100 are clamped to 100, and the clamp is logged; for
                            // example, 130 logs a warning and sends 100.0.
                            if (command.value <= 100)
                                ven.Add(new TaskProgress(gList[i], id.Value, Convert.ToDouble(command.value)));
                            else
                            {
                                actions.EnqueueMy(new AddTextToLog("WARNING: error_during_message_receiving -> See Errors!!!" + Environment.NewLine));
                                actions.EnqueueMy(new AddTextToLogErr("Task " + id.Value + " has progress \"" + command.value + "\", which is over 100! Value \"100\" was passed instead!" + Environment.NewLine));
                                ven.Add(new TaskProgress(gList[i], id.Value, 100.0));
                            }
                        }
                        else ven.Add(msg.message);
                    }
                    break;

                case SolverNonlinearCalcProgress command:
                    gList = await ConfirmGuid(command.guid).ConfigureAwait(false);
                    for (int i = 0; i < gList.Count; i++)
                    {
                        var id = await GetIdFromGuid(gList[i]).ConfigureAwait(false);
                        if (id.HasValue)
                        {
                            ven.Add(new NonlinearCalcProgress(command, id.Value));
                        }
                        else ven.Add(msg.message);
                    }
                    break;

                case SolverTaskError command:
                    gList = await ConfirmGuid(command.guid).ConfigureAwait(false);
                    for (int i = 0; i < gList.Count; i++)
                    {
                        var ids = await GetIdAndAnalysisIdFromGuid(gList[i]).ConfigureAwait(false);
                        if (ids.id.HasValue)
                        {
                            ven.Add(new TaskError(ids.id.Value, ids.analysis_id, command));
                        }
                        else ven.Add(msg.message);
                    }
                    break;

                case SolverLightButton command:
                    gList = await ConfirmGuid(command.guid).ConfigureAwait(false);
                    for (int i = 0; i < gList.Count; i++)
                    {
                        var id = await GetIdFromGuid(gList[i]).ConfigureAwait(false);
                        // No fallback here: a member without an id, or a button without an
                        // operation string, produces nothing.
                        if (id.HasValue && command.TryGetOperationString(out string op))
                        {
                            ven.Add(new TaskOperation(id.Value, op));
                        }
                    }
                    break;

                // Dropped on purpose: nothing is published for it.
                case SolverProBatLine line:
                    break;

                //Task manager actions
                case SolverNewProBatLine line:
                    // Only advances which member of a merged task later messages are reported
                    // against; nothing is published.
                    SwitchMergedGuid(line.guid, line.number);
                    break;

                default:
                    // Any other message is published unchanged.
                    ven.Add(msg.message);
                    break;
            }
            return ven;
        }
        /// <summary>
        /// Path containment check. The folder is made absolute, with "." for a null or empty
        /// folder, and given a trailing separator, so "C:\w" does not accept "C:\w2\f". Then the
        /// combined path is normalized and compared case-insensitively. For example, "..\x.txt"
        /// under "C:\w" becomes "C:\x.txt" and is rejected. An empty name or any path exception
        /// gives false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return false;
            try
            {
                string baseDir = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
                if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    baseDir += System.IO.Path.DirectorySeparatorChar;
                // A rooted fileName makes Combine return fileName itself, so it passes only if it
                // already lies under baseDir.
                string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, fileName));
                return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        private async Task<bool> AwaitWaitOne(EventWaitHandle waitHandle, int milisecondsTimeout)
        {
            return await Task.Run(() => waitHandle.WaitOne(milisecondsTimeout)).ConfigureAwait(false);
        }
        /// <summary>
        /// Posts a GetTaskId to the manager and blocks a pool thread on its event: 15 s normally,
        /// or indefinitely with a debugger attached. Returns null when there is no manager queue,
        /// on timeout, or when no id was set. It relies on the receiver calling SetId.
        /// </summary>
        private async Task<int?> GetIdFromGuid(Guid guid)
        {
            int? ven = null;
            if (toManager != null)
            {
                GetTaskId message = new GetTaskId(guid);
                toManager.EnqueueMy(message);
                int time = 15000;
                if (System.Diagnostics.Debugger.IsAttached) time = -1;
                await Task.Run(() => message.idSetEvent.WaitOne(time)).ConfigureAwait(false);
                if (message.id != null)
                {
                    ven = (int)message.id;
                }
            }
            return ven;
        }
        /// <summary>
        /// Both fields stay null when the lookup fails. analysis_id may be null even when id is
        /// set.
        /// </summary>
        private class IdAndAnalysisId
        {
            public int? id = null;
            public int? analysis_id = null;
        }
        /// <summary>
        /// Same request and timeout pattern as GetIdFromGuid, using GetTaskAndAnalysisId and
        /// SetIds.
        /// </summary>
        private async Task<IdAndAnalysisId> GetIdAndAnalysisIdFromGuid(Guid guid)
        {
            IdAndAnalysisId ven = new IdAndAnalysisId();
            if (toManager != null)
            {
                GetTaskAndAnalysisId message = new GetTaskAndAnalysisId(guid);
                toManager.EnqueueMy(message);
                int time = 15000;
                if (System.Diagnostics.Debugger.IsAttached) time = -1;
                await Task.Run(() => message.idSetEvent.WaitOne(time)).ConfigureAwait(false);
                if (message.id != null)
                {
                    ven.id = message.id;
                    ven.analysis_id = message.analysis_id;
                }
            }
            return ven;
        }

        #region actions
        /// <summary>
        /// Base type for everything carried on the queues; ProcessActionAsync tells the kinds apart
        /// only by their runtime type.
        /// </summary>
        public class Action
        {

        }

        #region Server actions
        public class StartAcceptingClientsOnServer : Action
        {
            public StartAcceptingClientsOnServer() : base() { }
        }
        #endregion

        #region UI actions
        /// <summary>
        /// Replaces the queue used to reach the UI; pending UI actions are copied over during
        /// dispatch.
        /// </summary>
        public class PassUiQueue : Action
        {
            public MyQueue<Action> queue;

            public PassUiQueue(MyQueue<Action> queue) : base()
            {
                this.queue=queue;
            }
        }
        #endregion

        #region Manager actions
        /// <summary>
        /// Routed to the server like its base. The handle and waiting time are carried along and
        /// not read here.
        /// </summary>
        public class LoadExternalClient : StartAcceptingClientsOnServer
        {
            public EventWaitHandle _done;
            public int waitingTime;

            public LoadExternalClient(EventWaitHandle _done, int waitingTime) : base()
            {
                this._done=_done;
                this.waitingTime=waitingTime;
            }
        }
        #endregion

        public class RfemClientLoaded : Action
        {
            public RfemClientLoaded() : base() { }
        }
        public class RfemClientDisconnected : Action
        {
            public RfemClientDisconnected() : base() { }
        }

        public class AddTasksToList : Action
        {
            public VelkaData.Tasks tasks;
            /// <summary>
            /// Routed unchanged to the UI queue, as are the other list and log actions below.
            /// </summary>
            public AddTasksToList(VelkaData.Tasks tasks) : base() => this.tasks = tasks;
        }
        public class AddTaskToList : Action
        {
            public VelkaData.Task task;
            public AddTaskToList(VelkaData.Task task) : base() => this.task = task;
        }
        public class AddTextToLogErr : Action
        {
            public string text;
            public AddTextToLogErr(string text) : base() => this.text = text;
        }
        public class AddDrawToDebug : Action
        {
            public string text;
            /// <summary>
            /// The shapes go to the window as they are; it turns them into its own controls.
            /// </summary>
            public List<DebugShape> shapes;
            public double max;

            public AddDrawToDebug(string text, List<DebugShape> shapes, double max) : base()
            {
                this.max = max;
                this.text = text;
                this.shapes = shapes;
            }
        }
        public class AddTextToLog : Action
        {
            public string text;
            public AddTextToLog(string text) : base() => this.text = text;
        }

        public class EditTaskStatus : Action
        {
            public VelkaData.Task task;
            public e_task_public_status status;

            public EditTaskStatus(VelkaData.Task task, e_task_public_status status) : base()
            {
                this.status = status;
                this.task = task;
            }
        }
        /// <summary>
        /// Status change addressed by guid. errorString, error_type and dependencyId are read only
        /// when status is Error.
        /// </summary>
        public class EditTaskStatusGuid : Action
        {
            public Guid guid;
            public e_task_public_status status;
            public e_error_type error_type;
            public string errorString;
            public int? dependencyId;

            public EditTaskStatusGuid(Guid guid, e_task_public_status status, string errorString = null, e_error_type error_type = e_error_type.General, int? dependencyId = null) : base()
            {
                this.status = status;
                this.guid = guid;
                this.errorString=errorString;
                this.error_type=error_type;
                this.dependencyId=dependencyId;
            }
            public enum e_error_type
            {
                General,
                Dependency,
                InternalDependency
            }
        }

        /// <summary>
        /// Sent to every side when the run ends. Without arguments it means ERROR with no info.
        /// </summary>
        public class Quit : Action
        {
            public string info = null;
            public e_result result = e_result.ERROR;
            /// <summary>Number of the error that ended the run, when one is known.</summary>
            public int? error_id = null;
            public enum e_result
            {
                OK,
                ABORTED,
                ERROR,
                /// <summary>The run itself broke down (it gave no result); reported as ERROR.</summary>
                serious
            }
            /// <summary>
            /// Both parameters are optional, so new Quit() reports ERROR.
            /// </summary>
            public Quit(e_result result = e_result.ERROR, string info = null)
            {
                this.result = result;
                this.info = info;
            }
            /// <summary>
            /// Clears info, so an OK result carries no text.
            /// </summary>
            public void SetOk()
            {
                result = e_result.OK;
                info = null;
            }
            public void SetAbort(string info)
            {
                result = e_result.ABORTED;
                this.info = info;
            }
        }

        /// <summary>
        /// Registers a group of merged analysis tasks so that later solver messages can be mapped
        /// to its members.
        /// </summary>
        public class MergedTaskStart : Action
        {
            [JsonIgnore]
            public const string name = "merged_task_start";
            public MinorTask.TaskInfo.e_merge_type typ;

            public Guid guid;
            public int taskId;

            public List<Guid> list;

            private MergedTaskStart(MinorTask.TaskInfo.e_merge_type typ, Guid taskGuid, int taskId, List<Guid> list)
            {
                this.typ = typ;
                this.guid = taskGuid;
                this.taskId = taskId;
                this.list = list;
            }
            /// <summary>
            /// Builds the action only for a non-null minor task whose first task is an Analysis;
            /// otherwise it returns false with a null result. Each entry is cast to AnalysisTask,
            /// and the first task's guid becomes the tracking key.
            /// </summary>
            public static bool CreateMergedTaskStart(MinorTask minorTask, out MergedTaskStart mergedTaskStart)
            {
                bool ret = false;
                mergedTaskStart = null;
                if (minorTask != null && minorTask.task.Count > 0 && minorTask.task[0].type == e_task.Analysis)
                {
                    List<Guid> list = new List<Guid>();
                    for (int i = 0;i < minorTask.task.Count; i++)
                    {
                        var task = (VelkaData.AnalysisTask)minorTask.task[i];

                        list.Add(task.guid);
                    }
                    mergedTaskStart = new MergedTaskStart(MinorTask.TaskInfo.GetMergeType(minorTask.vd.vd, minorTask.task),
                        minorTask.task[0].guid, (int)minorTask.task[0].GetAnalysisId(), list);
                    ret = true;
                }
                return ret;
            }
        }

        /// <summary>
        /// Wraps a ComMessage. Incoming ones are converted by ConvertMessage, and outgoing ones
        /// carry converted results.
        /// </summary>
        public class Message : Action
        {
            public ComMessage message;
            
            public Message(ComMessage message) : base()
            {
                this.message = message;
            }
        }
        /// <summary>
        /// Request sent to the manager. SetId stores the id before signalling, so the waiter in
        /// GetIdFromGuid reads it after WaitOne returns.
        /// </summary>
        public class GetTaskId : Action
        {
            public Guid guid;
            public int? id { get; private set; } = null;
            public EventWaitHandle idSetEvent = new AutoResetEvent(false);

            public GetTaskId(Guid guid) : base()
            {
                this.guid=guid;
            }

            public void SetId(int id)
            {
                this.id = id;
                idSetEvent.Set();
            }
        }
        /// <summary>
        /// Answered directly by the dispatch loop with the current quit flag; a caller waits on
        /// quitSetEvent for the answer.
        /// </summary>
        public class GetIsQuitRequest : Action
        {
            public bool? quit { get; private set; } = null;
            public EventWaitHandle quitSetEvent = new AutoResetEvent(false);

            public GetIsQuitRequest() : base()
            {
            }

            public void SetIsQuitRequest(bool quit)
            {
                this.quit = quit;
                quitSetEvent.Set();
            }
        }
        /// <summary>
        /// Like GetTaskId, but also returns the analysis id, which may be null.
        /// </summary>
        public class GetTaskAndAnalysisId : Action
        {
            public Guid guid;
            public int? id { get; private set; } = null;
            public int? analysis_id { get; private set; } = null;
            public EventWaitHandle idSetEvent = new AutoResetEvent(false);

            public GetTaskAndAnalysisId(Guid guid) : base()
            {
                this.guid = guid;
            }

            public void SetIds(int id, int? analysis_id)
            {
                this.id = id;
                this.analysis_id = analysis_id;
                idSetEvent.Set();
            }
        }
        /// <summary>
        /// Routed to the manager; it is built from the RFEM file path or the saved input file.
        /// </summary>
        public class LoadInput : Action
        {
            public string filePath { get; private set; }
            public EventWaitHandle idSetEvent = new AutoResetEvent(false);

            public LoadInput(string filePath)
            {
                this.filePath = filePath;
            }
        }
        /// <summary>
        /// Routed unchanged to the manager.
        /// </summary>
        public class MinorTaskEnd : Action
        {
            public Guid guid;

            public MinorTaskEnd(Guid guid)
            {
                this.guid = guid;
            }
        }
        public class AddMinorTask : Action
        {
            public Guid guid;
            public int id;
            public AddMinorTask(Guid guid, int id)
            {
                this.guid = guid;
                this.id = id;
            }
        }
        #endregion
        public NewCommunication()
        {

        }

        /// <summary>
        /// Only the outgoing queue is kept; it becomes the target of UI-bound actions.
        /// </summary>
        public void AddUi(MyQueue<Action> fromUi, MyQueue<Action> toUi)
        {
            this.toUi = toUi;
        }

        /// <summary>
        /// Only the outgoing queue is kept; GetIdFromGuid and the other manager lookups need it to
        /// be set, or they return nothing.
        /// </summary>
        public void AddManager(MyQueue<Action> fromManager, MyQueue<Action> toManager)
        {
            this.toManager = toManager;
        }

        /// <summary>
        /// Only the outgoing queue is kept; it becomes the target of server-bound actions.
        /// </summary>
        public void AddServer(MyQueue<Action> fromManager, MyQueue<Action> toServer)
        {
            this.toServer = toServer;
        }
    }
}
