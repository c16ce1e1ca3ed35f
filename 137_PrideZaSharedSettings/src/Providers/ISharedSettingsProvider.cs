using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
	/// <summary>
	/// Hands out the settings accessors of a project (over the given providers, in this order) and
	/// the project's in-memory store.
	/// </summary>
	public interface ISharedSettingsProvider
	{
		ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider>()
			where TRoot : IRoot, new()
			where TProvider : class, IReadOnlyProvider;

		ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2>()
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider;

		ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>()
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			where TProvider3 : class, IReadOnlyProvider;

		InMemoryProvider GetInMemoryProvider();
	}
}
