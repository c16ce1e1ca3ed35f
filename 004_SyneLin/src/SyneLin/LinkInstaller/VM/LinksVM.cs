/*
 * Holds the link list. It wraps each Model.Link in a LinkVM and, once the dispatcher is idle,
 * checks every link's status on a BackgroundWorker. DoWork checks the items in parallel and
 * reports progress as a percentage, which lands in ProgressValue. Completion raises a change
 * notification for IsBusy. CheckStatus runs an external setup tool, reads a JSON list of key/value
 * pairs from its output, and posts the resulting flags and error text to the LinkVM through the
 * application dispatcher.
 */
using GALVENO.Common;
using GALVENO.Common.Tools;
using SyneLin.LinkInstaller.Model;
using PrideZa.Diagnostics;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace SyneLin.LinkInstaller.VM
{
    public class LinksVM : NotifyPropertyChangedImpl
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.linksviewmodel");

        List<Model.Link> source;

        List<LinkVM> myItems;
        System.ComponentModel.BackgroundWorker myWorker;
        double progressVal;

        public LinksVM(List<Model.Link> source)
        {
            this.source = source;
            CreateVM();
            // CreateVM must run first, because the status check started here walks Items.
            InitializeLinkStatus();
        }

        private void InitializeLinkStatus()
        {

            ideaLogger.LogDebug("InitializeLinkStatus");

            myWorker = new System.ComponentModel.BackgroundWorker();
            myWorker.WorkerReportsProgress = true;
            myWorker.WorkerSupportsCancellation = true;
            myWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            myWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
            myWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            RunBackgroundWorkerOnIdle(myWorker);
        }

        private void RunBackgroundWorkerOnIdle(System.ComponentModel.BackgroundWorker worker)
        {
            // At ContextIdle priority the worker starts only after the dispatcher has finished
            // higher-priority work such as layout and rendering. RunWorkerAsync is called on the
            // UI thread inside this callback, so ProgressChanged and RunWorkerCompleted are raised
            // back on that thread.
            Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.ContextIdle,
                new Action(() =>
                {
                    worker.RunWorkerAsync();
                }));

        }

        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // IsBusy has no setter, so this notification is what lets bindings re-read it once the
            // worker stops, whether it finished or was cancelled.
            this.RaisePropertyChanged(nameof(IsBusy));
        }

        private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ProgressValue = e.ProgressPercentage;
        }

        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

            int progress = 0;
            int count = Items.Count();
            object progressLock = new object();

            // Items are checked concurrently, so CheckStatus may run on several thread-pool
            // threads at once. With no items the body never runs, so a count of zero never reaches
            // the division below.
            System.Threading.Tasks.Parallel.ForEach(Items, (link, state) =>
            {
                if (worker.CancellationPending)
                {
                    // A stop requested through Cancel is seen only before an item starts;
                    // iterations already running still finish their checks.
                    e.Cancel = true;
                    state.Stop();
                    return;
                }

                if (link.IsHyperlink)
                {
                    CheckStatus_url(link);
                }
                else
                {
                    CheckStatus(link);
                }

                lock (progressLock)
                {
                    // The lock keeps each increment and its report together, so the percentages
                    // rise in order. With three items the reports are 33, 66 and 100.
                    worker.ReportProgress((++progress) * 100 / count);
                }
            });
        }

        private static void CheckStatus_url(LinkVM link)
        {
            // Hyperlinks run no tool. They are marked initialized and not installed, and the
            // application counts as present.
            link.IsInitialized = true;
            link.IsInstalled = false;
            link.AppInstalled = true;
        }

        public static void CheckStatus(LinkVM link)
        {
            ideaLogger.LogDebug("CheckStatus " + link?.Name);

            // Without a command expression there is nothing to run, so the link only gets the
            // Status N/A message.
            if (string.IsNullOrEmpty(link.CheckStatusCmdExpression))
            {
                ideaLogger.LogInformation("CheckStatus : Check status command for " + link.Name + ", CheckStatisExpession is null - leaving" );
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    link.ErrorMsg = "Status N/A";
                    link.IsInitialized = true;
                }));

                return;
            }

            try
            {
                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                ideaLogger.LogDebug($"CheckStatus : Searching for setup tool for link '{link?.Name}' baseDir '{baseDir}' expression '{link.CheckStatusCmdExpression}'");

                // Throws FileNotFoundException when the tool is not next to the application or one
                // folder up; the catch below turns that into the link's error message.
                string fullName = PrideZa.NetSetupHelper.Tools.NetFolderHelper.FindNetFolder(baseDir, link.CheckStatusCmdExpression);

                //start CheckStatus via console and check if APS is already present
                string arguments = string.IsNullOrWhiteSpace(link.CheckStatusCmdArguments) ? string.Empty : link.CheckStatusCmdArguments + " ";
                // Configured arguments come first and LS APS is always appended. With arguments -x
                // the tool gets -x LS APS; with none it gets just LS APS.
                arguments += "LS APS";


                ideaLogger.LogInformation($"CheckStatus : Link name {link.Name} command: {fullName} args : {arguments}");
                string outputStr;
                string errStr;
                //do the main thing
                int result = ProcessHelper.RunProcess(fullName, arguments, out outputStr, out errStr);
                //log it
                ideaLogger.LogInformation($"CheckStatus :  Link name {link.Name} The result of command {fullName} with arguments {arguments} is {result}");
                ideaLogger.LogDebug("Output is {outputStr}", outputStr);
                ideaLogger.LogDebug("Error is {errStr}", errStr);

                // The JSON array is cut out from the first [ to the last ], so any text before or
                // after it is ignored. If ] appears only before [, Substring gets a negative
                // length, and the resulting exception ends in the catch below.
                int index = outputStr.IndexOf("[");
                int lastIndex = outputStr.LastIndexOf("]");

                if (index < 0 || lastIndex < 0)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        link.ErrorMsg = "Status N/A";
                        link.IsInitialized = true;
                    }));

                    return;
                }




                string trimmed = outputStr.Substring(index, lastIndex - index + 1);
                JsonSerializer sc = JsonSerializer.CreateDefault();


                
                // Each pair is read from an object with Key and Value properties. For example,
                // [{"Key":"APS","Value":"1"},{"Key":"LS","Value":"0"}] sets AppInstalled and
                // leaves IsInstalled unchanged.
                KeyValuePair<string, string >[] data = JsonConvert.DeserializeObject<KeyValuePair<string, string>[]>(trimmed);

                if (data != null)
                {
                    // This clear is queued before any ERR assignment below, and posts of equal
                    // priority run in queue order, so a reported error is not wiped out.
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        link.ErrorMsg = null;
                    }));
                    bool anyRecognized = false;
                    foreach (var item in data)
                    {
                        if (item.Key == "APS")
                        {
                            anyRecognized = true;
                            // Only the exact value 1 sets a flag; any other value leaves the flag
                            // as it was.
                            if (item.Value == "1")
                            {
                                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                {
                                    link.AppInstalled = true;
                                }));
                            }
                        }
                        if (item.Key == "LS")
                        {
                            anyRecognized = true;
                            if (item.Value == "1")
                            {
                                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                                {
                                    link.IsInstalled = true;
                                }));
                            }
                        }
                        //check for errors
                        if (item.Key == "ERR")
                        {
                            anyRecognized = true;
                            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                link.ErrorMsg = item.Value;
                            }));
                        }
                    }
                    // Output that parses but holds none of APS, LS or ERR is shown as a format
                    // error with the raw JSON appended.
                    if (!anyRecognized)
                    {
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            link.ErrorMsg = "Nesprávný formát: " + trimmed;
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing tool or output that is not valid JSON, becomes
                // the link's error message.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    link.ErrorMsg = ex.Message;
                }));
            }
            // Reached after a successful parse or after the catch. Unlike the other updates, this
            // assignment runs on the calling thread rather than through the dispatcher.
            link.IsInitialized = true;
        }

        private void CreateVM()
        {
            myItems = new List<LinkVM>();
            foreach (var it in source)
            {
                var item = new LinkVM(it);
                myItems.Add(item);
            }
        }

        public List<LinkVM> Items
        {
            get { return myItems; }
        }

        public bool IsBusy
        {
            get
            {
                return myWorker.IsBusy;
            }
        }

        public double ProgressValue
        {
            get
            {
                return progressVal;
            }
            set
            {
                progressVal = value;
                this.RaisePropertyChanged(nameof(ProgressValue));
            }
        }

        internal void Cancel()
        {
            if (myWorker.WorkerSupportsCancellation)
            {
                // CancelAsync only sets CancellationPending, which DoWork reads before each item.
                myWorker.CancelAsync();
            }
        }
    }
}
