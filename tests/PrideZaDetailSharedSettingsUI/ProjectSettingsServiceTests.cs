using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.DetailSharedSettings.UI.Services;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaDetailSharedSettingsUI
{
	public class ProjectSettingsServiceTests
	{
		/// <summary>
		/// The application's settings provider over the container, as the accessors are registered.
		/// </summary>
		private sealed class ContainerSettingsProvider : ISharedSettingsProvider
		{
			private readonly IServiceProvider services;

			public ContainerSettingsProvider(IServiceProvider services) => this.services = services;

			public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider>() where TRoot : IRoot, new() where TProvider : class, IReadOnlyProvider
				=> services.GetRequiredSettingsAccessor<TRoot, TProvider>();

			public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2>() where TRoot : IRoot, new() where TProvider1 : class, IReadOnlyProvider where TProvider2 : class, IReadOnlyProvider
				=> services.GetRequiredSettingsAccessor<TRoot, TProvider1, TProvider2>();

			public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>() where TRoot : IRoot, new() where TProvider1 : class, IReadOnlyProvider where TProvider2 : class, IReadOnlyProvider where TProvider3 : class, IReadOnlyProvider
				=> services.GetRequiredSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>();

			public InMemoryProvider GetInMemoryProvider() => services.GetRequiredService<InMemoryProvider>();
		}

		private static IServiceProvider Container()
		{
			var services = new ServiceCollection();
			services.AddSingleton<InMemoryProvider>();
			services.AddFactoryProvider<DetailEN, DetailENMetricFactoryProvider, DetailENImperialFactoryProvider, DetailENFactoryProvider>();
			services.AddFactoryProvider<DetailACI, DetailACIMetricFactoryProvider, DetailACIImperialFactoryProvider, DetailACIFactoryProvider>();
			services.AddFactoryProvider<DetailDefault, DetailDefaultMetricFactoryProvider, DetailDefaultImperialFactoryProvider, DetailDefaultFactoryProvider>();
			services.AddSharedSettingsAccessor<DetailEN, InMemoryProvider, WindowsUserProvider, DetailENFactoryProvider>();
			services.AddSharedSettingsAccessor<DetailACI, InMemoryProvider, WindowsUserProvider, DetailACIFactoryProvider>();
			services.AddSharedSettingsAccessor<DetailDefault, InMemoryProvider, WindowsUserProvider, DetailDefaultFactoryProvider>();
			return services.BuildServiceProvider();
		}

		[Fact]
		public void EN_project_settings_go_to_the_project_and_a_change_clears_the_results_through_the_subscriber()
		{
			var container = Container();
			var service = new ProjectSettingsService(new ContainerSettingsProvider(container));
			var project = new Dictionary<Key, object>();

			service.InitializeSettings(project, CodeType.EN1992_1_1_2004);
			service.ProjectName = "Bridge 12";

			Assert.NotEmpty(project);
			Assert.Equal(1.5, service.DetailEnReadOnly.MaterialFactors.PartialFactorForConcrete);
			Assert.Equal(0.6, service.DetailEnReadOnly.StressLimitation.MaximumCompressiveStressInConcreteK1);
			Assert.Equal("Bridge 12", service.DetailDefaultReadOnly.ProjectIdentification.ProjectName);

			int calculationCleared = 0, optimizationCleared = 0;
			IDetailResultsClearSubscriber subscriber = service.GetDetailResultsClearSubscriber(CodeType.EN1992_1_1_2004);
			subscriber.Subscribe(() => calculationCleared++, () => optimizationCleared++);
			var editor = container.GetRequiredSettingsAccessor<DetailEN, InMemoryProvider, WindowsUserProvider, DetailENFactoryProvider>();
			var memory = container.GetRequiredService<InMemoryProvider>();

			editor.Write(root => root.StressLimitation.MaximumCompressiveStressInConcreteK1, 0.5, memory);
			editor.Write(root => root.TopologyOptimization.CalculatedVolumeLevels, 6, memory);

			Assert.Equal(1, calculationCleared);
			Assert.Equal(1, optimizationCleared);
			Assert.Equal(0.5, service.DetailEnReadOnly.StressLimitation.MaximumCompressiveStressInConcreteK1);

			subscriber.Unsubscribe();
			editor.Write(root => root.MeshSettings.MaximalSizeOfElement, 0.1, memory);
			Assert.Equal(1, calculationCleared);
		}

		[Fact]
		public void ACI_project_settings_take_the_ACI_defaults_and_another_code_is_refused()
		{
			var container = Container();
			var service = new ProjectSettingsService(new ContainerSettingsProvider(container));

			service.InitializeSettings(new Dictionary<Key, object>(), CodeType.ACI_318_19);
			int changes = 0;
			IDetailUpdateSubscriber update = service.GetDetailSetupUpdateSubscriber(CodeType.ACI_318_19);
			update.Subscribe(() => changes++);
			container.GetRequiredSettingsAccessor<DetailACI, InMemoryProvider, WindowsUserProvider, DetailACIFactoryProvider>()
				.Write(root => root.DetailingRules.MandrelDiameterOfLongitudinalBars1, 7.0, container.GetRequiredService<InMemoryProvider>());

			Assert.Equal(0.9, service.DetailAciReadOnly.MaterialFactors.StrengthReductionCoefficientForReinforcement);
			Assert.Equal(7.0, service.DetailAciReadOnly.DetailingRules.MandrelDiameterOfLongitudinalBars1);
			Assert.Equal(1, changes);
			Assert.Throws<NotSupportedException>(() => service.GetDetailResultsClearSubscriber(CodeType.EN1993));
			Assert.Throws<NotSupportedException>(() => service.InitializeSettings(new Dictionary<Key, object>(), CodeType.EN1993));
		}
	}
}
