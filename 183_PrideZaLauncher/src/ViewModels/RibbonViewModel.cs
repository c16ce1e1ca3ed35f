/*
 * Drives a launcher ribbon: it shows the app version, an update notice and which modules the
 * current license allows, and it runs commands to launch modules, open settings, the update page
 * or the website. The Loaded command activates message handling and subscribes to license
 * refreshes. It then awaits periodic permission refreshes until cancelled. Each refresh rewrites
 * the IsEnabled flags that LaunchModule consults through IsModuleEnabled. Receive sets the update
 * state from InitialInfoChangedMessage, and UpdateVersion later reads the DownloadUri stored
 * there.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Common;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;
using Module = PrideZa.Launcher.Models.Module;
using PrideZa.Launcher.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Launcher.ViewModels;
public partial class RibbonViewModel : ObservableRecipient, IRecipient<InitialInfoChangedMessage>
{
	private readonly IIdeaLogger ideaLogger;

	private readonly IErrorHandler errorHandler;

	private readonly IModuleLauncher moduleLauncher;

	private readonly ISettingsService settingsService;

	private readonly IInitialDataUpdater initialDataUpdater;

	private readonly IAllowedModulesUpdater allowedModulesUpdater;

	[ObservableProperty]
	private Version versionNumber;

	[ObservableProperty]
	private bool isUpdateAvailable;

	[ObservableProperty]
	private Uri downloadUri;

	[ObservableProperty]
	private ObservableCollection<ModuleState> steelModules = new ObservableCollection<ModuleState>();

	[ObservableProperty]
	private ObservableCollection<ModuleState> concreteModules = new ObservableCollection<ModuleState>();

	[ObservableProperty]
	private ObservableCollection<ModuleState> bimModules = new ObservableCollection<ModuleState>();

	private bool isImportDropdownOpen;

	private bool hasAllImportFeaturesAvailable;

	/// <summary>
	/// Opening is refused while not all import features are available, but closing is always
	/// accepted.
	/// </summary>
	public bool IsImportDropdownOpen
	{
		get => isImportDropdownOpen;
		set
		{
			if (!HasAllImportFeaturesAvailable && value)
			{
				return;
			}
			SetProperty(ref isImportDropdownOpen, value);
		}
	}

	public bool HasAllImportFeaturesAvailable
	{
		get => hasAllImportFeaturesAvailable;
		private set
		{
			SetProperty(ref hasAllImportFeaturesAvailable, value);
		}
	}

	[ObservableProperty]
	private bool isEnabledConnection;

	[ObservableProperty]
	private bool isEnabledMemberSteel;

	[ObservableProperty]
	private bool isEnabledDetail;

	[ObservableProperty]
	private bool isEnabledRcs;

	[ObservableProperty]
	private bool isEnabledBeam;

	[ObservableProperty]
	private bool isEnabledMemberConcrete;

	[ObservableProperty]
	private bool isEnabledCheckbot;

	public RibbonViewModel(IIdeaLogger logger, IErrorHandler errorHandler, IModuleLauncher moduleLauncher, ISettingsService settingsService, IInitialDataUpdater initialDataUpdater, IAllowedModulesUpdater allowedModulesUpdater)
	{
		ideaLogger = logger;
		this.errorHandler = errorHandler;
		this.moduleLauncher = moduleLauncher;
		this.settingsService = settingsService;
		this.initialDataUpdater = initialDataUpdater;
		this.allowedModulesUpdater = allowedModulesUpdater;
	}

	[RelayCommand]
	private async Task Loaded(CancellationToken cancellationToken)
	{
		try
		{
			// Activating the recipient registers it for InitialInfoChangedMessage, so update info
			// sent from here on reaches Receive.
			base.IsActive = true;
			Version version = Assembly.GetEntryAssembly()?.GetName().Version;
			if (version == null)
			{
				throw new Exception("Cannot retrieve the current version");
			}
			VersionNumber = version;
			initialDataUpdater.CallReceiveIfDataExists(this);
			// Every refresh recomputes each flag from the new list, so a module missing from a
			// later list becomes disabled again.
			allowedModulesUpdater.PermissionsRefreshed += delegate(object? _, IReadOnlyList<Module> allowedModules)
			{
				IsEnabledConnection = allowedModules.Contains(Module.Connection);
				IsEnabledMemberSteel = allowedModules.Contains(Module.MemberSteel);
				IsEnabledDetail = allowedModules.Contains(Module.Detail);
				IsEnabledRcs = allowedModules.Contains(Module.Rcs);
				IsEnabledBeam = allowedModules.Contains(Module.Beam);
				IsEnabledMemberConcrete = allowedModules.Contains(Module.MemberConcrete);
				IsEnabledCheckbot = allowedModules.Contains(Module.Checkbot);
				List<Module> source = new List<Module>
				{
					Module.ImportMidasCivil,
					Module.ImportMidasGen,
					Module.ImportSEN
				};
				List<Module> source2 = new List<Module> { Module.Bim };
				// True only if at least one of the three import modules and Bim are both allowed.
				// For example, {Connection, ImportMidasGen, Bim} gives true, while {ImportSEN,
				// Connection} gives false.
				HasAllImportFeaturesAvailable = source.Intersect(allowedModules).Any() && source2.Intersect(allowedModules).Any();
			};
			// This await keeps the command running until the token is cancelled or the refresh
			// loop ends. Any exception, including one from cancellation, goes to the error
			// handler.
			await allowedModulesUpdater.RefreshPeriodicallyAsync(reserveLicenseSeatIfNeeded: false, cancellationToken);
		}
		catch (Exception ex)
		{
			await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to load license information");
		}
	}

	[RelayCommand]
	private void LaunchModule(string moduleName)
	{
		try
		{
			// A disallowed or unknown module name is skipped silently, with no log entry and no
			// error.
			if (IsModuleEnabled(moduleName))
			{
				ideaLogger.LogInformation("Launching module/webapp: " + moduleName);
				moduleLauncher.LaunchModule(moduleName);
			}
		}
		catch (Exception ex)
		{
			errorHandler.HandleError(ideaLogger, ex, "Failed to launch " + moduleName);
		}
	}

	[RelayCommand]
	private async Task OpenSettings(string settingType, CancellationToken cancellationToken)
	{
		try
		{
			ideaLogger.LogInformation("Opening settings: " + settingType);
			// The cancellation token comes from the async relay command, so cancelling the command
			// is passed on to the settings service.
			await settingsService.HandleSettingsCommandAsync(settingType, cancellationToken);
		}
		catch (Exception ex)
		{
			await errorHandler.HandleErrorAsync(ideaLogger, ex, "Failed to open settings " + settingType);
		}
	}

	[RelayCommand]
	private void UpdateVersion()
	{
		try
		{
			ideaLogger.LogInformation("Opening update version page");
			// UseShellExecute lets the operating system open the URL in the default browser.
			// DownloadUri is set only by Receive, so before an update message arrives it is null
			// and the call ends in the catch.
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(DownloadUri.AbsoluteUri)
			{
				UseShellExecute = true
			});
		}
		catch (Exception ex)
		{
			errorHandler.HandleError(ideaLogger, ex, "Failed to open upgrade URL");
		}
	}

	[RelayCommand]
	private void OpenWebsite()
	{
		try
		{
			// Opens the fixed website address through the shell, the same way the update page is
			// opened.
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
			{
				FileName = "https://www.prideza.com",
				UseShellExecute = true
			});
		}
		catch (Exception ex)
		{
			errorHandler.HandleError(ideaLogger, ex, "Failed to open website");
		}
	}

	public void Receive(InitialInfoChangedMessage message)
	{
		try
		{
			// The update flag is only ever raised here and is never reset to false, so a later
			// message without update info leaves the previous notice in place.
			if (message.Value.Update != null)
			{
				IsUpdateAvailable = true;
				DownloadUri = message.Value.Update.DownloadUri;
			}
		}
		catch (Exception ex)
		{
			ideaLogger.LogError("Failed to display new version notification", ex);
		}
	}

	private bool IsModuleEnabled(string moduleName)
	{
		// Names are matched exactly, including case. ConnectionLibrary, Viewer and InstallLink are
		// always allowed whatever the license says, and any other unlisted name is refused.
		return moduleName switch
		{
			"Connection" => IsEnabledConnection, 
			"MemberSteel" => IsEnabledMemberSteel, 
			"ConnectionLibrary" => true, 
			"Detail" => IsEnabledDetail, 
			"Rcs" => IsEnabledRcs, 
			"Beam" => IsEnabledBeam, 
			"MemberConcrete" => IsEnabledMemberConcrete, 
			"Checkbot" => IsEnabledCheckbot, 
			"Viewer" => true, 
			"InstallLink" => true, 
			_ => false, 
		};
	}
}
