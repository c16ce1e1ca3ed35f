/*
 * CTDController connects an IdeaExport host to the tendon designer through the IModeler interface.
 * The constructor finds the folder of CI.BasicTypes.dll among the referenced assemblies and hooks
 * an AssemblyResolve handler that loads missing assemblies from that folder. It then registers a
 * CAxisApplication in the shared DE.Instance.Data dictionary and builds the project from the
 * host's service input. Run opens the designer, pushes prestress loads back to the host and writes
 * the temporary project archive. Analysis and result queries go to m_ideaExport, and Dispose
 * removes both the resolve handler and the dictionary entry.
 */
#pragma warning disable 618

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows;
using SyneLin.ImportUI;
using Unity;

#pragma warning restore 618

namespace SyneLin.Axis {
	public partial class CTDController : GALVENO.Prestress.TendonDesignerProject.IModeler, IDisposable {
		/// <summary>
		/// Key of the CAxisApplication entry in DE.Instance.Data; the constructor adds the entry
		/// and ReleaseManagedResources removes it.
		/// </summary>
		private const int ApplicationObjectKey = 859;
		private GALVENO.Prestress.TendonDesignerProject.TendonDesignerProject project;
		private GALVENO.Services.Common.IServiceInputParam serviceInputParam;
		private GALVENO.Prestress.TendonDesignerProject.CalculationStatusHandler eventStatusHandler;
		private GALVENO.Prestress.TendonDesignerProject.CalculationFinishedHandler eventFinishedHandler;
		private IdeaExport m_ideaExport;
		/// <summary>
		/// Set while CalculateAll runs so that a nested call is rejected; Analysing() exposes it.
		/// </summary>
		private bool analysing;
		/// <summary>
		/// Passed by ref to GetTDProject; when it is false, Run skips import and design entirely.
		/// </summary>
		private bool projectOK;
		/// <summary>
		/// Static, because the static resolver reads it; every instance overwrites it with the same
		/// lookup.
		/// </summary>
		private static string currentInstalationDirectory = "";

		public CTDController(IdeaExport ideaExport) {
			// Each referenced assembly is loaded so that its on-disk Location can be inspected.
			AssemblyName[] arrReferencedAssmbNames = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
				
			for (int i = 0 ; i < arrReferencedAssmbNames.Length ; ++i) {
				string strPath = Assembly.Load(arrReferencedAssmbNames[i].ToString()).Location;
				// Case-insensitive substring match on the full path; the first hit wins and ends
				// the loop.
				if (strPath.IndexOf("CI.BasicTypes.dll", StringComparison.OrdinalIgnoreCase) >= 0) {
					currentInstalationDirectory = Path.GetDirectoryName(strPath);
					break;
				}
			}
			// The handler is static and is attached once per instance; DisposeManagedResources and
			// DisposeUnamangedResources detach it again.
			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
			m_ideaExport = ideaExport;

			((IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).Remove(ApplicationObjectKey);
			// The entry is removed before it is added, so a registration left by an earlier
			// instance is replaced rather than colliding with Add.
			AxisSupport.CAxisApplication ApplicationC = new AxisSupport.CAxisApplication(m_ideaExport.GetAxisApp());
			((IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).Add(ApplicationObjectKey, ApplicationC); // Adding registrated application
			m_ideaExport.TendonDesignerProjects = true;
			var serviceInput = m_ideaExport.GetServiceInputParam();
			serviceInputParam = serviceInput;
			// The project is built from the same service input that Save, SaveAs and FilePath read
			// later.
			project = GetTDProject(serviceInput, this, ref projectOK);
				
			analysing = false;
		}

		
		/// <summary>
		/// Runs only if Dispose() was not called, because Dispose() suppresses finalization.
		/// </summary>
		~CTDController() {
			Dispose(false);
		}

		private void DisposeManagedResources() {
			AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainAssemblyResolve;
			ReleaseManagedResources();
		}

		/// <summary>
		/// Performs the same steps as DisposeManagedResources; this is the path Dispose(false)
		/// takes from the finalizer.
		/// </summary>
		private void DisposeUnamangedResources() {
			AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainAssemblyResolve;
			ReleaseManagedResources();
		}

		/// <summary>
		/// Does nothing unless projectOK is set and the import reports SUCCESS; of the failed
		/// imports, only DESIGN_CODE_CHANGED produces a message.
		/// </summary>
		public void Run() {
			analysing = false;
			if (projectOK) {
				// start IdeaTendon plugin
				var importResult = m_ideaExport.GetImportResult();
				if (importResult.Status == GALVENO.Imports.ImportStatus.SUCCESS) {
					// import succeed
					project.ImportIssues = importResult.NonConfEntities;
					// The designer receives this container, with an MprlManager instance
					// registered as IMprlManager.
					var container = new Unity.UnityContainer();
					container.RegisterInstance<SyneLin.MPRL.IMprlManager>(new SyneLin.MprlManager.MprlManager());
						
					using (var designer = new GALVENO.UI.Services.Prestress.TendonDesigner(container)) {
						// After design returns, loads are pushed to the host before saving, so the
						// archive holds the updated model; the designer is disposed only after
						// Save.
						designer.StartDesign(project);
						SplashWndController.SetCurrentState(ImportUI.Properties.Resources.UpdatingOriginalModel);
						UpdateAxis(m_ideaExport);
						SplashWndController.SetCurrentState(ImportUI.Properties.Resources.SavingTempData);
						Save();
					}
				} else if (importResult.Error == GALVENO.Imports.ImportError.DESIGN_CODE_CHANGED) {
					MessageBox.Show(ImportUI.Properties.Resources.DesignCodeChanged, ImportUI.Properties.Resources.Error, MessageBoxButton.OK);
				}
			}
			// Keeps this instance reachable until the method ends; the other methods repeat the
			// same call.
			GC.KeepAlive(this);
		}

		public virtual bool PickObject(GALVENO.Prestress.TendonDesignerProject.ModelerObjectType objectType, IList<int> objectId) {
			return false;
		}

		public virtual bool CanPickObject() {
			return false;
		}
		
		public virtual void SelectObject(GALVENO.Prestress.TendonDesignerProject.ModelerObjectType objectType, IList<int> objectId) {
		}

		/// <summary>
		/// Re-entrant calls return false at once with an empty error list; the flag is cleared on
		/// both exits and when UpdateAxis throws.
		/// </summary>
		public virtual bool CalculateAll(bool asynchronous, Window mainWindow, ref IList<GALVENO.Services.Common.IFemCalculationError> errors) {
			errors = new List<GALVENO.Services.Common.IFemCalculationError>();
			if (analysing) return false;
			analysing = true;

			// The splash opens before UpdateAxis and is closed on each exit path, including the
			// rethrow below.
			SplashWndController.ShowSplash(ImportUI.Properties.Resources.AxisSolver, ImportUI.Properties.Resources.IdeaPrestressing, IntPtr.Zero);
			SplashWndController.SetCurrentState(ImportUI.Properties.Resources.RunAnalysis);
			try {
				UpdateAxis(m_ideaExport);
			}
			catch {
				analysing = false;
				SplashWndController.CloseSplash();
				throw;
			}
			var cancelled = new List<string>();
			
			// A nonzero result counts as success: results are reloaded into the project's
			// structural model and the method returns true with an empty errors list.
			if (m_ideaExport.LinearAnalysis(cancelled) != 0) {
				var inputPrams = serviceInputParam;
			    
				var structureB = project;
				m_ideaExport.ReloadResults(structureB.StructuralModel, inputPrams.AnalysisModel);
				analysing = false;
				SplashWndController.CloseSplash();
				GC.KeepAlive(this);
				return true;
			}
			analysing = false;
			SplashWndController.CloseSplash();
			// report all unsuccessful calculations
			foreach (var s in cancelled) {
				GALVENO.Services.Common.IFemCalculationError err = new GALVENO.Common.FemCalculationError(null, 0, s);
				errors.Add(err);

			}
			
			GC.KeepAlive(this);
			return false;
		}

		public virtual event GALVENO.Prestress.TendonDesignerProject.CalculationStatusHandler CalculationStatus {
			// Synchronized instance accessors lock on this, so concurrent subscriptions do not
			// lose a combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				eventStatusHandler = (GALVENO.Prestress.TendonDesignerProject.CalculationStatusHandler)Delegate.Combine(eventStatusHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				eventStatusHandler = (GALVENO.Prestress.TendonDesignerProject.CalculationStatusHandler)Delegate.Remove(eventStatusHandler, value);
				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_CalculationStatus(ref string value0) {
			// The handler is copied to a local first, so a remove that runs between the null check
			// and the call cannot null the invoked delegate.
			GALVENO.Prestress.TendonDesignerProject.CalculationStatusHandler inst = this.eventStatusHandler;
			if (inst != null)
				inst(ref value0);
		}

		public virtual event GALVENO.Prestress.TendonDesignerProject.CalculationFinishedHandler CalculationFinished {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				eventFinishedHandler = (GALVENO.Prestress.TendonDesignerProject.CalculationFinishedHandler)Delegate.Combine(eventFinishedHandler, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				eventFinishedHandler = (GALVENO.Prestress.TendonDesignerProject.CalculationFinishedHandler)Delegate.Remove(eventFinishedHandler, value);
				GC.KeepAlive(this);
			}
		}

		protected virtual void raise_CalculationFinished(short value0) {
			GALVENO.Prestress.TendonDesignerProject.CalculationFinishedHandler inst = this.eventFinishedHandler;
			if (inst != null)
				inst(value0);
		}

		public GALVENO.Prestress.TendonDesignerProject.TendonDesignerProject CurrentProject {
			get { return project; }
		}

		public GALVENO.Services.Common.IServiceInputParam ServiceInputParam {
			get { return serviceInputParam; }
		}

		/// <summary>
		/// The status is passed by ref to the handlers; any change they make stays inside this
		/// method.
		/// </summary>
		public void FireCalculationStatus(string status) {
			raise_CalculationStatus(ref status);
		}

		public void FireCalculationFinished(short success) {
			raise_CalculationFinished(success);
		}

		public virtual bool GetResult(object load, IList<GALVENO.StructModel.Structure.IMember1D> members, ref IDictionary<int, IList<GALVENO.Common.InternalForcePosition>> internalForces) {

			// Dispatch compares the runtime type's simple name, not the declared type; the load is
			// then cast to IModelItem for its Id.
			if (load.GetType().Name == "LoadCase") {
				int l_id = ((GALVENO.DataModel.IModelItem) load).Id;
				// The caller's dictionary is replaced by a new one, which is keyed by member Id; a
				// duplicate member Id makes Add throw.
				internalForces = new Dictionary<int, IList<GALVENO.Common.InternalForcePosition>>();

				bool success = true;

				foreach (var member in members) {
					int member_id = member.Id;
					IList<GALVENO.Common.InternalForce> n_forces = null;
					IList<double> positions = null;

					// The host fills forces and positions per member; forces[i] is paired with
					// positions[i], so positions must be at least as long as forces.
					m_ideaExport.GetResult(l_id, member, ref n_forces, ref positions);
					if (n_forces != null) {
						var l_forces = new List<GALVENO.Common.InternalForcePosition>();

						for (int i = 0; i < n_forces.Count; ++i) {
							l_forces.Add(new GALVENO.Common.InternalForcePosition(n_forces[i], positions[i]));
						}
						internalForces.Add(member_id, l_forces);
					}
					else {
						// A member without results is left out, but the loop continues; for
						// example, three members with the second lacking results give two keys and
						// a false result.
						success = false;
					}
				}

				GC.KeepAlive(this);
				return success;
			}

			// For "CombiInput" the method returns true and leaves internalForces as passed in.
			if (load.GetType().Name == "CombiInput") {

				int t_id = ((GALVENO.DataModel.IModelItem) load).Id;
				GC.KeepAlive(this);
				return true;
			}
			// Any other load type fails a Debug.Assert in debug builds and returns false.
			System.Diagnostics.Debug.Assert(false, "CTDController::GetResult - not impleneted type");

			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Same scheme as GetResult, with the global flag forwarded to the host and deformations
		/// paired with positions.
		/// </summary>
		public virtual bool GetDeformationResult(object load, IList<GALVENO.StructModel.Structure.IMember1D> members, bool global, ref IDictionary<int, IList<GALVENO.Common.DeformationsPosition>> deformations) {
			if (load.GetType().Name == "LoadCase") {
				int l_id = ((GALVENO.DataModel.IModelItem) load).Id;
				deformations = new Dictionary<int, IList<GALVENO.Common.DeformationsPosition>>();
				bool success = true;

				foreach (var member in members) {
					int member_id = member.Id;
					IList<GALVENO.Common.Deformations> n_deformations = null;
					IList<double> positions = null;

					m_ideaExport.GetDeformationResult(l_id, member, global, ref n_deformations, ref positions);
					if (n_deformations != null) {
						var l_deformations = new List<GALVENO.Common.DeformationsPosition>();

						for (int i = 0; i < n_deformations.Count; ++i) {
							l_deformations.Add(new GALVENO.Common.DeformationsPosition(n_deformations[i], positions[i]));
						}
						deformations.Add(member_id, l_deformations);
					}
					else {
						success = false;
					}
				}

				GC.KeepAlive(this);
				return success;
			}

			if (load.GetType().Name == "CombiInput") {

				int t_id = ((GALVENO.DataModel.IModelItem) load).Id;
				GC.KeepAlive(this);
				return true;
			}
			System.Diagnostics.Debug.Assert(false, "CTDController::GetResult - not impleneted type");

			GC.KeepAlive(this);
			return false;
		}

		public virtual bool HasLoadCaseResults(GALVENO.StructModel.Loading.ILoadCase loadCase) {
			var result = m_ideaExport.IsCalculated(loadCase.Id);

			GC.KeepAlive(this);
			return result;
		}

		public virtual bool TrustFemCalculation() {
			return false;
		}

		public virtual bool TrustFemResultSection() {
			return true;
		}

		/// <summary>
		/// Saving has three steps: move the existing temp file to a backup, commit and compress the
		/// working directory into the temp path, and then delete the backup.
		/// </summary>
		public virtual bool Save() {
			string filePath = FilePath();
			     
			// The backup is the same path with the TendonDesignerExtensionAxisTempBak extension;
			// any older backup is deleted before the move.
			string filePathOld = Path.ChangeExtension(filePath, GALVENO.Common.DefaultFileNames.TendonDesignerExtensionAxisTempBak);
			bool keepBackup = false;
		    
			// Failures while making the backup are swallowed, so compression is attempted even
			// without a backup.
			try {
				if (File.Exists(filePath)) {
					if (File.Exists(filePathOld))
						File.Delete(filePathOld);
					File.Move(filePath, filePathOld);
				}
			}
			catch (Exception) {
			}
			
			try {
				serviceInputParam.StructuralModel.Commit();
				string tempPath = serviceInputParam.StructModelWorkingDirectory;
				new GALVENO.ArchiveTools.ProjectCompressor().Compress(tempPath, filePath, "-t7z", false);
			}
			catch (Exception) {
				// v pripade chyby, zkus vratit stanao do puvodniho stavu
				try {
					// A restore is tried only when a backup exists; any partly written target is
					// deleted first so that Move can succeed.
					if (File.Exists(filePathOld)) {
						if (File.Exists(filePath)) {
							File.Delete(filePath);
						}
						File.Move(filePathOld, filePath);
					}
				}
				catch (Exception) {
					// If the restore fails, the backup is kept on disk; the original exception is
					// rethrown either way.
					keepBackup = true;
				}
				throw;
			}
			finally {
				// The backup is removed unless restoring it failed; after a successful restore it
				// no longer exists at this path.
				if (!keepBackup && File.Exists(filePathOld))
					File.Delete(filePathOld);
			}
			GC.KeepAlive(this);
			return true;
		}

		/// <summary>
		/// Writes the host file to path, then points ExportData and ProjectName at path with the
		/// TendonDesignerExtensionAxisTemp extension, so later FilePath and Save calls use that
		/// file next to the new path.
		/// </summary>
		public virtual bool SaveAs(string path) {
			m_ideaExport.SaveToFile(path, true);

			var exportData = m_ideaExport.ExportData;
			exportData.ProjectFileName = path;

			var tempProjectPath = Path.ChangeExtension(path, GALVENO.Common.DefaultFileNames.TendonDesignerExtensionAxisTemp);
			exportData.DestProjectFileName = tempProjectPath;

			serviceInputParam.ProjectName = tempProjectPath;
			GC.KeepAlive(this);
			return true;
		}

		public virtual string SaveFileFilter() {
			// Built-in filter that is used when the translation resource is null.
			String filter = "File type ElroLia (*.axs)|*.axs|All files (*.*)|*.*";

			Object tempObject;
			tempObject = PrideZa.Translation.Resources.CommonDictionary_AxisFileFilter;
			if (tempObject != null)
				filter = tempObject.ToString();

			GC.KeepAlive(this);
			return filter;
		}

		/// <summary>
		/// Returns the target path for Save: ProjectName with the temp extension, or an empty
		/// string when there is no service input.
		/// </summary>
		public virtual string FilePath() {
			string res = string.Empty;
			if (serviceInputParam != null)
				res = Path.ChangeExtension(serviceInputParam.ProjectName, GALVENO.Common.DefaultFileNames.TendonDesignerExtensionAxisTemp);

			GC.KeepAlive(this);
			return res;
		}

		/// <summary>
		/// Lists the three functions this modeler supports: save as a tendon file, DXF export and
		/// BC export.
		/// </summary>
		public virtual IList<GALVENO.Prestress.TendonDesignerProject.TDFunction> GetFunctionality() {
			IList<GALVENO.Prestress.TendonDesignerProject.TDFunction> functions = new List<GALVENO.Prestress.TendonDesignerProject.TDFunction>();
			functions.Add(GALVENO.Prestress.TendonDesignerProject.TDFunction.CAN_SAVE_AS_PRIDEZA_TENDON);
			functions.Add(GALVENO.Prestress.TendonDesignerProject.TDFunction.CAN_EXPORT_DXF);
			functions.Add(GALVENO.Prestress.TendonDesignerProject.TDFunction.CAN_EXPORT_BC);

			GC.KeepAlive(this);
			return functions;
		}

		public virtual GALVENO.Prestress.TendonDesignerProject.ModelerLCPSupport GetLCPSupport() {
			return GALVENO.Prestress.TendonDesignerProject.ModelerLCPSupport.NO_SUPPORT;
		}

		public virtual GALVENO.Prestress.TendonDesignerProject.ZAxisOrientation DefaultLocalZAxisOrientation() {
			return GALVENO.Prestress.TendonDesignerProject.ZAxisOrientation.NEGATIVE_X_AXIS;
		}

		public bool Analysing() {
			return analysing;
		}

		private void UpdateAxis(IdeaExport ideaExport) {
			// When the project already holds all results, the host model is left unchanged.
			if (project.FemCalcManager.IsAllCalculated) {
				// model was analysed in TD
				GC.KeepAlive(this);
				return;
			}
			// model was not analysed in TD, therefore we update the axis model
			var structModel = project.StructuralModel;

			// Loads are rebuilt before the export, so the host receives loads that match the
			// current tendons.
			CreatePrestressLoads(structModel);
			// export prestress loads to axis

			ideaExport.UpdateAxisLoad(structModel);
			GC.KeepAlive(this);
		}

		private void CreatePrestressLoads(GALVENO.StructModel.IStructuralModel structModel) {
			try {
				if (project != null) {
					// remove all permanent prestressing
					var loadCases = structModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.ILoadCase>().GetElements().Values;
					// The point and line loads of each load case flagged as permanent prestressing
					// are cleared, and Modify is called on it; UpdateTendons then runs on the
					// emptied cases.
					foreach (var lc in loadCases) {
						if (lc.IsPermanentPrestressing) {
							lc.LoadsInPoint.Clear();
							lc.LoadsOnLine.Clear();
							lc.Modify();
						}
					}
					UpdateTendons(project);
				}
			}
			catch (Exception ex) {
				Object tempObject;
				tempObject = PrideZa.Translation.Resources.AxisResources_CommonDictionary_ErrorExportTitle;
				string mes = ex.Message;
				string title = "Synchronization error with ElroLia";
				if (tempObject != null)
					title = tempObject.ToString();
				// Shows the exception message under the resource title, or under the built-in
				// title when the resource is null, then rethrows so that CalculateAll's catch
				// closes the splash.
				System.Windows.MessageBox.Show(mes, title, MessageBoxButton.OK, MessageBoxImage.Error);
				throw;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Undoes the registration made in the constructor.
		/// </summary>
		private void ReleaseManagedResources() {
			((IDictionary<int, object>)GALVENO.Common.DE.Instance.Data).Remove(ApplicationObjectKey);
			
			GC.KeepAlive(this);
		}
		
		static AnalysisModel.IAnalysisModel CreateAnalysisModel(object param) {
			// Passes the string form of param to AnalysisModelK2.GetInstance.
			return AnalysisModel.AnalysisModelK2.GetInstance(param.ToString());
		}

		/// <summary>
		/// Neutral-culture requests map to dir/Name.dll and culture-specific ones to
		/// dir/culture/Name.dll; for example, Foo.resources with culture de maps to
		/// dir/de/Foo.resources.dll.
		/// </summary>
		private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args) {
			AssemblyName requestedAssembly = new AssemblyName(args.Name);
			string path;
			if(requestedAssembly.CultureName == "")
				path  =	Path.Combine(currentInstalationDirectory, requestedAssembly.Name + ".dll");
			else
				path = Path.Combine(currentInstalationDirectory, requestedAssembly.CultureName, requestedAssembly.Name + ".dll");
			if (File.Exists(path))
				return Assembly.LoadFrom(path);
				
			// Returning null when the file is absent lets other handlers or the runtime's failure
			// take over.
			return null;
		}
		
		#region IDisposable Members

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				DisposeManagedResources();
			}
			else {
				DisposeUnamangedResources();
			}
		}

		public void Dispose() {
			Dispose(true);
			// Suppresses finalization, so the cleanup does not run a second time from the
			// finalizer.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		#endregion
	}
}
