/*
 * Copies a whole settings tree into an accessor's in-memory provider. The root is fetched through
 * the identity selector, then written back at the root path to the InMemoryProvider the accessor
 * holds, in a synchronous and an asynchronous form.
 */
namespace PrideZa.SharedSettings.Extensions
{
	using System.Threading;
	using System.Threading.Tasks;
	using PrideZa.SharedSettings.Models;
	using PrideZa.SharedSettings.Providers;

	public static class SettingsExtensions
	{
		/// <summary>
		/// The fetch completes before the write starts. This form returns the same accessor so that
		/// calls can be chained, while the async form returns only a Task.
		/// </summary>
		public static ISettings<TRoot> WriteAllSettingsToInMemoryProvider<TRoot>(this ISettings<TRoot> settings)
			where TRoot : IRoot, new()
		{
			TRoot fetchedRoot = settings.Fetch<TRoot>(root => root);
			InMemoryProvider provider = settings.GetProvider<InMemoryProvider>();
			settings.Write(root => root, fetchedRoot, provider);
			return settings;
		}

		public static async Task WriteAllSettingsToInMemoryProviderAsync<TRoot>(this ISettings<TRoot> settings, CancellationToken cancellationToken = default)
			where TRoot : IRoot, new()
		{
			TRoot fetchedRoot = await settings.FetchAsync<TRoot>(root => root, cancellationToken);
			InMemoryProvider provider = settings.GetProvider<InMemoryProvider>();
			await settings.WriteAsync(root => root, fetchedRoot, provider, cancellationToken);
		}
	}
}
