using GALVENO.UI.Common.Modules;
using PrideZa.Diagnostics;
using PrideZa.IoC;
using Prism;
using Prism.Logging;
using Prism.Regions;
using Prism.Unity;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Unity;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Implements an initialization sequence for WPF applications composed using 
	/// the Unity Application Block (Unity).
	/// </summary>
	/// <remarks>
	/// The Bootstrapper sets up the object factory (IoC/DI container), configures default services,
	/// and initializes application modules.
	/// </remarks>
	public abstract class CustomRegionsBootstrapper
	{
		private readonly ILoggerFacade loggerFacade;
		private bool useDefaultConfiguration = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomRegionsBootstrapper"/> class.
		/// </summary>
		protected CustomRegionsBootstrapper(ILoggerFacade loggerFacade)
		{
			// A null logger is replaced here, so Run's null check is reached only when
			// LoggerFacade is overridden to return null.
			if (loggerFacade == null)
			{
				this.loggerFacade = new TextLogger();
			}
			else
			{
				this.loggerFacade = loggerFacade;
			}
		}

		/// <summary>
		/// Idea container.
		/// </summary>
		public IIdeaContainer Container { get; set; }

		/// <summary>
		/// Gets the default <see cref="ILoggerFacade" /> for the application.
		/// </summary>
		/// <value>An instance of <see cref="ILoggerFacade" /> </value>
		protected virtual ILoggerFacade LoggerFacade
		{
			get { return this.loggerFacade; }
		}

		#region CustomRegionsBootstrapper
		/// <summary>
		/// Runs the bootstrapper process.
		/// </summary>
		public void Run()
		{
			this.Run(true);
		}

		/// <summary>
		/// Runs the bootstrapper that represents initialization sequence for WPF application. 
		/// </summary>
		/// <param name="runWithDefaultConfiguration">If <see langword="true"/>, registers default 
		/// Prism Library services in the container. This is the default behavior.</param>
		/// <exception cref="InvalidOperationException">When <see cref="ILoggerFacade"/> is null.</exception>
		/// <exception cref="InvalidOperationException">When container is not set.</exception>
		public virtual void Run(bool runWithDefaultConfiguration)
		{
			// Read later by ConfigureContainer to decide whether the default services are
			// registered.
			this.useDefaultConfiguration = runWithDefaultConfiguration;

			ILoggerFacade loggerFacade = this.LoggerFacade;
			// Avoid throwing ArgumentNullException when logger is null
			if (loggerFacade == null)
			{
				throw new InvalidOperationException("The ILoggerFacade is required and cannot be null.");
			}

			loggerFacade.Log("Creating Unity container", Prism.Logging.Category.Debug, Prism.Logging.Priority.Medium);
			// Order matters. The container must exist before it is configured. Region adapters and
			// behaviors are resolved from those registrations. The shell is created after them so
			// its regions use them. Modules start last, once the shell's regions exist.
			this.Container = this.CreateContainer();
			if (this.Container == null)
			{
				throw new InvalidOperationException("The IIdeaContainer is required and cannot be null.");
			}

			this.ConfigureContainer();

			this.ConfigureRegions();

			loggerFacade.Log("Initializing modules", Prism.Logging.Category.Debug, Prism.Logging.Priority.Medium);
			this.InitializeModules();

			loggerFacade.Log("Bootstrapper sequence completed", Prism.Logging.Category.Debug, Prism.Logging.Priority.Medium);
		}

		/// <summary>
		/// Gets the module catalog registered in the container.
		/// </summary>
		/// <remarks>
		/// The base implementation returns null.
		/// </remarks>
		protected virtual IIdeaModuleCatalog GetIdeaModuleCatalog()
		{
			return null;
		}

		/// <summary>
		/// Configures the <see cref="IRegionManager"/>. May be overwritten in a derived class to configure custom
		/// region adapters, default region behaviors, etc.
		/// </summary>
		protected virtual void ConfigureRegions()
		{
			loggerFacade.Log("Configuring region adapters", Prism.Logging.Category.Debug, Prism.Logging.Priority.Medium);
			this.ConfigureRegionAdapterMappings();

			this.ConfigureDefaultRegionBehaviors();

			loggerFacade.Log("Creating shell", Prism.Logging.Category.Debug, Prism.Logging.Priority.Medium);
			var shell = this.CreateShell();
			if (shell != null)
			{
				// Attaches the region manager to the shell; UpdateRegions then creates the regions
				// declared in it.
				RegionManager.SetRegionManager(shell, this.Container.Resolve<IRegionManager>());
				RegionManager.UpdateRegions();
			}
		}

		/// <summary>
		/// Configures the LocatorContainer. May be overwritten in a derived class to add specific
		/// type mappings required by the application.
		/// </summary>
		protected virtual void ConfigureContainer()
		{
			// Registered regardless of the default-configuration flag.
			this.Container.RegisterInstance<ILoggerFacade>(this.LoggerFacade);

			var ideaModuleCatalog = this.GetIdeaModuleCatalog();

			if (ideaModuleCatalog != null)
			{
				// Registered only when an override supplies a catalog; the base returns null.
				this.Container.RegisterInstance<IIdeaModuleCatalog>(ideaModuleCatalog);
			}

			if (this.useDefaultConfiguration)
			{
				// Each service is skipped if the application already registered it. All are
				// singletons, so one region manager, event aggregator and so on are shared
				// container-wide.
				this.RegisterTypeIfMissing(typeof(Prism.Ioc.IContainerExtension), typeof(Prism.Unity.Ioc.UnityContainerExtension), true);
				this.RegisterTypeIfMissing(typeof(CommonServiceLocator.IServiceLocator), typeof(UnityServiceLocatorAdapter), true);
				this.RegisterTypeIfMissing(typeof(IIdeaModuleManager), typeof(IdeaModuleManager), true);
				this.RegisterTypeIfMissing(typeof(IRegionManager), typeof(RegionManager), true);
				this.RegisterTypeIfMissing(typeof(PrideZa.Mvvm.Messenger.IEventAggregator), typeof(PrideZa.Mvvm.Messenger.EventAggregator), true);
				this.RegisterTypeIfMissing(typeof(RegionAdapterMappings), typeof(RegionAdapterMappings), true);
				this.RegisterTypeIfMissing(typeof(IRegionViewRegistry), typeof(RegionViewRegistry), true);
				this.RegisterTypeIfMissing(typeof(IRegionBehaviorFactory), typeof(RegionBehaviorFactory), true);

				// The provider resolves from Container on each call, and is set only with the
				// default configuration.
				CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => this.Container.Resolve<CommonServiceLocator.IServiceLocator>());
			}
		}

		/// <summary>
		/// Configures the <see cref="RegionAdapterMappings"/> instance used by the Prism Library.
		/// </summary>
		protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
		{
			var regionAdapterMappings = this.Container.TryResolve<RegionAdapterMappings>();
			// Adapter mappings are added only when the container yields an instance.
			if (regionAdapterMappings != null)
			{
				regionAdapterMappings.RegisterMapping(typeof(Selector), this.Container.Resolve<SelectorRegionAdapter>());
				regionAdapterMappings.RegisterMapping(typeof(ItemsControl), this.Container.Resolve<ItemsControlRegionAdapter>());
				regionAdapterMappings.RegisterMapping(typeof(ContentControl), this.Container.Resolve<ContentControlRegionAdapter>());
			}
			return regionAdapterMappings;
		}

		/// <summary>
		/// Configures the default region behaviors available in Prism.
		/// </summary>
		protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
		{
			var defaultRegionBehaviorTypesDictionary = this.Container.TryResolve<IRegionBehaviorFactory>();
			if (defaultRegionBehaviorTypesDictionary != null)
			{
				// AddIfMissing keeps any behavior already registered under the same key.
				defaultRegionBehaviorTypesDictionary.AddIfMissing(Prism.Regions.Behaviors.AutoPopulateRegionBehavior.BehaviorKey,
					typeof(Prism.Regions.Behaviors.AutoPopulateRegionBehavior));
				defaultRegionBehaviorTypesDictionary.AddIfMissing(Prism.Regions.Behaviors.BindRegionContextToDependencyObjectBehavior.BehaviorKey,
					typeof(Prism.Regions.Behaviors.BindRegionContextToDependencyObjectBehavior));
				defaultRegionBehaviorTypesDictionary.AddIfMissing(Prism.Regions.Behaviors.RegionActiveAwareBehavior.BehaviorKey,
					typeof(Prism.Regions.Behaviors.RegionActiveAwareBehavior));
				defaultRegionBehaviorTypesDictionary.AddIfMissing(Prism.Regions.Behaviors.SyncRegionContextWithHostBehavior.BehaviorKey,
					typeof(Prism.Regions.Behaviors.SyncRegionContextWithHostBehavior));
				defaultRegionBehaviorTypesDictionary.AddIfMissing(Prism.Regions.Behaviors.RegionManagerRegistrationBehavior.BehaviorKey,
					typeof(Prism.Regions.Behaviors.RegionManagerRegistrationBehavior));
			}
			return defaultRegionBehaviorTypesDictionary;
		}

		/// <summary>
		/// Initializes the modules.
		/// </summary>
		protected virtual void InitializeModules()
		{
			IIdeaModuleManager manager;
			try
			{
				manager = this.Container.Resolve<IIdeaModuleManager>();
			}
			catch (Unity.ResolutionFailedException ex)
			{
				// A resolution failure mentioning IModuleCatalog becomes an
				// InvalidOperationException without a message. Other failures are rethrown
				// unchanged.
				if (ex.Message.Contains("IModuleCatalog"))
				{
					throw new InvalidOperationException();
				}
				else
				{
					throw;
				}
			}
			manager.Run(Container);
		}

		/// <summary>
		/// Create module catalog of container.
		/// </summary>
		protected virtual IIdeaContainer CreateContainer()
		{
			return new IdeaContainer().AddIdeaDiagnostics();
		}
		#endregion

		/// <summary>
		/// Registers the type if missing.
		/// </summary>
		/// <remarks>
		/// Registers a type in the container only if that type was not already registered.
		/// </remarks>
		/// <param name="fromType">The interface type to register.</param>
		/// <param name="toType">The type implementing the interface.</param>
		/// <param name="registerAsSingleton">Registers the type as a singleton.</param>
		protected void RegisterTypeIfMissing(Type fromType, Type toType, bool registerAsSingleton)
		{
			ILoggerFacade loggerFacade = this.LoggerFacade;
			// An existing registration keeps its mapping and lifetime; only a debug message is
			// logged.
			if (this.Container.IsRegistered(fromType))
			{
				loggerFacade.Log(
					string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"Type '{0}' was already registered by the application. Skipping...", fromType.Name),
					Prism.Logging.Category.Debug,
					Prism.Logging.Priority.Medium);
			}
			else
			{
				if (registerAsSingleton)
				{
					// One instance per container, created on first resolve.
					Container.RegisterType(fromType, toType, TypeLifetimeManager.Singleton);
				}
				else
				{
					Container.RegisterType(fromType, toType);
				}
			}
		}

		/// <summary>
		/// Creates the shell or main window of the application.
		/// </summary>
		/// <remarks>
		/// The base implementation returns null.  Derived classes should
		/// override this method to return the new Shell.
		/// </remarks>
		/// <returns>The shell of the application.</returns>
		public virtual DependencyObject CreateShell()
		{
			// With a null shell, region manager wiring and UpdateRegions are skipped.
			return null;
		}
	}
}
