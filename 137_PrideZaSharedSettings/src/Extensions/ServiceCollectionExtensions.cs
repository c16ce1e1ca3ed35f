/*
 * Registers with the dependency-injection container what is needed to build settings accessors,
 * providers, and migration or factory services. Each AddSharedSettingsAccessor overload passes its
 * provider types, in order, to one private helper. That helper registers shared helpers and a
 * keyed ISettings<TRoot> whose key is the providers' short type names joined by dots. The provider
 * types are not registered there, so callers pair it with AddJsonProvider, AddFileProvider,
 * AddWindowsUserProvider or AddUnitSystemFactoryProvider, as AddFactoryProvider does when it wires
 * a GeneralSettings accessor.
 */
namespace PrideZa.SharedSettings.Extensions
{
	using PrideZa.SharedSettings.Converters;
	using PrideZa.SharedSettings.Models;
	using PrideZa.SharedSettings.Providers;
	using PrideZa.SharedSettings.Services;
	using Microsoft.Extensions.DependencyInjection;
	using Newtonsoft.Json;
	using System;
	using System.Linq;

	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// The order of the type arguments fixes both the lookup key and the order of the providers
		/// array given to Settings&lt;TRoot&gt;, so the accessor must be fetched with the same
		/// order.
		/// </summary>
		public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			where TProvider : class, IReadOnlyProvider
			=> (AddSharedSettingsAccessorInternal<TRoot>(serviceCollection, typeof(TProvider)));

		public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider1, TProvider2>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			=> (AddSharedSettingsAccessorInternal<TRoot>(serviceCollection, typeof(TProvider1), typeof(TProvider2)));

		public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			where TProvider3 : class, IReadOnlyProvider
			=> (AddSharedSettingsAccessorInternal<TRoot>(serviceCollection, typeof(TProvider1), typeof(TProvider2), typeof(TProvider3)));

		public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			where TProvider1 : class, IReadOnlyProvider
			where TProvider2 : class, IReadOnlyProvider
			where TProvider3 : class, IReadOnlyProvider
			where TProvider4 : class, IReadOnlyProvider
			=> (AddSharedSettingsAccessorInternal<TRoot>(serviceCollection, typeof(TProvider1), typeof(TProvider2), typeof(TProvider3), typeof(TProvider4)));

		/// <summary>
		/// Every registration here is transient, so each resolution of the migration service builds
		/// new helper instances.
		/// </summary>
		public static IServiceCollection AddMigrationService<TRoot>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			=>
			serviceCollection
			.AddTransient<IConvertersProvider, ConvertersProvider>()
			.AddTransient<IKeyBuilder, KeyBuilder>()
			.AddTransient<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>()
			.AddTransient<IMigrationService<TRoot>, MigrationService<TRoot>>();

		/// <summary>
		/// JsonProvider is registered only as its concrete type, which is the form the accessor
		/// helper resolves when JsonProvider is passed as a provider type.
		/// </summary>
		public static IServiceCollection AddJsonProvider(this IServiceCollection serviceCollection)
			=>
			serviceCollection
			.AddTransient<IConvertersProvider, ConvertersProvider>()
			.AddTransient<ISerializerService, JsonSerializerService>()
			.AddTransient<JsonProvider>();

		/// <summary>
		/// Besides the two unit-system factory providers and TFactoryProvider, this wires a
		/// GeneralSettings accessor keyed
		/// "WindowsUserProvider.GeneralSettingsMetricFactoryProvider". Both of its providers are
		/// registered by the AddWindowsUserProvider and AddUnitSystemFactoryProvider calls just
		/// before it.
		/// </summary>
		public static IServiceCollection AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
			=>
			serviceCollection
			.AddUnitSystemFactoryProvider<TRoot, TMetricFactoryProvider>()
			.AddUnitSystemFactoryProvider<TRoot, TImperialFactoryProvider>()
			.AddWindowsUserProvider()
			.AddUnitSystemFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider>()
			.AddSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsMetricFactoryProvider>()
			.AddTransient<TFactoryProvider>();

		/// <summary>
		/// Repeated calls, such as the three in AddFactoryProvider, append duplicate KeyBuilder and
		/// converter descriptors, because Add is used rather than TryAdd.
		/// </summary>
		public static IServiceCollection AddUnitSystemFactoryProvider<TRoot, TUnitSystemFactoryProvider>(this IServiceCollection serviceCollection)
			where TRoot : IRoot, new()
			where TUnitSystemFactoryProvider : UnitSystemFactoryProvider<TRoot>
			=>
			serviceCollection
			.AddTransient<IKeyBuilder, KeyBuilder>()
			.AddTransient<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>()
			.AddTransient<TUnitSystemFactoryProvider>();

		public static IServiceCollection AddFileProvider(this IServiceCollection serviceCollection)
			=>
			serviceCollection
			.AddTransient<IConvertersProvider, ConvertersProvider>()
			.AddTransient<ISerializerService, JsonSerializerService>()
			.AddTransient<FileProvider>();

		/// <summary>
		/// WindowsUserProvider is registered both as IProvider and as itself, and being transient
		/// each resolution gives a separate instance. AddFileProvider runs first, so FileProvider
		/// and its serializer are registered too.
		/// </summary>
		public static IServiceCollection AddWindowsUserProvider(this IServiceCollection serviceCollection)
			=>
			serviceCollection
			.AddFileProvider()
			.AddTransient<IProvider, WindowsUserProvider>()
			.AddTransient<WindowsUserProvider>();


		/// <summary>
		/// Both JsonConverter types are added, so an IEnumerable&lt;JsonConverter&gt; resolution
		/// returns each of them. One SubscribersManager singleton is shared by every Settings built
		/// from this container. For example, providers JsonProvider and FileProvider give the key
		/// "JsonProvider.FileProvider". Only Type.Name is used, so same-named types from different
		/// namespaces share a key. Each resolution builds a new Settings and resolves every
		/// provider type from the container, throwing if one is not registered.
		/// </summary>
		private static IServiceCollection AddSharedSettingsAccessorInternal<TRoot>(this IServiceCollection serviceCollection, params Type[] providers)
			where TRoot : IRoot, new()
			=>
			serviceCollection
			.AddTransient<JsonConverter, ColorConverter>()
			.AddTransient<JsonConverter, UnitSettingItemConverter>()
			.AddTransient<IConvertersProvider, ConvertersProvider>()
			.AddTransient<IKeyBuilder, KeyBuilder>()
			.AddTransient<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>()
			.AddSingleton<ISubscribersManager, SubscribersManager>()
			.AddKeyedTransient<ISettings<TRoot>>(
				string.Join(".", providers.Select(provider => provider.Name)),
				(serviceProvider, _) =>
					new Settings<TRoot>(serviceProvider.GetRequiredService<IKeyBuilder>(),
							providers.Select(provider => serviceProvider.GetRequiredService(provider)).Cast<IReadOnlyProvider>().ToArray(),
							serviceProvider.GetRequiredService<IValuesToObjectTreeConverter>(),
							serviceProvider.GetRequiredService<ISubscribersManager>()));
	}
}
