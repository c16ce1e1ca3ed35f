using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Plugin
{
	/// <summary>
	/// Link application over the BIM importer: imports run on the link's task scheduler (the
	/// program's thread) in an import scope, the project is read before the first import and
	/// kept after each one, and the plug-in hook is told of each import and highlight.
	/// </summary>
	public abstract class BimLinkApplication : ApplicationBIM
	{
		private readonly string applicationName;
		private readonly TaskScheduler taskScheduler;
		private bool projectLoaded;

		protected BimLinkApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler)
		{
			this.applicationName = applicationName;
			Logger = logger;
			Project = project;
			ProjectStorage = projectStorage;
			BimImporter = bimImporter;
			BimApiImporter = bimApiImporter;
			PluginHook = pluginHook ?? new NullPluginHook();
			ScopeHook = scopeHook ?? new NullScopeHook();
			UserDataSource = userDataSource;
			this.taskScheduler = taskScheduler ?? TaskScheduler.Default;
		}

		protected override string ApplicationName => applicationName;

		protected IPluginLogger Logger { get; }

		protected IProject Project { get; }

		protected IProjectStorage ProjectStorage { get; }

		protected IBimImporter BimImporter { get; }

		protected IBimApiImporter BimApiImporter { get; }

		protected IPluginHook PluginHook { get; }

		protected IScopeHook ScopeHook { get; }

		protected IBimUserDataSource UserDataSource { get; }

		/// <summary>
		/// Country code of the last import (the scope of a highlight).
		/// </summary>
		protected CountryCode LastCountryCode { get; private set; } = CountryCode.ECEN;

		/// <summary>
		/// An import scope under the country code: items read in it are made anew through the importers.
		/// </summary>
		protected IDisposable CreateScope(CountryCode countryCode)
		{
			BimApiImporter.Clear();
			ScopeHook.Enter(countryCode);
			return new BimLinkScope(BimApiImporter, countryCode, () => ScopeHook.Exit()) { UserData = UserDataSource?.GetUserData() };
		}

		protected T RunOnScheduler<T>(Func<T> work)
		{
			return Task.Factory.StartNew(work, default, TaskCreationOptions.None, taskScheduler).GetAwaiter().GetResult();
		}

		protected void RunOnScheduler(Action work)
		{
			Task.Factory.StartNew(work, default, TaskCreationOptions.None, taskScheduler).GetAwaiter().GetResult();
		}

		/// <summary>
		/// Runs an import with the project read before and kept after it.
		/// </summary>
		protected ModelBIM RunImport(CountryCode countryCode, Func<ModelBIM> import)
		{
			return RunOnScheduler(() =>
			{
				if (!projectLoaded)
				{
					ProjectStorage?.Load();
					projectLoaded = true;
				}
				LastCountryCode = countryCode;
				PluginHook.EnterImport(countryCode);
				try
				{
					using (CreateScope(countryCode))
					{
						return import();
					}
				}
				finally
				{
					PluginHook.ExitImport(countryCode);
					ProjectStorage?.Save();
				}
			});
		}

		protected override List<ModelBIM> ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items)
		{
			List<ModelBIM> models = null;
			RunImport(countryCode, () =>
			{
				models = BimImporter.ImportSelected(items, countryCode);
				return null;
			});
			return models;
		}
	}

	/// <summary>
	/// Link application of an analysis program: the selection's nodes become connections.
	/// </summary>
	public class FeaApplication : BimLinkApplication
	{
		private readonly bool highlightSelection;

		public FeaApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler, bool highlightSelection)
			: base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler)
		{
			this.highlightSelection = highlightSelection;
		}

		protected override ModelBIM ImportActive(CountryCode countryCode, RequestedItemsType requestedType)
		{
			ModelBIM model = RunImport(countryCode, () =>
			{
				switch (requestedType)
				{
					case RequestedItemsType.WholeModel:
						return BimImporter.ImportWholeModel(countryCode);
					case RequestedItemsType.Members:
					case RequestedItemsType.StructuralMember:
						return BimImporter.ImportMembers(countryCode);
					default:
						return BimImporter.ImportConnections(countryCode);
				}
			});
			if (highlightSelection && model?.Items != null && model.Items.Count > 0)
			{
				ActivateInBIM(model.Items);
			}
			return model;
		}

		/// <summary>
		/// Selects in the program the nodes (of connection points too) and members of the items.
		/// </summary>
		public override void ActivateInBIM(List<BIMItemId> items)
		{
			var nodes = new List<Identifier<IIdeaNode>>();
			var members = new List<Identifier<IIdeaMember1D>>();
			foreach (BIMItemId item in Flatten(items ?? new List<BIMItemId>()))
			{
				switch (Project.GetIdentifier(item.Id))
				{
					case Identifier<IIdeaNode> node:
						nodes.Add(node);
						break;
					case Identifier<IIdeaMember1D> member:
						members.Add(member);
						break;
				}
			}
			RunOnScheduler(() =>
			{
				PluginHook.EnterHighlight();
				try
				{
					Select(nodes, members);
				}
				finally
				{
					PluginHook.ExitHighlight();
				}
			});
		}

		/// <summary>
		/// Selects the nodes and members in the program (the program's link does it).
		/// </summary>
		protected virtual void Select(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
		{
		}

		private static IEnumerable<BIMItemId> Flatten(IEnumerable<BIMItemId> items)
		{
			foreach (BIMItemId item in items)
			{
				if (item is BIMItemsGroup group)
				{
					foreach (BIMItemId inner in Flatten(group.Items ?? new List<BIMItemId>()))
					{
						yield return inner;
					}
				}
				else
				{
					yield return item;
				}
			}
		}
	}

	/// <summary>
	/// Link application of a CAD program: connections picked by the user.
	/// </summary>
	public class CadApplication : BimLinkApplication
	{
		public CadApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler)
			: base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler)
		{
		}

		protected override ModelBIM ImportActive(CountryCode countryCode, RequestedItemsType requestedType)
		{
			return RunImport(countryCode, () => ImportSelection(countryCode, requestedType));
		}

		/// <summary>
		/// The model asked for, read inside the import scope.
		/// </summary>
		protected virtual ModelBIM ImportSelection(CountryCode countryCode, RequestedItemsType requestedType)
		{
			switch (requestedType)
			{
				case RequestedItemsType.SingleConnection:
					return BimImporter.ImportSingleConnection(countryCode);
				case RequestedItemsType.WholeModel:
					return BimImporter.ImportWholeModel(countryCode);
				case RequestedItemsType.Members:
					return BimImporter.ImportMembers(countryCode);
				default:
					return BimImporter.ImportConnections(countryCode);
			}
		}

		public override void ActivateInBIM(List<BIMItemId> items)
		{
			RunOnScheduler(() =>
			{
				PluginHook.EnterHighlight();
				try
				{
					ActivateMethod(items ?? new List<BIMItemId>());
				}
				finally
				{
					PluginHook.ExitHighlight();
				}
			});
		}

		/// <summary>
		/// Highlights the items (made again from their ids) in the program.
		/// </summary>
		protected virtual void ActivateMethod(List<BIMItemId> items)
		{
			using (CreateScope(LastCountryCode))
			{
				Select(items.Select(i => Project.GetIdentifier(i.Id) == null ? null : Project.GetBimObject(i.Id)).Where(o => o != null).ToList());
			}
		}

		/// <summary>
		/// Highlights the objects in the program (the program's link does it).
		/// </summary>
		protected virtual void Select(IEnumerable<IIdeaObject> objects)
		{
		}
	}
}
