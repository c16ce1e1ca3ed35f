/*
 * Builds and updates a service input parameter set of structural, analysis and result stores from
 * a native application model, using BackgroundWorker objects as progress and cancel carriers. In
 * visible mode the worker is handed to ImportWorker.Run with a progress window; otherwise the same
 * handler is called directly on the caller's thread. GetServiceInputParam creates a unique working
 * directory and runs the export into result, and the update methods first store the model they are
 * given and then push it to the native model. DeleteTempData must come last: it disposes the
 * stores and deletes the working directory. The GC.KeepAlive calls keep this object reachable, and
 * so not finalized, while its native pointers are in use.
 */
using AnalysisModel;
using CI.Imports;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using SyneLin.ImportUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

public partial class IdeaExport : IDisposable
{
    #region Data members
    /// <summary>
    /// Supplies ProjectFileName and WorkingDir to CreateProjWorkingDir.
    /// </summary>
    private SyneLin.ImportUI.ExportSetupData exportData;
    private String projectWorkingDir;

    /// <summary>
    /// Native model and application pointers passed to the version queries and to the updater
    /// constructors; both start null in the constructor.
    /// </summary>
    private unsafe ElroLia.IElroLiaModel* m_pAxisModel;
    private unsafe ElroLia.IElroLiaApplication* m_iAxApp;
    /// <summary>
    /// Stays null until GenerateIdeaModels or OnExportFinish assigns it; GetImportResult returns it
    /// as is.
    /// </summary>
    private ImportResult result;
    private IServiceInputParam m_serviceInputParam;
    private PrideZa.ILibEntityRepository m_LibEntityRepository;

    private bool m_bCloseModels;
    /// <summary>
    /// Chooses between running a worker through ImportWorker with a progress window and calling its
    /// handler synchronously.
    /// </summary>
    private Boolean m_bVisibleMode;

    public Boolean TendonDesignerProjects = false;
    /// <summary>
    /// CloseServiceInputParamCCM commits the structural model only when this flag or
    /// PrideZaBIMConnection is set.
    /// </summary>
    public Boolean PrideZaBIMsMember = false;
    public Boolean PrideZaBIMConnection = false;

    /// <summary>
    /// Set by the public update methods before the update runs read it, so each run uses the model
    /// from the most recent call.
    /// </summary>
    private IStructuralModel structuralModelUpdate = null;
    private IAnalysisModel analysisModelUpdate = null;

    public IList<int> my_selectedMb = null;
    public IList<ElroLiaPoint3D> my_selectedNd = null;

    public AxisSupport.ConversionTable myConversionTable = null;

    #endregion

    #region Constructor

    public unsafe IdeaExport()
    {
        result = null;
        m_bCloseModels = true;
        m_bVisibleMode = true;
        m_iAxApp = null;
        m_pAxisModel = null;
        TendonDesignerProjects = false;
        PrideZaBIMsMember = false;
        PrideZaBIMConnection = false;
    }

    #endregion

    #region Public Members

    /// <summary>
    /// The success flag from GenerateIdeaModels is discarded, so callers should check
    /// GetImportResult before using the returned parameters.
    /// </summary>
    public IServiceInputParam GetServiceInputParam()
    {
        GenerateIdeaModels();
        return m_serviceInputParam;
    }

    public IServiceInputParam UpdateServiceInputParamCCM()
    {
        UpdateIdeaModelsCCM();
        return m_serviceInputParam;
    }

    /// <summary>
    /// Indexes are built before Commit, and the storage transaction is ended only after the commit;
    /// with neither flag set, nothing is committed.
    /// </summary>
    public void CloseServiceInputParamCCM()
    {
        if (PrideZaBIMsMember || PrideZaBIMConnection)
        {
            m_serviceInputParam.StructuralModel.StructModelIndexes.CreateAllIndexes();
            m_serviceInputParam.StructuralModel.Commit();
            m_serviceInputParam.StructuralModel.ContainerStorage.EndTransaction();
        }

        GC.KeepAlive(this);
    }

    public IServiceInputParam GetServiceInputParamCCM()
    {
        return m_serviceInputParam;
    }

    public PrideZa.ILibEntityRepository GetLibEntityRepository()
    {
        return m_LibEntityRepository;
    }

    // This must be the last call with the data objects !!!
    public static void DeleteTempData(IServiceInputParam serviceInputParam)
    {
        try
        {
            if (serviceInputParam.ProjectResultManager != null)
            {
                // An empty using block on the existing instance disposes it as soon as the block
                // exits.
                using (serviceInputParam.ProjectResultManager) { };
                serviceInputParam.ProjectResultManager = null;
            }

            if (serviceInputParam.StructuralModel != null)
            {
                using (serviceInputParam.StructuralModel) { };
                serviceInputParam.StructuralModel = null;
            }

            if (serviceInputParam.AnalysisModel != null)
            {
                using (serviceInputParam.AnalysisModel) { };
                serviceInputParam.AnalysisModel = null;
            }

            if (serviceInputParam.CheckResultStorage != null)
            {
                using (serviceInputParam.CheckResultStorage) { };
                serviceInputParam.CheckResultStorage = null;
            }

            // The recursive delete removes the directory together with everything in it;
            // Directory.Delete throws if the directory no longer exists.
            Directory.Delete(serviceInputParam.StructModelWorkingDirectory, true);
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Both paths end in ReleaseManagedResources; the attribute lets corrupted-state exceptions
    /// from native code reach handlers in this method on .NET Framework.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if(disposing)
			OnDispose();
		else
		{
			OnFinalize();
		}
	}

	public void Dispose() {
		this.Dispose(true);
		// The finalizer path is suppressed because the release above has already run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private void OnDispose()
	{
        ReleaseManagedResources();
  	}

	private void OnFinalize()
	{
        ReleaseManagedResources();
	}

    public void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }
    #endregion

    #region Properties

    public Boolean VisibleMode
    {
        get
        {
            return m_bVisibleMode;
        }
        set
        {
            m_bVisibleMode = value;
        }
    }
    public AxisSupport.ConversionTable ConversionTableData
    {
        get { return myConversionTable; }
        set { myConversionTable = value; }
    }

    public IList<ElroLiaPoint3D> SelectedNodes
    {
        get { return my_selectedNd; }
        set { my_selectedNd = value; }
    }

    public IList<int> SelectedMembers
    {
        get { return my_selectedMb; }
        set { my_selectedMb = value; }
    }

    public ExportSetupData ExportData
    {
        get { return (ExportSetupData)exportData; }
    }

    public Boolean CloseModels
    {
        get
        {
            return (Boolean)m_bCloseModels;
        }
        set
        {
            m_bCloseModels = value;
        }
    }

    public IServiceInputParam ServiceInputParam
    {
        get
        {
            return m_serviceInputParam;
        }
    }

    
    /// <summary>
    /// A null pointer yields IntPtr.Zero; KeepAlive keeps this object reachable until the pointer
    /// has been read.
    /// </summary>
    public unsafe IntPtr GetAxisApp()
    {
        IntPtr ret = new IntPtr(m_iAxApp);
        GC.KeepAlive(this);
        return ret;
    }

    /// <summary>
    /// Stores both models; in non-visible mode the worker is never started and only carries
    /// progress and cancel state into DoUpdate on the current thread.
    /// </summary>
    public void UpdateStructuralModel(IStructuralModel structuralModel, IAnalysisModel analysisModel)
    {
        structuralModelUpdate = structuralModel;
        analysisModelUpdate = analysisModel;

        if (m_bVisibleMode)
        {
            Debug.Assert(false, "Not implemented");
        }
        else
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;

            // The static handlers recover the instance from e.Argument, so the argument must be
            // this object.
            DoWorkEventArgs doe = new DoWorkEventArgs(this);
            DoUpdate(worker, doe);
        }

		GC.KeepAlive(this);
	}

    /// <summary>
    /// No completion handler is attached here, so the update leaves result unchanged; failures in
    /// the direct path propagate to the caller.
    /// </summary>
    public void UpdateAxisModel(IStructuralModel structuralModel)
    {
        structuralModelUpdate = structuralModel;
        
        if (m_bVisibleMode)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(DoUpdateAxis);
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            new ImportWorker().Run(this, worker, new Uri("/SyneLin.ImportUI;component/Images/ElroLia64.png", UriKind.Relative));
        }
        else
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;

            DoWorkEventArgs doe = new DoWorkEventArgs(this);
            DoUpdateAxis(worker, doe);
        }


        GC.KeepAlive(this);
    }


    public ImportResult GetImportResult()
    {
        return result;
    }
    #endregion

    #region private methods
    /// <summary>
    /// Runs on the worker; the returned ImportResult is placed in e.Result, where OnExportFinish
    /// reads it.
    /// </summary>
    private static void DoExport(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker b = (BackgroundWorker)sender;
        IdeaExport idea = (IdeaExport)e.Argument;

        e.Result = idea.DoExport(b, e);

    }

    /// <summary>
    /// An error is checked before cancellation, so a worker that both failed and was cancelled is
    /// reported as GeneralFailure.
    /// </summary>
    private void OnExportFinish(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            result = new ImportResult();
            result.Status = ImportStatus.Error;
            result.Error = ImportError.GeneralFailure;
        }
        else if (e.Cancelled)
        {     //Cancel the whole export
            result = new ImportResult();
            result.Status = ImportStatus.Canceled;
        }
        else
        {
            result = (ImportResult)e.Result;
        }

        GC.KeepAlive(this);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    private bool GenerateIdeaModels()
    {
        projectWorkingDir = CreateProjWorkingDir();

        if (m_bVisibleMode)
        {
            BackgroundWorker b = new BackgroundWorker();
            b.DoWork += new DoWorkEventHandler(DoExport);
            b.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnExportFinish);
            b.WorkerReportsProgress = true;
            b.WorkerSupportsCancellation = true;

          new ImportWorker().Run(this, b, new Uri("/SyneLin.ImportUI;component/Images/ElroLia64.png", UriKind.Relative));
        }
        else
        {
            // bez progress baru
            BackgroundWorker b = new BackgroundWorker();
            b.WorkerSupportsCancellation = true;
            b.WorkerReportsProgress = true;
            b.ProgressChanged += new ProgressChangedEventHandler(SplashWndController.OnProgressChanged);

            DoWorkEventArgs doe = new DoWorkEventArgs(this);
            // Progress from this direct call goes to SplashWndController through the
            // ProgressChanged handler attached above.
            result = DoExport(b, doe);

            // Any value left in doe.Result by the instance DoExport replaces the returned result
            // with a GeneralFailure.
            if (doe.Result != null)
            {
                result = new ImportResult();
                result.Status = ImportStatus.Error;
                result.Error = ImportError.GeneralFailure;
            }
        }

        // In visible mode result comes from OnExportFinish, in silent mode from the branch above.
        if(result.Status != ImportStatus.NoErrors)
        {
          // The unsupported-material message is shown only in visible mode; silent mode returns
          // false with no UI.
          if(m_bVisibleMode && result.Error == ImportError.NonSupportedMaterial)
          {
              MessageBox.Show(SyneLin.ImportUI.Properties.Resources.NonSupportedMaterialMsg, SyneLin.ImportUI.Properties.Resources.Error, MessageBoxButton.OK);
          }
          GC.KeepAlive(this);
          return false;
        }

        return true;
    }


    //*******************************************
    private static void DoUpdate(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker b = (BackgroundWorker)sender;
        IdeaExport idea = (IdeaExport)e.Argument;

        idea.DoUpdateRun(b, e);
    }

    //*******************************************
    private static void DoUpdateAxis(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker b = (BackgroundWorker)sender;
        IdeaExport idea = (IdeaExport)e.Argument;

        idea.DoUpdateAxisRun(b, e);
    }

    /// <summary>
    /// Takes the major and minor versions from the native application, changes the major version
    /// for tagged or untagged data as noted below, and picks an updater class from the
    /// compatibility checks.
    /// </summary>
    private unsafe void DoUpdateAxisRun(BackgroundWorker worker, DoWorkEventArgs e)
    {
        try
        {
            int v1 = NativeAxisApi.GetMajorVersion(m_iAxApp);
            int v2 = NativeAxisApi.GetMinorVersion(m_iAxApp);
            String origDataVersion = StructuralModelTools.StructuralModelOperations.GetVersionOriginalData(structuralModelUpdate);
            if (origDataVersion.Equals("ElroLia10") || origDataVersion.Equals(String.Empty))
            {
                // Data tagged "ElroLia10", or carrying no version tag, overrides the major version
                // with 5 before the compatibility checks.
                v1 = 5;
            }

            // When none of the seven compatibility checks matches (v1, v2), the general updater is
            // used; when any of them matches, Axis11FromStructuralModel is used.
            if (!AxisSupport.CAxisApplication.VersionCompatible11(v1, v2) &&
                !AxisSupport.CAxisApplication.VersionCompatible12(v1, v2) &&
                !AxisSupport.CAxisApplication.VersionCompatible13(v1, v2) &&
                !AxisSupport.CAxisApplication.VersionCompatible14(v1, v2) &&
                !AxisSupport.CAxisApplication.VersionCompatible15(v1, v2) &&
                !AxisSupport.CAxisApplication.VersionCompatible16(v1, v2) &&
                !AxisSupport.CAxisApplication.VersionCompatible17(v1, v2)
                )
            {
              // The using blocks dispose each updater even when UpdateAxisModel throws.
              using (AxisSupport.AxisFromStructuralModel axisFromStructuralModel = new AxisSupport.AxisFromStructuralModel(m_iAxApp, m_pAxisModel))
              {
                axisFromStructuralModel.UpdateAxisModel(structuralModelUpdate, worker, e);
                }
            }
            else
            {
              using (AxisSupport.Axis11FromStructuralModel axisFromStructuralModel1 = new AxisSupport.Axis11FromStructuralModel(m_iAxApp, m_pAxisModel))
              {
                axisFromStructuralModel1.UpdateAxisModel(structuralModelUpdate, worker, e);
              }
            }
        }
        catch (Exception exc)
        {
            throw (exc);
        }
		GC.KeepAlive(this);
    }

    /// <summary>
    /// Example: ProjectFileName "Bridge.prj" and GUID text "1a2b3c4d-0000-1111-2222-0123456789ab"
    /// (36 chars) give Substring(24) = "0123456789ab", so the folder is
    /// WorkingDir\Bridge_0123456789ab.
    /// </summary>
    private String CreateProjWorkingDir()
    {
        String path = Path.GetFileNameWithoutExtension(exportData.ProjectFileName);
        Guid new_guid = Guid.NewGuid();
        
        String path_add = String.Format("{0}_{1}", path, new_guid.ToString().Substring(24 /*36 - 12*/));
        String tmp_full_path = Path.Combine(exportData.WorkingDir, path_add);
        // Any directory of the same name is removed recursively first, so the new folder always
        // starts empty.
        if (Directory.Exists(tmp_full_path))
          Directory.Delete(tmp_full_path, true);
        
        Directory.CreateDirectory(tmp_full_path);

		GC.KeepAlive(this);
        return tmp_full_path;
    }

    /// <summary>
    /// A null worker is skipped; every worker created here sets WorkerReportsProgress, which
    /// ReportProgress requires or throws InvalidOperationException.
    /// </summary>
    private void ReportProgress(BackgroundWorker worker, int step, String title)
    {
        if(worker!=null)
          worker.ReportProgress(step, title);

		GC.KeepAlive(this);
    }
#endregion
}
