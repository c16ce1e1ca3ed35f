using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GALVENO;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.ProjectData;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.Units;
using PrideZa;
using PrideZa.AppAutomation;
using PrideZa.ConnectionDataStore;
using PrideZa.SettingsStore.Services;
using PrideZa.SMemberModel;
using PrideZa.Store;
using PrideZa.Store.Actions;
using PrideZa.Store.Reducers;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using SyneLin;
using SyneLin.IdeaProject;
using SyneLin.OpenModel.Message;
using Xunit;

namespace Tests.PrideZaStore
{
	/// <summary>
	/// The store's project and BIM import actions run through the sub-reducers the root reducer runs
	/// for them (the root reducer itself waits for the connection reducer, see README).
	/// </summary>
	public class StoreActionsTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "Store" + Guid.NewGuid().ToString("N"));
		private readonly Projects projects = new Projects();

		public void Dispose()
		{
			if (Directory.Exists(root))
			{
				Directory.Delete(root, true);
			}
		}

		private IdeaProject NewProject(ContainerStorageImmutable storage)
		{
			var project = new IdeaProject { ProjectInfo = new ProjectInfo { CountryCode = CountryCode.ECEN }, DeleteTempDirOnClose = false };
			project.ServiceInputParam = new ServiceInputData { StructuralModel = new StructuralModelInMemory(storage) };
			project.ProjectLocation.Root = Path.Combine(root, "project");
			project.ProjectLocation.TempDir = Path.Combine(root, "temp");
			project.ProjectLocation.ConnectionsDir = Path.Combine(root, "project", "Connections");
			project.ProjectLocation.ConnectionsTempDir = Path.Combine(root, "temp", "Connections");
			foreach (var dir in new[] { project.ProjectLocation.ConnectionsDir, project.ProjectLocation.ConnectionsTempDir })
			{
				Directory.CreateDirectory(dir);
			}

			projects.Project = project;
			return project;
		}

		private static State Reduce(State current, Redux.IAction action)
		{
			var state = new State(current);
			state.Project = ProjectReducer.Invoke(state.Project, action);
			state.StructuralModel = StructuralModelReducer.Invoke(state.StructuralModel, action);
			state.ImportMessages = MessagesReducer.Invoke(state.ImportMessages, action);
			state.AppStateNotPersistent = AppStateNotPersistentReducer.Invoke(state, action);
			return state;
		}

		[Fact]
		public void Create_edit_project_data_and_close_a_project()
		{
			var storage = new ContainerStorageImmutable();
			storage.GetContainer<IProjectData>().AddWithId(new ProjectData { Code = CountryCode.ECEN, Name = "old" }, 1);
			var project = NewProject(storage);

			var create = new CreateProjectAction(projects, new ProjectSharedSettingsFactory(), new StoreFactoryLiteDb(), new ProjectSettingsCBT { CountryCode = CountryCode.ECEN },
				root, OriginType.Created, SourceAppType.PrideZa, "test", EUnitSystem.SI, null);
			var state = Reduce(StateHelper.CreateInitialState(), create);

			Assert.Same(project, state.Project);
			Assert.Equal(3, project.ConnectionDataStore.GetDbInfo().Version);
			// The state works on a copy of the project's storage.
			Assert.NotSame(storage, state.Storage);
			Assert.Equal("old", state.Storage.ProjectData[1].Name);

			var edited = new EditProjectDataAction(new ProjectDataService(), state.Storage, new ProjectData { Code = CountryCode.ECEN, Name = "new" });
			var editedState = Reduce(state, edited);
			Assert.Equal("new", editedState.Storage.ProjectData[1].Name);
			Assert.Equal("old", state.Storage.ProjectData[1].Name);

			var modules = new Modules();
			var closed = new CloseProjectAction().CloseProject(editedState, modules);
			Assert.True(modules.Closed);
			Assert.Null(closed.Project);
			Assert.Null(closed.StructuralModel);
			Assert.Equal(SyneLin.WsLibCssService.MaterialType.Measure, closed.AppStateNotPersistent.AppViewProfile);
		}

		[Fact]
		public void Opening_reads_the_project_data_and_selects_the_first_connection()
		{
			var storage = new ContainerStorageImmutable();
			storage.GetContainer<IProjectData>().AddWithId(new ProjectData { Code = CountryCode.ECEN }, 1);
			storage.GetContainer<IConnectionPoint>().AddWithId(new ConnectionPoint { Name = "J7" }, 7);
			var project = NewProject(storage);
			projects.Messages = ImmutableList.Create(new OpenMessage { Text = "kept" });

			var open = new OpenProjectAction(projects, new ProjectSharedSettingsFactory(), new StoreFactoryLiteDb(), project, EUnitSystem.SI, null, readOnly: true);
			var state = Reduce(StateHelper.CreateInitialState(), open);

			Assert.Same(storage.ProjectData[1], project.ServiceInputParam.ProjectData);
			Assert.True(open.IsReadOnly);
			Assert.Equal(7, open.SelectedItem.Id);
			Assert.Equal("J7", state.Storage.ConnectionPoints[7].Name);
			Assert.Equal(new[] { "kept" }, state.ImportMessages.Select(m => m.Text));
			Assert.Equal(GALVENO.Results.InternalForces1D.AxialForce, state.AppStateNotPersistent.ResultsDrawingSetup.InternalForcesSettings.Component);
		}

		[Fact]
		public async Task A_bim_import_saves_the_project_and_puts_its_storage_and_new_messages_in_the_state()
		{
			var project = NewProject(new ContainerStorageImmutable());
			var imported = new ContainerStorageImmutable();
			imported.GetContainer<IConnectionPoint>().AddWithId(new ConnectionPoint { Name = "J1" }, 1);
			var message = new OpenMessage { Text = "member 3 skipped", Object = imported.ConnectionPoints[1] };
			var messages = new OpenMessages();
			messages.Add(message);
			var bim = new Bim { Result = new BimImportResult { Storage = imported, Messages = messages, ImportedItems = ImmutableList.Create(new SelectedItem(1, typeof(IConnectionPoint))) } };

			var import = await ImportAction.CreateAsync(bim, projects, project, SelectedItemType.ConnectionPoint, false);
			var state = Reduce(StateHelper.CreateInitialState(), import);
			state = Reduce(state, import);

			Assert.True(import.IsValid);
			Assert.Equal(1, projects.TempLibraryUpdates);
			Assert.Same(imported, state.Storage);
			Assert.Equal(1, import.ImportedItems.Single().Id);
			// The same message imported twice is listed once.
			Assert.Single(state.ImportMessages);

			var failed = await ImportAction.CreateAsync(new Bim { Result = new BimImportResult { ValidateMessage = "no members" } }, projects, project, SelectedItemType.ConnectionPoint, false);
			Assert.False(failed.IsValid);
			Assert.Equal("no members", failed.ValidationMessage);
			Assert.Equal(1, projects.TempLibraryUpdates);
		}

		private class Projects : IProjectService
		{
			public IIdeaProject Project;
			public ImmutableList<OpenMessage> Messages = ImmutableList<OpenMessage>.Empty;
			public int TempLibraryUpdates;

			public IIdeaProject Create(string projectDir, IProjectSettingsCBT projectSettings, OriginType origin, SourceAppType sourceApp, string sourceAppName) => Project;
			public IIdeaProject Open(string projectDir) => Project;
			public void Save(IIdeaProject project) => project.Save();
			public bool IsDirty() => false;
			public ImmutableList<OpenMessage> ReadImportMessages(ProjectLocationInfo projectLocation) => Messages;
			public ImmutableDictionary<SelectedItemType, List<int>> ReadSavedPositions(ProjectLocationInfo projectLocation) => ImmutableDictionary<SelectedItemType, List<int>>.Empty;
			public void UpdateTempLibEntReposFile(IIdeaProject project) => TempLibraryUpdates++;
			public VersionCheckStatus CheckProjectVersion(string projectDir) => default;
		}

		private class Modules : IModuleService
		{
			public bool Closed;
			public object InitProjectItem(IIdeaProject project, object item, bool isConProjectChanged) => null;
			public void CloseAllModules() => Closed = true;
		}

		private class Bim : IBimService
		{
			public BimImportResult Result;
			public bool Activating { get; set; }
			public Task<BimImportResult> ImportAsync(IIdeaProject project, SelectedItemType type, bool bulkSelection) => Task.FromResult(Result);
			public Task<BimImportResult> ImportFromFileAsync(IIdeaProject project, string filePath, ImportType type) => Task.FromResult(Result);
			public Task<BimImportResult> SynchronizeAsync(IIdeaProject project, IEnumerable<SelectedItem> items) => Task.FromResult(Result);
			public void Select(SelectedItem item, IContainerStorage storage) { }
			public bool IsCad() => false;
			public bool IsFEA() => true;
		}

		/// <summary>
		/// Makes the one edit the test dispatches: the project data put in place of id 1 in a copy.
		/// </summary>
		private class ProjectDataService : IStructuralModelService
		{
			public ContainerStorageImmutable EditProjectData(ContainerStorageImmutable currentStorage, IProjectData newProjectData)
			{
				var storage = new ContainerStorageImmutable(currentStorage);
				storage.GetContainer<IProjectData>().AddWithId(newProjectData, 1);
				return storage;
			}

			public ContainerStorageImmutable UpdateResultClasses(IEnumerable<IResultClass> e, IEnumerable<IResultClass> c, List<int> d, ContainerStorageImmutable s, IStructuralModelService v) => throw new NotImplementedException();
			public ContainerStorageImmutable UpdateCombinationClasses(IEnumerable<ICombiInput> e, ContainerStorageImmutable s, IStructuralModelService v) => throw new NotImplementedException();
			public ContainerStorageImmutable SetIsConfigured(ContainerStorageImmutable s, IEnumerable<IModelItem> i, bool c, ProjectLocationInfo l) => throw new NotImplementedException();
			public ContainerStorageImmutable DeleteConnection(ContainerStorageImmutable s, IEnumerable<IConnectionPoint> c) => throw new NotImplementedException();
			public ContainerStorageImmutable DeleteSubStructure(ContainerStorageImmutable s, IEnumerable<ISubStructure> c) => throw new NotImplementedException();
			public ContainerStorageImmutable DeleteConcreteWall(ContainerStorageImmutable s, IEnumerable<IConcreteWall> c) => throw new NotImplementedException();
			public ContainerStorageImmutable AddResultClassToSubStructure(ContainerStorageImmutable s, ISubStructure t, IResultClass r) => throw new NotImplementedException();
			public ContainerStorageImmutable RemoveResultClassFromSubStructure(ContainerStorageImmutable s, ISubStructure t, IResultClass r) => throw new NotImplementedException();
			public ContainerStorageImmutable SetResultClassToSubStructure(ContainerStorageImmutable s, ISubStructure t, IResultClass r) => throw new NotImplementedException();
			public ContainerStorageImmutable SetResultClassToConnectionPointAction(ContainerStorageImmutable s, IConnectionPoint c, IResultClass r) => throw new NotImplementedException();
			public ContainerStorageImmutable UpdateLoad(ContainerStorageImmutable s, IEnumerable<IModelItem> i, IIdeaProject p) => throw new NotImplementedException();
			public ContainerStorageImmutable AddConcreteWall(ContainerStorageImmutable s, IList<IMember2D> m, IIdeaProject p) => throw new NotImplementedException();
			public ContainerStorageImmutable ResetItems(IStructuralModel m, IEnumerable<IModelItem> i, IIdeaProject p) => throw new NotImplementedException();
			public (IConDesignGroup, ContainerStorageImmutable) CreateConDesignGroup(ContainerStorageImmutable s, IEnumerable<IConnectionPoint> c) => throw new NotImplementedException();
			public ContainerStorageImmutable AddConnsToDesignGroup(ContainerStorageImmutable s, IEnumerable<IConnectionPoint> c, IConDesignGroup g) => throw new NotImplementedException();
			public ContainerStorageImmutable RemoveConnsFromDesignGroup(ContainerStorageImmutable s, IEnumerable<IConnectionPoint> c) => throw new NotImplementedException();
			public (IEnumerable<IConnectionPoint>, ContainerStorageImmutable) ExplodeConDesignGroup(ContainerStorageImmutable s, IConDesignGroup g) => throw new NotImplementedException();
			public (IConnectionPoint, ContainerStorageImmutable) CreateConnectionPoint(ContainerStorageImmutable s, IPoint3D n, List<IModelItem> c, IIdeaProject p) => throw new NotImplementedException();
			public (ISubStructure, ContainerStorageImmutable) CreateSubStructure(ContainerStorageImmutable s, List<IModelItem> n, List<IModelItem> c, IIdeaProject p) => throw new NotImplementedException();
			public (ISubStructure, ContainerStorageImmutable) CreateSubStructurePerst(List<IModelItem> n, List<IModelItem> c, IIdeaProject p, SyneLin.MPRL.IMprlManager m) => throw new NotImplementedException();
			public void DeleteSubstructureResults(ContainerStorageImmutable s, ProjectLocationInfo l, IDesignMember d) => throw new NotImplementedException();
		}
	}
}
