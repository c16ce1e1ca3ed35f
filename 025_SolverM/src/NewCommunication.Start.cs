using System;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using SolverMc;

namespace SolverM
{
    public partial class NewCommunication
    {
        /// <summary>
        /// Opens the progress window of a run (set by the window build); it gets the run's token,
        /// the hub queue and the queue of the window, and tells whether the window came up.
        /// </summary>
        public static Func<CancellationTokenSource, MyQueue<Action>, MyQueue<Action>, bool> ShowUiStarter { get; set; }

        /// <summary>
        /// The hub of one run. actions is the hub's own queue, toManager the manager's. With the
        /// StartServer bit of set the hub starts the TCP server at serverAddress (a free port
        /// when none was given); with ConnectToServer it connects to the server of another
        /// manager there and passes its messages on; with ShowUi it opens the progress window.
        /// </summary>
        public NewCommunication(CancellationTokenSource cts, MyQueue<Action> actions, MyQueue<Action> toManager, Communication.Address serverAddress, Manager.e_system system, int set, string workingFolder)
        {
            this.cts = cts;
            this.actions = actions;
            this.toManager = toManager;
            this.system = system;

            if (Functions.BitIsSet(set, (int)Manager.e_set.StartServer))
            {
                this.toServer = new MyQueue<Action>();
                this.server = new Communication.Server(serverAddress ?? new Communication.Address(), workingFolder, actions, this.toServer, cts.Token);
            }
            else if (Functions.BitIsSet(set, (int)Manager.e_set.ConnectToServer) && serverAddress != null)
            {
                this.client = Communication.Client.ConnectAsync(serverAddress, cts.Token).GetAwaiter().GetResult();
                this.toServer = new MyQueue<Action>();
                MyQueue<Action> queue = this.toServer;
                Communication.Client c = this.client;
                Task.Run(async () =>
                {
                    // Without a server of its own the hub passes each message on to the other
                    // manager's server, until the run quits.
                    while (!cts.IsCancellationRequested)
                    {
                        while (queue.IsEmpty && !cts.IsCancellationRequested) queue.itemAdded.WaitOne(100);
                        if (!queue.TryDequeue(out Action a)) continue;
                        if (a is Message m && m.message != null)
                            await c.SendMessageWithLenght(Communication.ConvertMessageToString(m.message)).ConfigureAwait(false);
                        else if (a is Quit)
                            break;
                    }
                    c.Dispose();
                });
            }

            if (Functions.BitIsSet(set, (int)Manager.e_set.ShowUi) && ShowUiStarter != null)
            {
                MyQueue<Action> ui = new MyQueue<Action>();
                if (ShowUiStarter(cts, actions, ui))
                    this.toUi = ui;
                else
                    Log.Warning("Progress window could not be opened.");
            }
        }
    }
}
