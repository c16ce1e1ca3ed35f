/*
 * Actions that drive the project lifecycle: create, open, save and close a project, plus editing
 * its project data. The create and open actions do their work in the constructor. They build an
 * in-memory structural model from the project's container storage, application settings for the
 * project's country code and unit system, and a connection data store that is attached back to the
 * project. Saving and closing wait for Invoke and CloseProject, which the caller runs afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using GALVENO.Common;
using GALVENO.Common.BlobStorage;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;
using PrideZa.AppAutomation;
using PrideZa.Common;
using PrideZa.ConnectionDataStore;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.SMemberModel;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.Services;
using PrideZa.SettingsStore.SharedSettingsFactory;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using Redux;
using SyneLin.OpenModel.ConnectionInput;
using SyneLin.OpenModel.Message;
using System.IO;
using SyneLin.OpenModel;
using SyneLin;

namespace PrideZa.Store.Actions;

/// <summary>
/// Common properties of actions manipulating SyneLin project, every project action computes new project
/// </summary>
public abstract class ProjectAction : IAction
{
	public IIdeaProject Project { get; }

	protected ProjectAction(IIdeaProject project = null)
	{
		Project = project;
	}

	/// <summary>
	/// Path of project file used in Debug proping, can be empty
	/// </summary>
	public override string ToString()
	{
		// Returns an empty string when the project, its location or its root is null.
		return Project?.ProjectLocation?.Root ?? "";
	}

	protected static IStructuralModel CreateStructuralModel(IIdeaProject project)
	{
		// Wraps a new ContainerStorageImmutable built from the project's structural model storage
		// and uses the project's temp directory as the working directory. The project must have
		// ServiceInputParam and ProjectLocation set, because both are dereferenced here.
		return new StructuralModelInMemory(new ContainerStorageImmutable(project.ServiceInputParam.StructuralModel.ContainerStorage))
		{
			WorkingDirectory = project.ProjectLocation.TempDir
		};
	}
}

/// <summary>
/// Sent when project is closed
/// </summary>
public sealed class CloseProjectAction : ProjectAction
{
	/// <summary>
	/// CloseProject always creates empty  application state
	/// </summary>
	/// <param name="moduleService">Closes the CBFEM and CDFEM</param>
	public State CloseProject(State currentState, IModuleService moduleService)
	{
		// Before Project is closed close all modules
		moduleService.CloseAllModules();
		// Project can be null
		currentState.Project?.Dispose();
		// The connection data store is disposed separately from the project, and only when the
		// state, the connections state and the store are all present.
		if (currentState?.ConnectionsState?.ConnectionDataStore != null)
			currentState.ConnectionsState.ConnectionDataStore.Dispose();

		// Whatever the previous state held, the result is a fresh initial state from StateHelper.
		return StateHelper.CreateInitialState();
	}

	public CloseProjectAction() : base(null)
	{
	}
}

/// <summary>
/// Sent when new project is created
/// </summary>
public sealed class CreateProjectAction : ProjectAction
{
	internal IAppSettings SharedAppSettings { get; }

	internal IStructuralModel StructuralModel { get; }

	internal IConnectionDataStore ConnectionDataStore { get; }

	/// <summary>
	/// The base project comes from projectService.Create before this body runs, so Project is
	/// already set when the model, the settings and the store are built.
	/// </summary>
	public CreateProjectAction(
		IProjectService projectService,
		ISharedSettingsFactory sharedSettingsFactory,
		IStoreFactory connectionDataStoreFactory,
		IProjectSettingsCBT projectSettings,
		string projectFolder,
		OriginType projectOrigin,
		SourceAppType sourceApp,
		string sourceAppName,
		EUnitSystem unitSystem,
		[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsFactoryProvider))]
		ISettings<GeneralSettings> generalSettings
		)
		: base(
			  projectService.Create(projectFolder, projectSettings, projectOrigin, sourceApp, sourceAppName)
		)
	{
		StructuralModel = CreateStructuralModel(Project);

		// Looks up the geometry settings templates on disk for the project's code type in SI. If
		// one is marked default, its unit system replaces the unitSystem argument; otherwise the
		// argument is kept.
		var template = new TemplatesOnDisk(SyneLin.Constants.SettingsTemplateFolder).GetSettingsTemplates(GALVENO.ApplicationSettings.SettingsType.GeometryIdea, projectSettings.CountryCode.GetCodeType(), EUnitSystem.SI).FirstOrDefault(s => s.IsDefault);
		if (template != null)
			unitSystem = template.UnitSystem;
		// Unlike opening, the third flag is passed as true here instead of being derived from the
		// model's materials.
		SharedAppSettings = sharedSettingsFactory.CreateApplicationSettings(
			projectSettings.CountryCode.GetCodeType(),
			unitSystem,
			true,
			true,
			new BlobStorageOnDisc(Project.ProjectLocation.Root, null),
			generalSettings);

		// The store is set on the project as well as on this action, so both refer to the same
		// instance.
		ConnectionDataStore = connectionDataStoreFactory.GetStore(Project);
		Project.ConnectionDataStore = ConnectionDataStore;
		
		var info = new DbInfo();
		info.Version = 3;
		ConnectionDataStore.SetDbInfo(info);
	}
}

public sealed class OpenProjectAction : ProjectAction
{
	internal ImmutableList<OpenMessage> ImportMessages { get; }

	internal IEnumerable<NotContaineredItem> LocalConnections { get; } = Enumerable.Empty<NotContaineredItem>();

	/// <summary>
	/// Dictionary with selected position in object tree, used to expaned nodes automatically
	/// </summary>
	internal ImmutableDictionary<SelectedItemType, List<int>> SavedPositions { get; }

	internal IAppSettings SharedAppSettings { get; }

	internal IConnectionDataStore ConnectionDataStore { get; }

	/// <summary>
	/// Returns the first connection point in the structural model's storage. It returns
	/// SelectedItem.None when there is no model, no connection point container, or an empty
	/// container.
	/// </summary>
	internal SelectedItem SelectedItem
	{
		get
		{
			if (StructuralModel?.ContainerStorage != null
				&& StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var connectionPointContainer))
			{
				IConnectionPoint model = connectionPointContainer.FirstOrDefault();
				if (model != null)
				{
					return new SelectedItem(model.Id, typeof(IConnectionPoint));
				}
			}

			return SelectedItem.None;
		}
	}

	public bool IsReadOnly { get; }

	public IStructuralModel StructuralModel { get; }

	/// <summary>
	/// Every read happens inside a read-only transaction on the project's container storage. The
	/// finally block ends the transaction even when a read or the settings creation throws.
	/// </summary>
	public OpenProjectAction(
		IProjectService projectService,
		ISharedSettingsFactory sharedSettingsFactory,
		IStoreFactory connectionDataStoreFactory,
		IIdeaProject project,
		EUnitSystem unitSystem,
		[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsFactoryProvider))]
		ISettings<GeneralSettings> generalSettings,
		bool readOnly = false) : base(project)
	{
		try
		{
			// we need to acquiere lock so nobody sets the model wthile we are reading
			Project.ServiceInputParam.StructuralModel.ContainerStorage.BeginTransaction(TransactionType.Readonly);

			// try read project data from tds
			Project.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IProjectData>().GetElements().TryGetValue(1, out var projectData);
			// Project data is stored under key 1. If that key is absent, TryGetValue yields null,
			// and null is assigned as it is.
			Project.ServiceInputParam.ProjectData = projectData;
			ImportMessages = projectService.ReadImportMessages(Project.ProjectLocation);
			SavedPositions = projectService.ReadSavedPositions(Project.ProjectLocation);
			IsReadOnly = readOnly;

			StructuralModel = CreateStructuralModel(Project);

			// check that model contains at least on concrete cross-section
			bool containsConcrete =
				StructuralModel.ContainerStorage.GetContainer<IElement1D>()
					.SelectMany(x => new ICrossSection[] { x.CrossSectionBegin, x.CrossSectionEnd })
					.Where(x => x != null)
					.SelectMany(x => x.Components.Items)
					.Any(x => x.Material is IMatConcrete);

			// The concrete check feeds the third settings flag. It scans both end cross-sections
			// of every 1D element, skips null ones, and is true as soon as any component material
			// is concrete.
			SharedAppSettings = sharedSettingsFactory.CreateApplicationSettings(
				Project.ProjectInfo.CountryCode.GetCodeType(),
				unitSystem,
				containsConcrete,
				true,
				new BlobStorageOnDisc(Project.ProjectLocation.Root, null),
				generalSettings
				);
		}
		finally
		{
			Project.ServiceInputParam.StructuralModel.ContainerStorage.EndTransaction();
		}
	}

	/// <summary>
	/// Opens the folder through projectService.Open and runs the constructor above first. Only this
	/// overload sets ConnectionDataStore, so an action built from an already opened project leaves
	/// it null.
	/// </summary>
	public OpenProjectAction(
		IProjectService projectService,
		ISharedSettingsFactory sharedSettingsFactory,
		IStoreFactory connectionDataStoreFactory,
		IConnDataStoreUpdater connDataStoreUpdater,
		string projectFolder,
		EUnitSystem unitSystem,
		[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsFactoryProvider))]
		ISettings<GeneralSettings> generalSettings,
		bool readOnly = false)
		: this(projectService, sharedSettingsFactory, connectionDataStoreFactory,
					  projectService.Open(projectFolder), unitSystem, generalSettings, readOnly)
	{
		ConnectionDataStore = connectionDataStoreFactory.GetStore(Project);
		Project.ConnectionDataStore = ConnectionDataStore;

		if (connDataStoreUpdater.NeedsUpdate(ConnectionDataStore))
		{
			try
			{
				connDataStoreUpdater.UpdateStore(Project, ConnectionDataStore);
			}
			catch (InvalidDataException)
			{
				// store probably corrupted (x64/x86 version mixture, some program crash, ...?), reinit it
				ConnectionDataStore.Dispose();
				// Recovery disposes the broken store before resetting its files, then gets a fresh
				// store, reattaches it to the project and updates it again. An
				// InvalidDataException from this second update is not caught.
				ConnDataStoreLiteDB.ResetDbFiles(Project);
				ConnectionDataStore = connectionDataStoreFactory.GetStore(Project);
				Project.ConnectionDataStore = ConnectionDataStore;
				connDataStoreUpdater.UpdateStore(Project, ConnectionDataStore);
			}
		}
	}
}

/// <summary>
/// Sent when project is saved into file
/// </summary>
public sealed class SaveProjectAction : ProjectAction
{
	private readonly IProjectService projectService;
	private readonly IConnectionDataStore connectionDataStore;

	public SaveProjectAction(IProjectService projectService, IConnectionDataStore connDataStore, IIdeaProject newProjectData) : base(newProjectData)
	{
		this.projectService = projectService;
		this.connectionDataStore = connDataStore;
	}

	/// <summary>
	/// The project is saved first, and the connection database is written into it afterwards.
	/// </summary>
	internal void Invoke()
	{
		this.projectService.Save(this.Project);
		this.connectionDataStore.SaveDbToProject(this.Project);
	}
}

public sealed class EditProjectDataAction : SetStorageAction
{
	public EditProjectDataAction(IStructuralModelService service, ContainerStorageImmutable currentStorage, IProjectData newProjectData)
	{
		Storage = service.EditProjectData(currentStorage, newProjectData);
	}
}
