/*
 * Connects an external structural-model import to the application's model and result services.
 * Import runs a console importer on a source file, opens the resulting structural model database
 * in the working directory, and wraps it with a project result manager in a new ServiceInputData
 * that is returned through the ref parameter. UpdateModel does the same import. It then hands the
 * caller's existing structural model and the freshly imported one to a conversion on a
 * BackgroundWorker, and blocks on a ManualResetEvent until the completion handler stores the
 * outcome in updateResult. When the conversion fails or yields no result, the caller's previous
 * input parameter is handed back.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Globalization;
using System.ComponentModel;

using GALVENO.Services;
using SyneLin.MPRL;
using SyneLin.ImportUI;
using MidasLink.Properties;
using GALVENO.Common;
using GALVENO.StructModel;
using SyneLin.OpenModel;
using CI.Imports;
using SyneLin.Conversion;
using System.Reflection.Metadata;
using PrideZa.LibraryConverter;
using System.Threading;
using GALVENO.StructModel.Tools.Abaqus;
using GALVENO.Services.Common;
using GALVENO.Results;
using AnalysisModel;
using GALVENO.Services.NonConformity;

namespace GALVENO.StructModel.Tools.Midas
{
    [System.Reflection.Obfuscation(Feature = "renaming")]
    public class StructModelGenerator : IStructModelGenerator
    {
        #region Private variables

        private string workingPath;
        private string sourceFilePath;
        /// <summary>
        /// UpdateModel replaces this with a new manager on every call, and Import does not read it.
        /// </summary>
        private IMprlManager mprl;
        private bool showUI = true;
        private ServiceInputData serviceInputData;
        /// <summary>
        /// Caller's input parameter, captured by UpdateModel before it clears the ref argument. Its
        /// structural model goes to the conversion, and it is the value restored when the update
        /// fails.
        /// </summary>
        private IServiceInputParam currentServiceInputData;
        /// <summary>
        /// UpdateModel resets it before starting the worker and then waits on it.
        /// RunWorkerCompleteds sets it once updateResult holds the outcome.
        /// </summary>
        ManualResetEvent mre;
        /// <summary>
        /// Outcome of the background conversion. RunWorkerCompleteds writes it and UpdateModel
        /// reads it after the wait; null means no result arrived.
        /// </summary>
        CI.Imports.ImportResult updateResult;
        /// <summary>
        /// One logger shared by all instances; only Import writes to it.
        /// </summary>
        static PrideZa.Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("midas.structmodelgenerator");
        #endregion

        #region Properties
        /// <summary>
        /// Working path.
        /// </summary>
        public string WorkingPath
        {
            get { return this.workingPath; } 
            set { workingPath = value; }
        }
        
        /// <summary>
        /// Source file path.
        /// </summary>
        public string SourceFilePath
        {
            get { return this.sourceFilePath; }
            set { sourceFilePath = value; }
        }

        /// <summary>
        /// MPRL.
        /// </summary>
        public IMprlManager Mprl
        { 
            get { return this.mprl; }
            set { this.mprl = value; }
        }
        /// <summary>
        /// DoUpdateWork reads the newly imported model through this property, so it must hold the
        /// data built in UpdateModel before the worker starts.
        /// </summary>
        public ServiceInputData ServiceInputData
        {
            get { return serviceInputData; }
            set { serviceInputData = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public StructModelGenerator()
        {
            mre = new ManualResetEvent(false);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Show user interface during import?
        /// </summary>
        public bool ShowUI 
        { 
            get { return this.showUI; } 
            set { this.showUI = value; }
        }

        /// <summary>
        /// Gets if can update native model.
        /// </summary>
        public bool CanUpdateOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// Gets if can update IDEA part with current native model data.
        /// </summary>
        public bool CanUpdateModel
        {
            get
            {
                // The first of the keys 1019, 1033, 1037, 1041 and 1046 that holds a non-null
                // value decides the result, and later keys are not consulted. For example, 1019
                // holding 0u and 1033 holding 1u gives false. If no key holds a value, the result
                // is false. Each value must be a boxed uint, because the unboxing cast throws for
                // any other type.
                object updateNodes;
                DE.Instance.Data.TryGetValue(1019, out updateNodes);
                if (updateNodes != null)
                {
                    return (uint)updateNodes != 0;
                }
                object createEnforcedDisp;
                DE.Instance.Data.TryGetValue(1033, out createEnforcedDisp);
                if (createEnforcedDisp != null)
                {
                    return (uint)createEnforcedDisp != 0;
                }
                object createPointForces;
                DE.Instance.Data.TryGetValue(1037, out createPointForces);
                if (createPointForces != null)
                {
                    return (uint)createPointForces != 0;
                }
                object createLineForces;
                DE.Instance.Data.TryGetValue(1041, out createLineForces);
                if (createLineForces != null)
                {
                    return (uint)createLineForces != 0;
                }
                object updateLoads;
                DE.Instance.Data.TryGetValue(1046, out updateLoads);
                return (updateLoads != null && (uint)updateLoads != 0);
            }
        }

        /// <summary>
        /// Gets if can recalculate native model with current IDEA data.
        /// </summary>
        public bool CanRecalculateModel
        {
            get { return false; }
        }

        /// <summary>
        /// Required culture.
        /// </summary>
        public CultureInfo RequiredCulture { get; set; }

        /// <summary>
        /// Returns if can edit ModelerData of model origin.
        /// </summary>
        public bool CanEditModelerData
        {
            get { return false; }
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        public void Initialize(object param)
        {
        }

        /// <summary>
        /// Imports file to IDEA part.
        /// </summary>
        /// <param name="workingPath">Working directory.</param>
        /// <param name="sourceFilePath">Source file path.</param>
        /// <param name="mprl">MPRL manager.</param>
        /// <param name="importSettingParam">Import setting param.</param>
        /// <param name="serviceInputParam">Input parameter used for recalculation</param>
        /// <returns>Import result.</returns>
        public IImportResult Import(string workingPath, string sourceFilePath, IMprlManager mprl,
            object importSettingParam, ref IServiceInputParam serviceInputParam)
        {
            // Cleared first, so a failed import leaves the caller with null rather than a stale
            // parameter.
            serviceInputParam = null;

            CI.Imports.IImportResult res = CI.Imports.ImportTools.RunImporter(sourceFilePath, workingPath, "MidasLinkConsole.exe", true, this.RequiredCulture, new ImportToIDSetup());
            if (res.Status != CI.Imports.ImportStatus.OK)
            {
                ideaLogger.LogInformation("Import : Failed '" + sourceFilePath + "'");
                return res;
            }
            else
            {
                ideaLogger.LogInformation("Import : Succeeded '" + sourceFilePath + "'");
            }

            GALVENO.StructModel.StructuralModel structuralModel = null;
            // Only a structural-model import produces a database to open. Otherwise the
            // StructuralModel stays null and the service data carries none.
            if (res.IsStructModel)
            {
                structuralModel = new GALVENO.StructModel.StructuralModel(
                    Path.Combine(workingPath, GALVENO.Common.DefaultFileNames.StructModelDatabase), // To open CSM DB
                    mprl, null, null, false);
            }
            
            ServiceInputData serviceInputData = new ServiceInputData();
            serviceInputData.StructuralModel = structuralModel;
            serviceInputData.StructModelWorkingDirectory = workingPath;

            SolverResultManagerFactory solverResultManagerFactory = new SolverResultManagerFactory(serviceInputData);
            // The result manager reads analysis models from the working directory's analysis model
            // folder. It builds each model from its path through AnalysisModelK2, and builds
            // solver result managers through the factory bound to the same service data.
            serviceInputData.ProjectResultManager = new ProjectResultManager(GALVENO.Common.DefaultFileNames.GetAnalysisModelDir(workingPath),
                path => AnalysisModelK2.GetInstance(path.ToString()),
                solverResultManagerFactory.Create,
                structuralModel
                );

            serviceInputParam = serviceInputData;
            return res;
        }

        /// <summary>
        /// Imports solver input-output to IDEA StructModel.
        /// </summary>
        /// <param name="workingPath"></param>
        /// <param name="serviceInputParam"></param>
        /// <param name="importParam">Source file path.</param>
        /// <returns>Import result.</returns>
        public IImportResult UpdateModel(string workingPath, ref IServiceInputParam serviceInputParam, object importParam)
        {
            // A null or empty import parameter fails at once, before any field changes, and leaves
            // serviceInputParam as the caller passed it.
            string filePath = importParam?.ToString();
            if (string.IsNullOrEmpty(filePath))
            {
                return new ImportResult()
                {
                    IsStructModel = false,
                    AreResults = false,
                    Status = ImportStatus.GeneralError,
                    NonConformity = string.Empty,
                    NonConfEntities = null
                };
            }
            
            // Kept in fields because DoUpdateWork is static and reaches this state only through
            // the generator passed as the worker argument.
            this.workingPath = workingPath;
            this.mprl = new SyneLin.MprlManager.MprlManager();
            this.sourceFilePath = filePath;
            this.RequiredCulture = Thread.CurrentThread.CurrentUICulture ;
            // Saved before serviceInputParam is cleared; it is both a conversion input and the
            // value restored on failure.
            this.currentServiceInputData = serviceInputParam;

            serviceInputParam = null;

            // Run importer
            CI.Imports.IImportResult res = CI.Imports.ImportTools.RunImporter(sourceFilePath, workingPath, "MidasLinkConsole.exe", true, this.RequiredCulture, new ImportToIDSetup());
            if (res.Status != ImportStatus.OK)
            {
                return res;
            }

            GALVENO.StructModel.StructuralModel structuralModel = null;
            if (res.IsStructModel)
            {
                structuralModel = new GALVENO.StructModel.StructuralModel(
                    Path.Combine(workingPath, GALVENO.Common.DefaultFileNames.StructModelDatabase), // To open CSM DB
                    this.mprl, null, null, false);
            }
            
            // Create a new input param
            this.serviceInputData = new ServiceInputData();
            // The new data is stored in the field, not a local, so DoUpdateWork can read the
            // imported model through the ServiceInputData property.
            this.serviceInputData.StructuralModel = structuralModel;
            this.serviceInputData.StructModelWorkingDirectory = workingPath;

            SolverResultManagerFactory solverResultManagerFactory = new SolverResultManagerFactory(serviceInputData);
            serviceInputData.ProjectResultManager = new ProjectResultManager(GALVENO.Common.DefaultFileNames.GetAnalysisModelDir(workingPath),
                path => AnalysisModelK2.GetInstance(path.ToString()),
                solverResultManagerFactory.Create,
                structuralModel
                );

            if (res.Status != ImportStatus.OK)
            {
                serviceInputParam = currentServiceInputData;    // Restore old serviceInputParam
                return res;
            }

            // Cleared and reset before the worker starts. This way the wait below ends only on
            // this run's completion, and a run that reports nothing is seen as null.
            this.updateResult = null;
            mre.Reset();

            BackgroundWorker updateWorker = new BackgroundWorker();
            updateWorker.DoWork += new DoWorkEventHandler(DoUpdateWork);
            updateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleteds);
            updateWorker.WorkerReportsProgress = true;
            updateWorker.WorkerSupportsCancellation = true;
            

            // With UI on, the worker is passed to ImportWorker together with an icon resource.
            // Otherwise it is started directly with this generator as its argument, which
            // DoUpdateWork casts back.
            if (ShowUI == true)
            {
                Uri resourceLocater = new Uri("/SyneLin.ImportUI;component/Images/Midas64.png", UriKind.Relative);
                ImportWorker importWorker = new ImportWorker();
                importWorker.Run(this, updateWorker, resourceLocater, Thread.CurrentThread.CurrentUICulture);
            }
            else
            {
                 updateWorker.RunWorkerAsync(this);
            }

            // Wait for update to take place
            mre.WaitOne();

            // Null means the completion handler provided no result. The import is then reported as
            // a general error and the previous parameter is restored.
            if (updateResult == null)
            {
                serviceInputParam = currentServiceInputData;    // Restore old serviceInputParam
                res.Status = ImportStatus.GeneralError;
                res.Error = ImportError.UnknownException;
                res.ErrorMessage = "Null update result";
                return res;
            }

            // Non-conformity entries from the conversion are appended to the importer's result, so
            // a single result carries both.
            foreach (var nc in updateResult.NonConfEntities)
            {
                (res as ImportResult).NonConfEntities.Add(nc);
            }
            // Only a successful conversion hands out the new service data. Otherwise the
            // conversion's status, error and message replace those of the successful import.
            if (updateResult.Status == ImportStatus.OK)
                serviceInputParam = this.serviceInputData;
            else
            {
                serviceInputParam = currentServiceInputData;    // Restore old serviceInputParam
                res.Status = updateResult.Status;
                res.Error = updateResult.Error;
                res.ErrorMessage = updateResult.ErrorMessage;
            }

            return res;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Deletes the directory recursively, including all files and subfolders.
        /// </summary>
        private void DeleteDir(string dir)
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Runs on the worker thread. It loads the conversion assembly from the folder of the
        /// executing assembly and creates its ModelConversion type by name, with a case-insensitive
        /// lookup. It then gives the conversion the previous structural model, the newly imported
        /// one and a list that collects non-conformity issues. The value placed in e.Result is what
        /// RunWorkerCompleteds later reads.
        /// </summary>
        private static void DoUpdateWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            StructModelGenerator parent = (StructModelGenerator)e.Argument;

            var conversion = System.Reflection.Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "SyneLin.Conversion.dll")).CreateInstance("SyneLin.Conversion.ModelConversion", true) as IModelConversion;

            var nonConformity = new List<INonConformityIssue>();
            
            conversion.SetData(parent.currentServiceInputData.StructuralModel
                , parent.ServiceInputData.StructuralModel, nonConformity);

            // A false return becomes a general error that still reports IsStructModel as true.
            // Both branches attach the collected non-conformity list, but only success attaches
            // the conversion's total log.
            if (conversion.DoConversion(worker, 0, 100) == false)
            {
                e.Result = new CI.Imports.ImportResult()
                {
                    IsStructModel = true,
                    Status = ImportStatus.GeneralError,
                    NonConfEntities = nonConformity
                };
            }
            else
            {
                e.Result = new CI.Imports.ImportResult()
                {
                    IsStructModel = true,
                    Status = ImportStatus.OK,
                    NonConfEntities = nonConformity,
                    Logs = conversion.TotalLog
                };
            }
        }

        /// <summary>
        /// Checks Error, then Cancelled, and only then Result, because reading
        /// RunWorkerCompletedEventArgs.Result throws when the work failed or was cancelled. An
        /// exception becomes a general error carrying the exception's full text.
        /// </summary>
        private void RunWorkerCompleteds(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.updateResult = new CI.Imports.ImportResult()
                {
                    Status = ImportStatus.GeneralError,
                    Error = ImportError.UnknownException,
                    ErrorMessage = e.Error.ToString()
                };
            }
            else if (e.Cancelled == true)
            {
                this.updateResult = new CI.Imports.ImportResult()
                {
                    Status = ImportStatus.Cancelled,
                };
            }
            else
            {
                this.updateResult = (CI.Imports.ImportResult)e.Result;
            }

            // Set last, so UpdateModel, once released from its wait, finds updateResult already
            // assigned.
            this.mre.Set();
        }
        #endregion
    }
}
