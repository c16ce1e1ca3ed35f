using System;
using System.IO;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Units;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaConnectionBasicTypes
{
	public class SteelSettingsTests
	{
		[Fact]
		public void Each_code_gets_the_factory_defaults_of_the_users_unit_system()
		{
			string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), appData = Environment.GetEnvironmentVariable("APPDATA");
			string home = Path.Combine(Path.GetTempPath(), "w178-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
			Environment.SetEnvironmentVariable("APPDATA", home);
			try
			{
				Assert.StartsWith(home, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

				SteelEN en = FetchDefaults<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider>(EUnitSystem.Metric);
				Assert.Equal(ConeBreakoutCheckType.IndividualAnchors, en.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance);
				Assert.Equal(0.7, en.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK);
				Assert.Equal(0.03, en.Design.Fire.FireProtection.ThicknessDp, 6);
				SteelEN enImperial = FetchDefaults<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider>(EUnitSystem.Imperial);
				Assert.Equal(1.1875 * 0.0254, enImperial.Design.Fire.FireProtection.ThicknessDp, 6);
				Assert.Equal(WeldSizeType.Throat, enImperial.Design.General.General.WeldSizeIndicationMethod);

				SteelUS us = FetchDefaults<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider>(EUnitSystem.Imperial);
				Assert.Equal(ConeBreakoutCheckType.AISC360_22, us.Calculation.Analysis.AnalysisGeneral.ConcreteBreakoutResistance);

				// Every code's tree comes back whole: each value under its own key, none shifted.
				AssertSame(new FactorySettingsSteelEN().Metric, en);
				AssertSame(new FactorySettingsSteelUS().Imperial, us);
				AssertSame(new FactorySettingsSteelCAN().Metric, FetchDefaults<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider>(EUnitSystem.Metric));
				AssertSame(new FactorySettingsSteelAUS().Metric, FetchDefaults<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider>(EUnitSystem.Metric));
				AssertSame(new FactorySettingsSteelRU().Metric, FetchDefaults<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider>(EUnitSystem.Metric));
				AssertSame(new FactorySettingsSteelCHN().Metric, FetchDefaults<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider>(EUnitSystem.Metric));
				AssertSame(new FactorySettingsSteelIND().Imperial, FetchDefaults<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider>(EUnitSystem.Imperial));
				AssertSame(new FactorySettingsSteelHKG().Metric, FetchDefaults<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider>(EUnitSystem.Metric));
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
				Environment.SetEnvironmentVariable("APPDATA", appData);
				if (Directory.Exists(home))
				{
					Directory.Delete(home, true);
				}
			}
		}

		[Fact]
		public void Project_settings_of_a_code_survive_the_json_round_trip()
		{
			var converters = new ConvertersProvider(SteelConvertersHelper.GetSteelConverters());
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var inMemory = new InMemoryProvider();
			var settings = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { inMemory, new SteelENMetricFactoryProvider(keyBuilder, treeConverter) }, treeConverter, new SubscribersManager(keyBuilder));
			SteelEN defaults = settings.Fetch(root => root);
			defaults.Project.ProjectIdentification.ProjectName = "Hall 7";
			settings.Write(root => root, defaults, inMemory);

			var helper = new ProjectSettingsSerializerHelper(SteelConvertersHelper.GetSteelConverters());
			string json = helper.Serialize(inMemory.SharedSettings);
			var keys = SteelSettingsHelper.GetProjectSettingsKeys(CodeType.EC3_EN, helper);
			var read = helper.Deserialize(json, keys);
			Assert.Equal(keys.Count, read.Count);
			// Read without the keys' types every stored key is parsed back from its text.
			Assert.Equal(keys.Count, helper.Deserialize(json, null).Count);

			var projectStore = new InMemoryProvider { SharedSettings = read };
			SteelEN reloaded = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { projectStore }, treeConverter, new SubscribersManager(keyBuilder)).Fetch(root => root);
			Assert.Equal("Hall 7", reloaded.Project.ProjectIdentification.ProjectName);
			AssertSame(defaults, reloaded);
		}

		private static TRoot FetchDefaults<TRoot, TMetric, TImperial, TFactory>(EUnitSystem unitSystem)
			where TRoot : Steel, new()
			where TMetric : UnitSystemFactoryProvider<TRoot>
			where TImperial : UnitSystemFactoryProvider<TRoot>
			where TFactory : FactoryProvider<TRoot>
		{
			var services = new ServiceCollection()
				.AddSteelConverters()
				.AddFactoryProvider<TRoot, TMetric, TImperial, TFactory>()
				.AddSharedSettingsAccessor<TRoot, WindowsUserProvider, TFactory>();
			using (ServiceProvider provider = services.BuildServiceProvider())
			{
				// The unit system as the general settings window saves it for the user.
				provider.GetRequiredSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsMetricFactoryProvider>()
					.Write(root => root.Customization.Localization.DefaultUnitSystem, unitSystem, provider.GetRequiredService<WindowsUserProvider>());
				return provider.GetRequiredSettingsAccessor<TRoot, WindowsUserProvider, TFactory>().Fetch(root => root);
			}
		}

		[Fact]
		public void Breakout_check_types_select_their_checks()
		{
			Assert.True(PrideZa.ConnectionBasicTypes.AnchorageTypeFactory.IsConeBreakoutCheckTypeBothOrShear(ConeBreakoutCheckType.Both));
			Assert.True(PrideZa.ConnectionBasicTypes.AnchorageTypeFactory.IsConeBreakoutCheckTypeBothOrTension(ConeBreakoutCheckType.Tension));
			Assert.False(PrideZa.ConnectionBasicTypes.AnchorageTypeFactory.IsConeBreakoutCheckTypeBothOrTension(ConeBreakoutCheckType.Shear));
		}

		private static void AssertSame(object expected, object actual)
		{
			var converters = SteelConvertersHelper.GetSteelConverters();
			Assert.Equal(JsonConvert.SerializeObject(expected, converters), JsonConvert.SerializeObject(actual, converters));
		}
	}
}
