/*
 * Runs one import of an input model file into a newly built structural model and analysis model on
 * a BackgroundWorker, while the calling thread blocks until the outcome is known. Import decodes
 * positional arguments into fields, then either hands the worker to the import UI or starts it
 * directly, and waits on a ManualResetEvent. The worker thread applies any requested UI culture
 * and runs DoImportAsync. Its ImportResult reaches the caller through RunWorkerCompleted, which
 * stores it in result and then signals the event. When a channel name is given, the same result is
 * also sent as length-prefixed XML over a named pipe.
 */
using GALVENO.Common;
using CI.Imports;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using MidasSupport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace MidasLinkConsole
{
    class MidasImporter
    {
        /// <summary>
        /// Set only by RunWorkerCompleted and never reset, so Import returns only after the worker
        /// has finished and result holds the outcome.
        /// </summary>
        ManualResetEvent mre;
        ImportResult result;

        string inputFile = null;
        string workDir = null;
        /// <summary>
        /// Stays null when no third argument is given, and then DoImportAsync opens no pipe.
        /// </summary>
        string channelName = null;
        bool showUI = false;

        /// <summary>
        /// Guards single use, because mre stays signalled after the first run and a second wait
        /// would return at once with the old result.
        /// </summary>
        bool isUsed;

        internal string InputFile { get { return inputFile; } }
        internal string WorkDir { get { return workDir; } }
        internal string ChannelName { get { return channelName; } }
        internal bool ShowUI { get { return showUI; } }

        internal MidasImporter()
        {
            mre = new ManualResetEvent(false);
            result = null;
        }

        internal ImportResult Import(string[] args)
        {
            if (isUsed)
                throw new InvalidOperationException($"Method {nameof(MidasImporter)}.{nameof(Import)} can be called only once");
            isUsed = true;

            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;

            // Decode arguments
            inputFile = args[0].Substring(6);
            if (args.Length > 1)
            {
                workDir = args[1].Substring(9);
            }
            else
            {
                // Without a second argument the working directory falls back to the application's
                // base directory.
                workDir = AppDomain.CurrentDomain.BaseDirectory;
            }

            if (args.Length > 2)
            {
                channelName = args[2].Substring(9);
            }
            else
            {
                channelName = null;
            }

            showUI = false;
            // The UI flag is matched case-insensitively and only at position three, so any later
            // option arguments need three arguments before them.
            if (args.Length > 3 && args[3].ToLower() == "-showui")
            {
                showUI = true;
            }
            // culture option
            if (args.Length > 4)
            {
                // Positions four and five each go through DispatchParameters, so either may hold
                // the culture or the options argument.
                DispatchParameters(args[4]);
            }
            // options
            if (args.Length > 5)
            {
                DispatchParameters(args[5]);
            }
            if (ShowUI)
            {
                Uri icon = new Uri("/SyneLin.ImportUI;component/Images/MidasIT.png", UriKind.Relative);
                SyneLin.ImportUI.ImportWorker importWorker = new SyneLin.ImportUI.ImportWorker();
                importWorker.Run(this, backgroundWorker, icon, System.Threading.Thread.CurrentThread.CurrentUICulture);
            }
            else
            {
                // The importer itself is the worker argument, which lets the static DoWork handler
                // read its fields.
                backgroundWorker.RunWorkerAsync(this);
            }

            // Blocks until RunWorkerCompleted calls mre.Set.
            mre.WaitOne();
            return result;
        }
        private void DispatchParameters(string par)
        {
            // "-culture:" and "-options:" are both nine characters long, so one length strips
            // either prefix. An argument shorter than nine characters throws, and any other prefix
            // is ignored.
            string parstring = par.Substring("-culture:".Length);
            var partype = par.Substring(0, 9);
            switch (partype)
            {
                case "-culture:":
                    SetCulture(parstring);
                    return;
                case "-options:":
                    SetImportSetup(parstring);
                    return;
            }
        }
        private void SetImportSetup(string inputXmlFile)
        {
            // Deserializes the XML file at the given path into importSetup.
            using (var reader = XmlReader.Create(inputXmlFile))
            {
                var mySerializer = new System.Xml.Serialization.XmlSerializer(typeof(ImportToIDSetup));
                importSetup = (ImportToIDSetup)mySerializer.Deserialize(reader);
            }
        }
        System.Globalization.CultureInfo requiredCulture = null;
        ImportToIDSetup importSetup = null;

        private void SetCulture(string cult)
        {
            requiredCulture = new System.Globalization.CultureInfo(cult);
            // This sets the culture only on the calling thread, so DoWork reads requiredCulture
            // and applies it again on the worker thread.
            System.Threading.Thread.CurrentThread.SetCurrentUICulture(requiredCulture, null);
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception escaping DoWork takes precedence over cancellation. DoImportAsync
            // catches its own exceptions, so this branch covers failures outside it.
            if (e.Error != null)
            {
                result = new ImportResult()
                {
                    Status = ImportStatus.ErrorOccured,
                    Error = ImportError.ExceptionOccured,
                    ErrorMessage = e.Error.ToString(),
                };
            }
            else if (e.Cancelled)
            {
                // A cancelled run drops whatever DoWork produced and reports only the Cancelled
                // status.
                ImportResult importResult = new ImportResult();
                importResult.Status = ImportStatus.Cancelled;
                result = importResult;
            }
            else
            {
                result = (ImportResult)e.Result;
            }

            mre.Set();
        }

        static void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            var imp = (MidasImporter)e.Argument;
            var requiredCult = imp.requiredCulture;
            // set custom culture for the task
            if (requiredCult != null)
            {
                System.Threading.Thread.CurrentThread.SetCurrentUICulture(requiredCult, null);
            }
            // The async import's ImportResult becomes e.Result, which RunWorkerCompleted reads
            // when there was neither an error nor a cancellation.
            e.Result = TaskExtensionWithUiThreadChecks.GetResultOnNonUiThread(imp.DoImportAsync(worker, e, imp.InputFile, imp.WorkDir, imp.ChannelName));
        }

        async Task<ImportResult> DoImportAsync(BackgroundWorker worker, DoWorkEventArgs e, string inputFile, string workDir, string channelName)
        {
            NamedPipeClientStream pipeStream = null;
            ImportResult importResult = new ImportResult();
            try
            {
                if (channelName != null)
                {
                    // Connects on the local machine (".") to a pipe named from a fixed prefix plus
                    // the channel name, both for reading and writing.
                    pipeStream = new NamedPipeClientStream(".", string.Format("IdeaPipe{0}", channelName), PipeDirection.InOut);
                    // Waits up to 10000 ms for the caller's pipe server; a timeout is caught by
                    // the outer catch, which marks the returned result as an error.
                    pipeStream.Connect(10000);
                }

                var mprlManager = new SyneLin.MprlManager.MprlManager();
                var thisEnt = new FileInfo(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

                StructuralModel structModel = null;
                AnalysisModel.IAnalysisModel analysisModel = null;
                try
                {
                    // The structural model database is created in the working directory under its
                    // default file name.
                    structModel = new StructuralModel(Path.Combine(workDir, DefaultFileNames.StructModelDatabase), mprlManager, null, null, false);
                    IAnalysisModelManager analysisModelManagerEntity = structModel.AnalysisModelManagerData;
                    var analsysisModelDesc = new AnalysisModelDescriptor();
                    analsysisModelDesc.AnalysisSolverType = GALVENO.Results.SolverType.K2;
                    analsysisModelDesc.RelativePath = DefaultFileNames.K2SolverRelativeResultLocation;
                    // Example: the result file lies at workDir, then the analysis model directory,
                    // then the K2 relative path; the same descriptor is registered with the
                    // model's manager first.
                    var analysisModelFilePath = Path.Combine(workDir, DefaultFileNames.AnalysisModelDirectory, analsysisModelDesc.RelativePath);

                    analysisModelManagerEntity.AddDescriptor(analsysisModelDesc);
                    analysisModel = AnalysisModel.AnalysisModelK2.GetInstance(analysisModelFilePath);

                    IDictionary<string, object> structModelUserEnt = structModel.ContainerStorage.NamedInstanceMap;
                    // The origin record, stored under "ModelGenerator", keeps the input file path
                    // in the structural model's named instance map.
                    var model = new StructuralModelOrigin("MidasLink", "CI.StructModel.Tools.Midas.StructModelGenerator", inputFile);
                    model.VersionOriginalData = "Civil";
                    // The extension check ignores case, so "bridge.MGT" is tagged "Gen"; every
                    // other extension keeps "Civil".
                    if (Path.GetExtension(inputFile).ToLower() == ".mgt")
                        model.VersionOriginalData = "Gen";
                    structModelUserEnt.Add("ModelGenerator", model);

                    // Fill in structural model
                    StructuralModelFromMidas structoModelFromMidas = new StructuralModelFromMidas();
                    var structureFixPath = Path.Combine(workDir, DefaultFileNames.StructModelDatabase);
                    IList<GALVENO.Services.NonConformity.INonConformityIssue> nonConf = new List<GALVENO.Services.NonConformity.INonConformityIssue>();
                    // Example: "C:\m\a.mcb" gives "C:\m\a.mid", which is passed alongside the
                    // input file.
                    var midConvPath = Path.ChangeExtension(inputFile, "mid");
                    // The worker is passed in as well, and nonConf may be filled with the issues
                    // found during the conversion.
                    var res = structoModelFromMidas.UpdateStructuralModel(worker, structModel, analysisModel, inputFile, midConvPath, nonConf);
                    if (res)
                    {
                        var param = new ServiceInputData
                        {
                            StructModelWorkingDirectory = workDir,
                            StructuralModel = structModel
                        };
                        // create TDProj
                        await GALVENO.Prestress.TendonDesignerProject.TendonDesignerProject.CreateTendonDesignerProjectAsync(param, null, null, true);

                        // The issues list is returned only on success; on a false result the
                        // status is an error with no message.
                        importResult.IsStructModel = true;
                        importResult.Status = ImportStatus.Succeeded;
                        importResult.NonConfEntities = nonConf;
                    }
                    else
                    {
                        importResult.Status = ImportStatus.ErrorOccured;
                        importResult.IsStructModel = false;
                        importResult.AreResults = false;
                    }
                }
                catch (Exception ex)
                {
                    importResult.Status = ImportStatus.ErrorOccured;
                    importResult.Error = ImportError.ExceptionOccured;
                    importResult.ErrorMessage = ex.ToString();
                    // This marks the process as failed, though Main starts with -1 anyway and
                    // changes it only on success.
                    Environment.ExitCode = -1;
                }
                finally
                {
                    // close open handles
                    if (structModel != null)
                    {
                        // Both models are closed in finally so their files are released before the
                        // result is sent, even after an exception.
                        structModel.Close();
                        structModel.Dispose();
                        structModel = null;
                    }


                    if (analysisModel != null)
                    {
                        analysisModel.Dispose();
                        analysisModel = null;
                    }
                }


                // The status is set to Cancelled before serializing, so the pipe client sees the
                // cancellation too, and e.Cancel makes RunWorkerCompleted take its cancelled
                // branch.
                if (e.Cancel || worker.CancellationPending)
                {
                    e.Cancel = true;
                    importResult.IsStructModel = false;
                    importResult.Status = ImportStatus.Cancelled;
                }

                if (pipeStream != null)
                {
                    // The result is serialized to indented UTF-8 XML in memory first, so its byte
                    // length is known before anything is written.
                    using (var ms = new XmlTextWriter(new MemoryStream(), Encoding.UTF8))
                    {
                        ms.Formatting = Formatting.Indented;

                        var mySerializer = new System.Xml.Serialization.XmlSerializer(importResult.GetType());
                        mySerializer.Serialize(ms, importResult);
                        var buffer = ((MemoryStream)ms.BaseStream).ToArray();
                        // Disposing the BinaryWriter also closes the pipe stream it wraps.
                        using (var writer = new BinaryWriter(pipeStream))
                        {
                            // Wire format: a four-byte little-endian length from
                            // BinaryWriter.Write(int), followed by exactly that many XML bytes.
                            writer.Write(buffer.Length);
                            writer.Write(buffer);
                            writer.Flush();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures to connect to or write to the pipe, among others. A result that
                // fails here never reaches the pipe client and is only returned.
                importResult.Status = ImportStatus.ErrorOccured;
                importResult.Error = ImportError.ExceptionOccured;
                importResult.ErrorMessage = ex.ToString();
            }
            finally
            {
                if (pipeStream != null)
                {
                    pipeStream.Dispose();
                    pipeStream = null;
                }
            }
            return importResult;
        }
    }
}
