/*
 * Keeps a list of connection descriptors and mirrors it into the 3D scene by sending command
 * strings through the plug-in owner's RaiseCommandUIAdaper. OpenData loads the data through the
 * data access service and fills the wrapper and ResultClassVM. InitializeVM then fetches the
 * connection list and rebuilds the descriptor list from it. Adding, deleting and editing joints
 * follow one pattern: detach the property observers, open a recorder transaction, change the
 * wrapper and save. In the save callback the observers are reattached, the nodes are shown again
 * and the selection is resent. A redraw flag set by Scale or Redraw3DScene is cleared in OnIdle,
 * which sends a single redraw command.
 */
using GALVENO.SceneDrw2D;
using SyneLin.BimToConnections.Client.Main;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.BimToConnections.Service.Data;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Common.PlugIn.AdapterUI;
using SyneLin.DesignMemberProperty.Results;
using SyneLin.PlugIn.Framework;
using SyneLin.WsBase;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Windows.Controls;
using Unity;
using PlugIn.SteelClient;
using PlugIn.SteelClient.Results.View;
using SyneLin.BimToConnections.Client.Main.View;
using PlugIn.SteelClient.Results.Wrapper;
using SyneLin.BimToConnections.Client.Main.W;
using GALVENO.StructModel.Loading;

namespace SyneLin.BimToConnections.Client
{
	/// <summary>
	/// The generic arguments give the base controller the data type and the setup wrapper type that
	/// CreateSetupWrapper returns.
	/// </summary>
	public class ConnectionExportVM : VMController<ConnectionExportData, ConnectionExportDrawingStatusWr>, ICombiSettingsChanged
	{
		#region ActionCommand
		/// <summary>
		/// One command serves every action, and OnAction picks the action by its string parameter;
		/// CanAction always returns true, so the command is never disabled.
		/// </summary>
		public DelegateCommand<string> ActionCommand { get; private set; }
		#endregion

		/// <summary>
		/// Created in the constructor, but its Recorder is assigned and it is initialized only in
		/// OpenData, after the data has loaded.
		/// </summary>
		public ResultClassVM ResultClassVM { get; set; }

		/// <summary>
		/// Backed by the wrapper's ControlPointData collection; InitializeVM replaces its source
		/// once the connection list arrives.
		/// </summary>
		private DiViewModelList<ConnectionDescriptionDataVM> connectionDescriptors;

		private ConnectionExportPlugin myPluginOwner;
		/// <summary>
		/// Assigned in CreateDataWrapper and shared with the ConnectionExportWrapper built there;
		/// also used for loading, scene, topology and export requests.
		/// </summary>
		private ConnectionExportDal myService;

		private IItemSelectionsManager mySelectManager;

		/// <summary>
		/// The recorder for session history or UNDO.
		/// </summary>
		public IWrDataRecorder Recorder
		{
			get
			{
				return Wrapper as IWrDataRecorder;
			}
		}

		public ConnectionExportVM(IUnityContainer container, IPlugIn owner)
			: base(container, owner)
		{
			// The cast owner is the channel for every scene command this class sends.
			myPluginOwner = owner as ConnectionExportPlugin;

			ActionCommand = new DelegateCommand<string>(OnAction, CanAction);

			ResultClassVM = new ResultClassVM(this);

			connectionDescriptors = new DiViewModelList<ConnectionDescriptionDataVM>(Container, Wrapper[TypeIdent.ControlPointData.ToString()], null);
			// Keeps ActualNode in step with the list's current item; setting ActualNode highlights
			// that item in the scene.
			connectionDescriptors.OnChangedActualId += connectionDescriptors_OnChangedActualId;

			mySelectManager = Container.Resolve<IItemSelectionsManager>();
			// Maps the scene's current item back onto the list's ActualId.
			mySelectManager.ActualItemChanged += mySelectManager_ActualItemChanged;
			mySelectManager.SelectedItemsChanged += mySelMan_SelectedItemsChanged;
		}

		#region "Disease region variable and everything"
		public DiViewModelList<ConnectionDescriptionDataVM> ConnectionDescriptors
		{
			get { return connectionDescriptors; }
		}
		#endregion

		/// <summary>
		/// The order matters: the old data is cleared before the new data is loaded, the recorder
		/// is handed over before ResultClassVM initializes, and InitializeVM runs last because it
		/// reads the loaded wrapper. The callback receives the open result on success and on
		/// failure; on failure nothing is reloaded.
		/// </summary>
		public override void OpenData(Action<bool> callback)
		{
			myService.Open((b) =>
			{
				if (b)
				{
					Wrapper.CleanData();
					Wrapper.InitializeData(myService.MyConnectionExportData);

					ResultClassVM.Recorder = Recorder;
					ResultClassVM.Initialize();

					InitializeVM();
				}

				callback?.Invoke(b);
			});
		}
		#region ResultTopBottomControlVM

		/// <summary>
		/// These three flags are constant false for the bindings of the result class controls.
		/// </summary>
		public bool ShowFireDesignRC
		{
			get => false;
		}

		public bool ShowCodeSetup
		{
			get => false;
		}

		public bool ShowCharacteristicRC
		{
			get => false;
		}

		/// <summary>
		/// InitializeVM writes this field directly from the scene's GetScale reply, so loading does
		/// not send a SetScale command back to the scene.
		/// </summary>
		private double scale;
		public double Scale
		{
			get
			{
				return scale;
			}
			set
			{
				scale = value;

				// The command carries the value after a semicolon, formatted with the current
				// culture.
				myPluginOwner.RaiseCommandUIAdaper("SetScale;" + scale.ToString(), ControlType.WindowInEnvironment, new List<ModelItemIdentifier>());
				// Only sets the flag; the next OnIdle sends one RedrawConnections command.
				redraw3DScene = true;
				RaisePropertyChanged(nameof(Scale));
			}
		}

		#endregion

		#region Action

		/// <summary>
		/// Method invoked when the Command command is executed.
		/// </summary>
		/// <param name="parameter">Command parameter.</param>
		protected void OnAction(string parameter)
		{
			switch (parameter)
			{
				// ResultTopBottomControlVM
				case "EditCheckClassULS":
					// Edits the ULS check class of the combination settings entry at index 1, the
					// same entry that CombiSettingsWrapper exposes. The callback stores the new
					// id, refreshes the bound property and regenerates both the main scene and the
					// detail scene.
					ResultClassVM.EditRC(TypeResultsClass.CheckClassULS, $"{parameter}", (Wrapper as ConnectionExportWrapper).CombiSettings.GetAt(1).ActualCheckClassULS, (newId)
						=>
					{
						(Wrapper as ConnectionExportWrapper).CombiSettings.GetAt(1).ActualCheckClassULS = newId;
						ResultClassVM.RaisePropertyChanged(nameof(ResultClassVM.ActualCheckClassULS));
						RaiseMainSceneRegenerate();
						RaiseDetailSceneRegenerate();
					});
					break;

				case "NewJoint":
					// The scene creates the joints and replies with a messenger of their
					// descriptions.
					myPluginOwner.RaiseCommandUIAdaper("CreateJoint", ControlType.WindowInEnvironment, new List<ModelItemIdentifier>(), (ret) =>
					{
						// The result is cast with "as", so a reply of another type reaches
						// AddNewJoints as null and is treated like an empty reply.
						AddNewJoints(ret as ConnectionDescriptonDictMessenger);
					});
					break;

				case "DeleteConnection":
					DeleteActualJoint();
					break;

				case "EditConnection":
					EditActualJoint();
					break;

				case "GenerateProject":
					GenerateProject();
					break;

				case "ResultsTo_csv":
					ResultsTo_csv();
					break;

			}
		}
		/// <summary>
		/// A null or empty reply only refreshes the shown nodes and the selection. Otherwise each
		/// description is added in the single "NewConnections" transaction, and the ids returned by
		/// AddConnectionPoint become scene identifiers. For example, a reply with two items yields
		/// two new ids, and both are placed into the selection manager.
		/// </summary>
		private void AddNewJoints(ConnectionDescriptonDictMessenger jointsCollectionMessenger)
		{
			if (jointsCollectionMessenger == null || !jointsCollectionMessenger.Items.Any())
			{
				PresentNodes();
				NotifyAboutSelection();
				return;
			}

			// Observers are detached so that events raised while the list changes do not each
			// resend the selection.
			DisableObserver();

			Recorder.Open(TaskTable.TransactionID(TaskIdent.Main, "NewConnections"));

			List<ModelItemIdentifier> newJoints = new List<ModelItemIdentifier>();
			foreach (var kv in jointsCollectionMessenger.Items)
			{
				int newId = (Wrapper as IConnectionExportWrapper).AddConnectionPoint(kv.Value);
				newJoints.Add(new ModelItemIdentifier() { ContainerType = "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes", Id = newId });
			}

			// The list change is announced only when the save succeeds, but the selection update,
			// the observers, the node display and the selection notice run either way.
			this.Recorder.Save(false, (b) =>
			{
				if (b)
				{
					RaisePropertyChanged(nameof(ConnectionDescriptors));
				}
				AddItemsIntoSelectionManager(newJoints);

				EnableObserver();
				PresentNodes();
				NotifyAboutSelection();
			});
		}
		/// <summary>
		/// Prepends the given items to the manager's current items and assigns the whole list back,
		/// so the manager sees a new collection. The passed list is modified in place, and
		/// duplicates are kept. Example: new [5, 6] with existing [2] gives [5, 6, 2].
		/// </summary>
		private void AddItemsIntoSelectionManager(List<ModelItemIdentifier> lst)
		{
			if (mySelectManager != null)
			{
				lst.AddRange(mySelectManager.CollectionItems);
				mySelectManager.CollectionItems = lst;
			}
		}
		private void DeleteActualJoint()
		{
			// Observers stay detached until the save callback that runs after the scene's reply.
			DisableObserver();

			List<ModelItemIdentifier> lt = new List<ModelItemIdentifier>();
			// The scene removal is requested first; the data is removed only in its callback,
			// using the ActualId taken when the removal was requested.
			int removedId = ConnectionDescriptors.ActualId;
			lt.Add(new ModelItemIdentifier() { ContainerType = "IConnectionPoint", Id = removedId });
			myPluginOwner.RaiseCommandUIAdaper("RemoveJointsFrom3DScene", ControlType.WindowInEnvironment, lt, (ret) =>
			{
				Recorder.Open(TaskTable.TransactionID(TaskIdent.Main, "DeleteConnection"));

				(Wrapper as IConnectionExportWrapper).RemoveConnectionPoint(removedId);

				this.Recorder.Save(false, (b) =>
				{
					if (b)
					{
						RaisePropertyChanged(nameof(ConnectionDescriptors));
					}

					EnableObserver();
					PresentNodes();
					NotifyAboutSelection();
				});
			});
		}
		/// <summary>
		/// If the scene replies with null, nothing changes and the observers are left alone.
		/// Otherwise the current connection point is replaced by the reply. ActualId is read inside
		/// the callback, not when the edit is requested.
		/// </summary>
		private void EditActualJoint()
		{
			List<ModelItemIdentifier> lt = new List<ModelItemIdentifier>();
			lt.Add(new ModelItemIdentifier() { ContainerType = "IConnectionPoint", Id = ConnectionDescriptors.ActualId });
			myPluginOwner.RaiseCommandUIAdaper("EditConnection", ControlType.WindowInEnvironment, lt, (ret) =>
			{
				if (ret != null)
				{
					DisableObserver();

					Recorder.Open(TaskTable.TransactionID(TaskIdent.Main, "DeleteConnection"));

					ConnectionDescriptonDictMessenger messenger = ret as ConnectionDescriptonDictMessenger;
					(Wrapper as IConnectionExportWrapper).UpdateConnectionPoint(ConnectionDescriptors.ActualId, messenger.Items.First().Value);
					// Refreshes the bound item so the view shows the updated description.
					ConnectionDescriptors.ActualItem.AllPropertyRefresh();

					this.Recorder.Save(false, (b) =>
					{
						if (b)
						{
							RaisePropertyChanged(nameof(ConnectionDescriptors));
						}

						EnableObserver();
						PresentNodes();
						NotifyAboutSelection();
					});
				}
			}
			);
		}
		protected bool CanAction(string parameter)
		{
			return true;
		}

		#endregion

		/// <summary>
		/// The callback is invoked after the data is cleaned.
		/// </summary>
		public override void CloseData(Action callback)
		{
			Wrapper.CleanData();
			callback?.Invoke();
		}

		
		/// <summary>
		/// The service is resolved and stored before the wrapper is built, because the wrapper and
		/// this class share it.
		/// </summary>
		protected override IWrController<ConnectionExportData> CreateDataWrapper(IUnityContainer container, IUrService ur)
		{
			if (container.IsRegistered<IWsPipe>())
			{

			}
			myService = container.Resolve<ConnectionExportDal>();
			return new ConnectionExportWrapper(ur, myService);
		}

		/// <summary>
		/// A new setup wrapper is returned on each call.
		/// </summary>
		protected override ConnectionExportDrawingStatusWr CreateSetupWrapper(IUnityContainer container, IUrService ur)
		{
			return new ConnectionExportDrawingStatusWr();
		}

		/// <summary>
		/// The 2D scene is passed to the callback asynchronously, when the service delivers it.
		/// </summary>
		protected override void SceneProvider(Action<GALVENO.SceneDrw2D.Scene2D> callback)
		{
			myService.GetScene2D((sc) =>
			{
				callback.Invoke(sc);
			});
		}

		/// <summary>
		/// Uses the Fluent ribbon unless a registered IFrameworkLayout asks for Telerik. Both
		/// control sets take this view model as their DataContext.
		/// </summary>
		public override IEnumerable<Control> GetRibbonControls()
		{
			TypeRibbon destination = TypeRibbon.Fluent;

			if (Container.IsRegistered<IFrameworkLayout>())
			{
				destination = Container.Resolve<IFrameworkLayout>().RibbonDestination;
			}

			List<Control> list = new();
			if (destination == TypeRibbon.Telerik)
			{
				list.Add(new ResultClassGroupBox(){ DataContext = this });
				list.Add(new JointsRibbonGroup() {  DataContext = this });
			}
			else
			{
				list.Add(new ResultClassGroupBoxFluent(){ DataContext = this });
				list.Add(new JointsRibbonGroupFluent() { DataContext = this });
			}
			return list;
		}
		/// <summary>
		/// With this class's TaskID the first branch is always taken. A sub-app of "base" or null
		/// selects the BIM variant of the control.
		/// </summary>
		public override Control GetDataControl()
		{
			if (TaskID == TaskIdent.Main.ToString())
			{
				if(SharedAppData.SubApp == "base" || SharedAppData.SubApp == null)
				{
					return new ConnectionDesciptorsControlForBIM(this);
				}
				return new ConnectionDescriptorsControl(this);
			}

			return null;
		}

		#region Inicialization

		/// <summary>
		/// Observers are detached while the wrapper collection and the list source are replaced.
		/// After they are reattached, the first item becomes ActualNode and is highlighted, and the
		/// selection is sent. With an empty list, FirstOrDefault gives null and the ActualNode
		/// setter returns early, without highlighting anything or raising a change.
		/// </summary>
		private void InitializeVM()
		{
			myPluginOwner.RaiseCommandUIAdaper("GetScale", ControlType.WindowInEnvironment, new List<ModelItemIdentifier>(), dd => { scale = (double)dd; });

			myService.GetConnectionList((r) =>
			{
				DisableObserver();

				Data.Connections = r.Items;

				IDiWrapperCollection dicw = Wrapper[TypeIdent.ControlPointData.ToString()];
				((dicw as IDiWrapperCollection<ConnectionDescriptionData>)).UpdateSource(Data.Connections);

				ConnectionDescriptors.RewriteSource(dicw, null);

				EnableObserver();
				
				ActualNode = ConnectionDescriptors.List.FirstOrDefault();

				RaisePropertyChanged("ConnectionDescriptors.List");
				connectionDescriptors.ActualItem = connectionDescriptors.List.FirstOrDefault();
				NotifyAboutSelection();
			});
		}
		private void CleanVM()
		{
		}

		/// <summary>
		/// The event arguments are ignored; the list's current item is read instead.
		/// </summary>
		private void connectionDescriptors_OnChangedActualId(IDiWrapperCollection arg1, int arg2, int arg3)
		{
			ActualNode = connectionDescriptors.ActualItem;
		}

		#endregion

		#region Aktual Node

		private ConnectionDescriptionDataVM actualNode;
		/// <summary>
		/// Assigning any non-null value, even the current one, sends Highlight for its id and then
		/// raises the change. Null is stored silently.
		/// </summary>
		public ConnectionDescriptionDataVM ActualNode
		{
			get
			{
				return actualNode;
			}
			set
			{
				actualNode = value;
				if (value == null)
				{
					return;
				}

				List<ModelItemIdentifier> mi = new List<ModelItemIdentifier>();
				mi.Add(new ModelItemIdentifier() { ContainerType = "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes", Id = value.Id });
				myPluginOwner.RaiseCommandUIAdaper("Highlight", ControlType.WindowInEnvironment, mi);
				RaisePropertyChanged("ActualNode");
			}
		}

		#endregion

		#region Command Manager

		/// <summary>
		/// The items are copied into a new list; null is passed on as null.
		/// </summary>
		internal void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback)
		{
			myService.FilterItemsApplicable(items == null ? null : new List<ModelItemIdentifier>(items), callback);
		}

		#endregion

		#region Manager Selected3DItems
		/// <summary>
		/// Each call attaches the handler once per descriptor. Calls must pair with
		/// DisableObserver, or a descriptor would send the selection once for each time the handler
		/// was attached.
		/// </summary>
		private void EnableObserver()
		{
			if (ConnectionDescriptors != null)
			{
				foreach (ConnectionDescriptionDataVM dd in ConnectionDescriptors.List)
				{
					dd.PropertyChanged += ConnectionDescriptors_PropertyChanged;
				}
			}
		}

		private void DisableObserver()
		{
			if (ConnectionDescriptors != null)
			{
				foreach (ConnectionDescriptionDataVM dd in ConnectionDescriptors.List)
				{
					dd.PropertyChanged -= ConnectionDescriptors_PropertyChanged;
				}
			}
		}
		/// <summary>
		/// Reacts only to events from this plug-in about a connection point. Setting ActualId leads
		/// through OnChangedActualId to ActualNode and a Highlight command.
		/// </summary>
		private void mySelectManager_ActualItemChanged(IPlugIn actualPlugin, ModelItemIdentifier _old, ModelItemIdentifier _new)
		{
			if (actualPlugin != null && actualPlugin.ID == Owner.ID)
			{
				if (_new != null && _new.ContainerType == "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes")
				{
					if (ConnectionDescriptors != null)
					{
						this.ConnectionDescriptors.ActualId = _new.Id;
					}
				}
			}
		}
		private void mySelMan_SelectedItemsChanged(IPlugIn actualPlugin, IEnumerable<ModelItemIdentifier> _old, IEnumerable<ModelItemIdentifier> _new)
		{
			if (actualPlugin != null)
			{

			}
		}
		/// <summary>
		/// Any property change on any descriptor resends the whole selection, not only a change of
		/// IsSelected.
		/// </summary>
		private void ConnectionDescriptors_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyAboutSelection();
		}
		#endregion

		public override void CanEnterTask(string _oldTask, string _newTask, Action<bool> callback)
		{
			base.CanEnterTask(_oldTask, _newTask, callback);
		}

		/// <summary>
		/// Fixed to Main, which makes the Main branches in GetDataControl and EnterPlugin always
		/// apply here.
		/// </summary>
		public override string TaskID
		{
			get
			{
				return TaskIdent.Main.ToString();
			}
		}

		public override Control GetDetailControl()
		{
			return null;
		}

		#region GetTopology

		/// <summary>
		/// Forwards the node id to the service and passes the topology code on to the callback.
		/// </summary>
		public void GetTopologyCode(int nodeId, Action<ulong> callback)
		{
			myService.GetTopologyCode(nodeId, (r) =>
			{
				callback.Invoke(r);
			});
		}

		#endregion

		public void Redraw3DScene()
		{
			redraw3DScene = true;
		}

		/// <summary>
		/// Requests made between idle calls merge into a single RedrawConnections command.
		/// </summary>
		private bool redraw3DScene = false;
		public override void OnIdle()
		{
			if (redraw3DScene)
			{
				redraw3DScene = false;

				myPluginOwner.RaiseCommandUIAdaper("RedrawConnections", ControlType.WindowInEnvironment, new List<ModelItemIdentifier>());
			}

			base.OnIdle();
		}

		/// <summary>
		/// Sends the ids of all selected descriptors, even when there are none; an empty list is
		/// sent then. Example: with items 3, 7 and 9, where 3 and 9 are selected, two identifiers
		/// are sent.
		/// </summary>
		public void NotifyAboutSelection()
		{
			List<int> selNodes = ConnectionDescriptors.List.Where(d => d.IsSelected).Select(i => i.Id).ToList();

			List<ModelItemIdentifier> lmi = new List<ModelItemIdentifier>(selNodes.Count);
			foreach (int node in selNodes)
			{
				lmi.Add(new ModelItemIdentifier() { ContainerType = "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes", Id = node });
			}

			this.myPluginOwner.RaiseCommandUIAdaper("Selection", ControlType.WindowInEnvironment, lmi);
		}

		/// <summary>
		/// Detaches the observers, hides every node, and then deactivates the adapter. The hidden
		/// ids come from each descriptor's Node.
		/// </summary>
		internal void LeavePlugin()
		{
			DisableObserver();

			List<ModelItemIdentifier> lmi = new List<ModelItemIdentifier>(ConnectionDescriptors.List.Count);
			foreach (ConnectionDescriptionDataVM nd in ConnectionDescriptors.List)
			{
				lmi.Add(new ModelItemIdentifier() { ContainerType = "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes", Id = nd.Node.Id });
			}

			this.myPluginOwner.RaiseCommandUIAdaper("DisplayNodes;False", ControlType.WindowInEnvironment, lmi);

			// No any command during this plugin period...
			myPluginOwner.IsAdapterActived = false;
		}

		/// <summary>
		/// The adapter is active only in the Main task under the "base" sub-app or a null sub-app.
		/// Afterwards the whole structure is made visible, the nodes are shown and the observers
		/// are attached.
		/// </summary>
		internal void EnterPlugin()
		{
			if (TaskID == TaskIdent.Main.ToString())
			{
				myPluginOwner.IsAdapterActived = (SharedAppData.SubApp == "base" || SharedAppData.SubApp == null);
			}
			else
			{
				// No any command during this plugin period...
				myPluginOwner.IsAdapterActived = false;
			}

			myPluginOwner.RaiseCommandUIAdaper("SetVisibility;WholeStructure", ControlType.WindowInEnvironment);
			PresentNodes();

			EnableObserver();
		}

		/// <summary>
		/// Shows every descriptor's node in the scene, whether it is selected or not.
		/// </summary>
		internal void PresentNodes()
		{
			if (ConnectionDescriptors != null)
			{
				List<ModelItemIdentifier> lmi = new List<ModelItemIdentifier>(ConnectionDescriptors.List.Count);
				foreach (ConnectionDescriptionDataVM nd in ConnectionDescriptors.List)
				{
					lmi.Add(new ModelItemIdentifier() { ContainerType = "CI.StructModel.Structure.IConnectionPoint, CI.BasicTypes", Id = nd.Id });
				}

				this.myPluginOwner.RaiseCommandUIAdaper("DisplayNodes;True", ControlType.WindowInEnvironment, lmi);
			}
		}

		/// <summary>
		/// Does nothing if no descriptor is selected or if the service returns null. The save
		/// dialog opens inside the service callback, the bytes are written unchanged, and
		/// cancelling the dialog discards them.
		/// </summary>
		public void ResultsTo_csv()
		{
			List<int> selNodes = ConnectionDescriptors.List.Where(d => d.IsSelected).Select(i => i.Id).ToList();

			if (!selNodes.Any())
				return;

			myService.GetResultsTo_csv(selNodes, (buffer) =>
			{
				if (buffer == null) return;

				var projectSaveDialog = new SaveFileDialog()
				{
					OverwritePrompt = true,
					CheckPathExists = true,
					Filter = "Excel files (*.csv)|*.csv|All files (*.*)|*.*",
				};

				bool? result = projectSaveDialog.ShowDialog();

				if (result.HasValue && result.Value)
				{
					using (Stream str = projectSaveDialog.OpenFile())
					{
						str.Write(buffer, 0, buffer.Length);
						str.Flush();
						str.Close();
					}
				}
			});
		}
		/// <summary>
		/// Works like ResultsTo_csv, but after saving it starts an executable from the application
		/// base directory, if that file exists, and passes it the saved path in quotes.
		/// </summary>
		public void GenerateProject()
		{
			List<int> selNodes = ConnectionDescriptors.List.Where(d => d.IsSelected).Select(i => i.Id).ToList();

			if (!selNodes.Any())
				return;

			myService.GetConnectionProject(selNodes, (buffer) =>
			{
				if (buffer == null) return;

				var projectSaveDialog = new SaveFileDialog()
				{
					OverwritePrompt = true,
					CheckPathExists = true,
					Filter = "AlnoRix project files (*.ideaCon)|*.ideaCon|All files (*.*)|*.*",
				};

				bool? result = projectSaveDialog.ShowDialog();

				if (result.HasValue && result.Value)
				{
					string pathTo;

					using (Stream str = projectSaveDialog.OpenFile())
					{
						str.Write(buffer, 0, buffer.Length);
						str.Flush();
						str.Close();
					}

					pathTo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlnoRix.exe");
					if (File.Exists(pathTo))
					{
						var pci = new ProcessStartInfo(pathTo, string.Format("\"{0}\"", projectSaveDialog.FileName));
						// Disposing the Process object frees only the handle; the started program
						// keeps running.
						using (Process pr = new Process())
						{
							pr.StartInfo = pci;
							pr.Start();
						}
					}
				}
			});
		}

		/// <summary>
		/// The same entry at index 1 that EditCheckClassULS changes.
		/// </summary>
		public CombiSettingsWr CombiSettingsWrapper { get => (Wrapper as ConnectionExportWrapper).CombiSettings.GetAt(1); }

		/// <summary>
		/// Builds a transaction id under the CssData task of the steel service's TaskTable, not
		/// under this class's Main task.
		/// </summary>
		public string TaskIdentString(string name)
		{
			return global::PlugIn.SteelService.TaskTable.TransactionID(global::PlugIn.SteelService.TaskIdent.CssData, name);
		}
	}
}
