/*
 * Builds typed settings accessors for the EN, ACI and default roots from one shared settings
 * provider. All three go through one generic helper that fixes the first two provider types. Only
 * the root type and the code-specific read-only provider change per method.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.DetailSharedSettings.UI.Services;

public class ProjectSettingsAccessorFactory
{
	private static readonly IIdeaLogger ideaLogger =
		IdeaDiagnostics.GetLogger("detail.drdplugin.services.projectsettingsservice", default);

	private readonly ISharedSettingsProvider projectSettingsProvider;

	public ProjectSettingsAccessorFactory(ISharedSettingsProvider settingsProvider)
	{
		projectSettingsProvider = settingsProvider;
	}

	/// <summary>
	/// TProvider is the only provider that varies. The in-memory and Windows user providers are the
	/// same for every accessor built here.
	/// </summary>
	private ISettings<TRoot> CreateSettingsAccessor<TRoot, TProvider>()
		where TRoot : IRoot, new()
		where TProvider : class, IReadOnlyProvider
	{
		return projectSettingsProvider.GetSettingsAccessor<
				TRoot,
				InMemoryProvider,
				WindowsUserProvider,
				TProvider
			>();
	}

	/// <summary>
	/// Pairs the EN root with its EN factory provider. The ACI and default methods below follow the
	/// same pattern with their own provider.
	/// </summary>
	public ISettings<DetailEN> CreateEnSettingsAccessor()
	{
		return CreateSettingsAccessor<DetailEN, DetailENFactoryProvider>();
	}

	public ISettings<DetailACI> CreateAciSettingsAccessor()
	{
		return CreateSettingsAccessor<DetailACI, DetailACIFactoryProvider>();
	}
	
	public ISettings<DetailDefault> CreateDefaultSettingsAccessor()
	{
		return CreateSettingsAccessor<DetailDefault, DetailDefaultFactoryProvider>();
	}
}
