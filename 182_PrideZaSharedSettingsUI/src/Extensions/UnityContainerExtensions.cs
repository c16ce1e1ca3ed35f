/*
 * Unity container extensions that register what a settings window needs: storage providers,
 * factory providers, shared settings accessors, view models, services and a named property grid
 * factory. The public entry points either wire the general settings window or, for a project
 * settings root type, the API, the form view model and the window, and each chains private helpers
 * in a fixed order. RegisterSettingsUiInternal ends by calling RegisterPropertyGrid, whose factory
 * builds a grid from the ITreePropertyService and UnitsProvider registrations made here. Every
 * method returns the container so that calls can chain.
 */
using SyneLin.Common;
using PrideZa.ApplicationBase;
using PrideZa.Common;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Validation;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Helpers;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.PropertyGrid;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.SharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.UI.Views;
using System;
using GALVENO.UI.Common.Dialogs;
using GALVENO.UI.Common.Services;
using PrideZa.PropertyGrid.Resources;
using Unity;

namespace PrideZa.SharedSettings.UI.Extensions
{
	public static class UnityContainerExtensions
	{
		public static object PropertyGridActions { get; private set; }

		/// <summary>
		/// Wires the general settings window for the fixed GeneralSettings root; accessors are
		/// registered for several provider combinations: each factory provider alone, with the
		/// Windows user provider, and with the unsaved-changes provider added.
		/// </summary>
		public static IUnityContainer RegisterGeneralSettingsWindow(this IUnityContainer container)
		{
			// The unsaved-changes provider is a singleton, so everything resolved from this
			// container shares one instance of it; requests for BaseMenuOptionsService resolve to
			// GeneralSettingsMenuOptionsService, which is also registered for direct requests.
			return container.RegisterType<WindowUnsavedChangesProvider>(TypeLifetime.Singleton)
							.RegisterWindowsUserProvider()
							.RegisterFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider, GeneralSettingsImperialFactoryProvider, GeneralSettingsFactoryProvider>()
							.RegisterSharedSettingsAccessor<GeneralSettings, GeneralSettingsFactoryProvider>()
							.RegisterSharedSettingsAccessor<GeneralSettings, GeneralSettingsMetricFactoryProvider>()
							.RegisterSharedSettingsAccessor<GeneralSettings, GeneralSettingsImperialFactoryProvider>()
							.RegisterSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>()
							.RegisterSharedSettingsAccessor<GeneralSettings, WindowUnsavedChangesProvider, WindowsUserProvider, GeneralSettingsFactoryProvider>()
							.RegisterSettingsUiInternal<GeneralSettings, GeneralSettingsFormViewModel, GeneralSettingsResource>()
							.RegisterType<FirstStartDialogViewModel>()
							.RegisterType<IFirstStartDialogPresenter, FirstStartDialogPresenter>()
							.RegisterType<BaseMenuOptionsService, GeneralSettingsMenuOptionsService>()
							.RegisterType<GeneralSettingsMenuOptionsService>()
							.RegisterType<IDataCopyService, DataCopyService>()
							.RegisterType<GeneralSettingsWindowViewModel>();
		}

		/// <summary>
		/// Full project settings setup for a root type: API registrations first, then the form view
		/// model, then the window; updatePresenterBuilder reaches the property grid factory through
		/// RegisterFormViewModel.
		/// </summary>
		public static IUnityContainer RegisterWindowAndApiForProjectSettings<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel, TResource, TMenuOptionsService>(this IUnityContainer container, Action<PropertyGridCreator>? updatePresenterBuilder = null, Action<IPropertyGrid>? updatePropertyGrid = null)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
			where TViewModel : FormBaseViewModel
			where TResource : class, IPropertyGridResource<TRoot>
			where TMenuOptionsService : BaseMenuOptionsService
		{
			return container.RegisterApiForProjectSettings<TRoot, TFactoryProvider>(updatePresenterBuilder)
							.RegisterFormViewModel<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel, TResource>(updatePresenterBuilder)
							.RegisterProjectSettingsWindow<TMenuOptionsService, TViewModel>();
		}

		/// <summary>
		/// Registers the API side only: an in-memory provider shared as a singleton, the Windows
		/// user provider, the root's factory provider mapped from FactoryProvider&lt;TRoot&gt;, and
		/// an accessor that combines those three.
		/// </summary>
		public static IUnityContainer RegisterApiForProjectSettings<TRoot, TFactoryProvider>(this IUnityContainer container, Action<PropertyGridCreator>? updatePresenterBuilder = null)
			where TRoot : IRoot, new()
			where TFactoryProvider : FactoryProvider<TRoot>
		{
			return container.RegisterType<InMemoryProvider>(TypeLifetime.Singleton)
							.RegisterType<WindowsUserProvider>()
							.RegisterType<FactoryProvider<TRoot>, TFactoryProvider>()
							.RegisterSharedSettingsAccessor<TRoot, InMemoryProvider, WindowsUserProvider, TFactoryProvider>();
		}

		/// <summary>
		/// Registers a provider type chosen by the caller as a container singleton, so every
		/// resolution of TProvider shares one instance.
		/// </summary>
		public static IUnityContainer RegisterProjectSettingsProvider<TProvider>(this IUnityContainer container)
			where TProvider : class, IProvider
		{
			return container.RegisterType<TProvider>(TypeLifetime.Singleton);
		}

		/// <summary>
		/// Registers the form view model stack: metric and imperial factory providers, each with
		/// its own accessor, then an accessor over the unsaved-changes, in-memory, Windows user and
		/// factory providers, and last the settings UI.
		/// </summary>
		public static IUnityContainer RegisterFormViewModel<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel, TResource>(this IUnityContainer container, Action<PropertyGridCreator>? updatePresenterBuilder = null, Action<IPropertyGrid>? updatePropertyGrid = null)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
			where TViewModel : FormBaseViewModel
			where TResource : class, IPropertyGridResource<TRoot>
		{
			// InMemoryProvider is registered as a singleton here as well as in
			// RegisterApiForProjectSettings, so this method also works when it is called on its
			// own.
			return container.RegisterType<InMemoryProvider>(TypeLifetime.Singleton)
							.RegisterType<WindowUnsavedChangesProvider>(TypeLifetime.Singleton)
							.RegisterWindowsUserProvider()
							.RegisterFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>()
							.RegisterSharedSettingsAccessor<TRoot, TMetricFactoryProvider>()
							.RegisterSharedSettingsAccessor<TRoot, TImperialFactoryProvider>()
							.RegisterSharedSettingsAccessor<TRoot, WindowUnsavedChangesProvider, InMemoryProvider, WindowsUserProvider, TFactoryProvider>()
							.RegisterSettingsUiInternal<TRoot, TViewModel, TResource>(updatePresenterBuilder);
		}

		/// <summary>
		/// Registers the project settings window: the chosen menu options service behind
		/// BaseMenuOptionsService, the data copy service, and a window view model that is generic
		/// over the form view model type.
		/// </summary>
		private static IUnityContainer RegisterProjectSettingsWindow<TMenuOptionsService, TViewModel>(this IUnityContainer container)
			where TMenuOptionsService : BaseMenuOptionsService
			where TViewModel : FormBaseViewModel

		{
			return container.RegisterType<InMemoryProvider>(TypeLifetime.Singleton)
							.RegisterType<WindowUnsavedChangesProvider>(TypeLifetime.Singleton)
							.RegisterType<BaseMenuOptionsService, TMenuOptionsService>()
							.RegisterType<IDataCopyService, DataCopyService>()
							.RegisterType<ProjectSettingsWindowViewModel<TViewModel>>();
		}

		/// <summary>
		/// Registers the form view, the view model both as FormBaseViewModel and as its own type,
		/// the tree property service as a singleton, the file and folder dialog service, and then
		/// the property grid.
		/// </summary>
		private static IUnityContainer RegisterSettingsUiInternal<TRoot, TViewModel, TResource>(this IUnityContainer container, Action<PropertyGridCreator>? updatePresenterBuilder = null, Action<IPropertyGrid>? updatePropertyGrid = null)
			where TRoot : IRoot, new()
			where TViewModel : FormBaseViewModel
			where TResource : class, IPropertyGridResource<TRoot>
		{
			return container
				   .RegisterType<ITreePropertyService, TreePropertyService>(TypeLifetime.Singleton)
				   .RegisterType<FormView>()
				   .RegisterType<FormBaseViewModel, TViewModel>()
				   .RegisterType<IFileFolderDialogService, FileFolderDialogService>()
				   .RegisterType<TViewModel>()
				   .RegisterPropertyGrid<TRoot, TResource>(updatePresenterBuilder);
		}

		/// <summary>
		/// Registers the unit providers and the root's resource, then a factory for IPropertyGrid
		/// named after the root type, so for GeneralSettings the grid must be resolved with the
		/// name GeneralSettings.
		/// </summary>
		private static IUnityContainer RegisterPropertyGrid<TRoot, TResource>(this IUnityContainer container, Action<PropertyGridCreator>? updatePresenterBuilder = null)
			where TRoot : IRoot, new()
			where TResource : class, IPropertyGridResource<TRoot>
		{
			return container.RegisterType<IUnitsProvider, UnitsProvider>()
							.RegisterType<UnitsProvider>()
							.RegisterType<IPropertyGridResource<TRoot>, TResource>()
							.RegisterFactory(typeof(IPropertyGrid), typeof(TRoot).Name, cont =>
							 {
								 // Each run of the factory builds a new creator and a new logo
								 // selector, so grids do not share them.
								 var pgBuilder = new PropertyGridCreator();
								 var customerLogoSelector = new CustomerLogoSelector();

								 pgBuilder.Add(new UnitMutator(cont.Resolve<UnitsProvider>()), int.MinValue);
								 pgBuilder.Add(new MutatorForVisibility(), int.MinValue);
								 // ITreePropertyService is a singleton, so the tree mutator of
								 // every grid built here works with the same service instance.
								 pgBuilder.Add(new TreePropertyInitializeMutator(cont.Resolve<ITreePropertyService>()), int.MinValue);
								 pgBuilder.Add(new SharedSettingsPresenterBuilder(), int.MinValue);
								 pgBuilder.Add(new PresenterBuilder(SharedResources.CreateSharedPGNumberStepsService(), customerLogoSelector), int.MinValue);
								 pgBuilder.Add(new DefaultGroupResource());
								 pgBuilder.Add(new ConditionalVisibilityObjectMutator(), int.MinValue);
								 pgBuilder.Add(new RangeValidator(), int.MinValue);
								 pgBuilder.Add(new PositiveNumberValidator(), int.MinValue);
								 pgBuilder.Add(new StringNumbersRangeValidator(), int.MinValue);
								 pgBuilder.Add(cont.Resolve<IPropertyGridResource<TRoot>>());

								 // The caller's hook runs after the default parts are added and
								 // before Create, so anything it adds to the builder becomes part
								 // of the grid it builds.
								 updatePresenterBuilder?.Invoke(pgBuilder);

								 var propertyGrid = pgBuilder.Create();

								 // The validation failure handler is attached to each grid as it
								 // is created, before the container hands the grid out.
								 propertyGrid.ValidationFailed += Helpers.PropertyGridActions.OnValidationFailed;

								 return propertyGrid;
							 });
		}
	}
}
