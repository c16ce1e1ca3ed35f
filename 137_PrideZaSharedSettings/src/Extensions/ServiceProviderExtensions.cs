/*
 * Looks up the settings accessors registered by the service-collection extensions. Each overload
 * passes its provider types to one helper. That helper rebuilds the same dot-joined key from the
 * short type names and asks the container for the keyed ISettings<TRoot>, so the types must come
 * in the order used at registration.
 */
namespace PrideZa.SharedSettings.Extensions
{
	using PrideZa.SharedSettings.Models;
	using PrideZa.SharedSettings.Providers;
	using Microsoft.Extensions.DependencyInjection;
	using System;
	using System.Linq;

	public static class ServiceProviderExtensions
	{
		/// <summary>
		/// For example, &lt;TRoot, JsonProvider, FileProvider&gt; looks up
		/// "JsonProvider.FileProvider". Swapping the type arguments looks up
		/// "FileProvider.JsonProvider", which is found only if that order was registered too.
		/// </summary>
		public static ISettings<TRoot> GetRequiredSettingsAccessor<TRoot, TProvider>(this IServiceProvider provider)
			where TRoot : IRoot, new()
			where TProvider : class, IReadOnlyProvider
			=> (GetRequiredSettingsAccessorInternal<TRoot>(provider, typeof(TProvider)));

		public static ISettings<TRoot> GetRequiredSettingsAccessor<TRoot, TProvider1, TProvider2>(this IServiceProvider provider)
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			=> (GetRequiredSettingsAccessorInternal<TRoot>(provider, typeof(TProvider1), typeof(TProvider2)));

		public static ISettings<TRoot> GetRequiredSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>(this IServiceProvider provider)
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			where TProvider3 : class, IReadOnlyProvider
			=> (GetRequiredSettingsAccessorInternal<TRoot>(provider, typeof(TProvider1), typeof(TProvider2), typeof(TProvider3)));

		public static ISettings<TRoot> GetRequiredSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>(this IServiceProvider provider)
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			where TProvider3 : class, IReadOnlyProvider
			where TProvider4 : class, IReadOnlyProvider
			=> (GetRequiredSettingsAccessorInternal<TRoot>(provider, typeof(TProvider1), typeof(TProvider2), typeof(TProvider3), typeof(TProvider4)));

		/// <summary>
		/// GetRequiredKeyedService throws InvalidOperationException when no ISettings&lt;TRoot&gt;
		/// is registered under the key. Because the registration is transient, each call returns a
		/// new accessor.
		/// </summary>
		private static ISettings<TRoot> GetRequiredSettingsAccessorInternal<TRoot>(this IServiceProvider provider, params Type[] providers)
			where TRoot : IRoot, new()
			=>
			provider.GetRequiredKeyedService<ISettings<TRoot>>(
				string.Join(".", providers.Select(x => x.Name)));
	}
}
