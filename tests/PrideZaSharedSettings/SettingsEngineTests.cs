using System;
using System.Collections.Generic;
using System.IO;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Exceptions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using Xunit;

namespace Tests.PrideZaSharedSettings
{
	public class SettingsEngineTests
	{
		private readonly ConvertersProvider converters = new ConvertersProvider(SteelConvertersHelper.GetSteelConverters());

		[Fact]
		public void Earlier_providers_win_missing_keys_throw_and_writes_tell_the_subscribers_of_their_keys()
		{
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var subscribers = new SubscribersManager(keyBuilder);
			var inMemory = new InMemoryProvider();
			var layered = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { inMemory, new SteelENMetricFactoryProvider(keyBuilder, treeConverter) }, treeConverter, subscribers);
			var memoryOnly = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { inMemory }, treeConverter, subscribers);
			int analysisChanged = 0, projectChanged = 0;
			layered.Subscribe(root => root.Calculation.Analysis, () => analysisChanged++, "analysis");
			layered.Subscribe(root => root.Project, () => projectChanged++, "project");

			layered.Write(root => root.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK, 0.9, inMemory);
			layered.Write(root => root.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK, 0.8, new WindowUnsavedChangesProvider());

			Assert.Equal(1, analysisChanged);
			Assert.Equal(0, projectChanged);
			AnalysisGeneralEN general = layered.Fetch(root => root.Calculation.Analysis.AnalysisGeneral);
			Assert.Equal(0.9, general.PretensionForceFactorK);
			Assert.Equal(ConeBreakoutCheckType.IndividualAnchors, general.ConcreteBreakoutResistance);
			Assert.True(memoryOnly.ExistsAsync(root => root.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK).Result);
			Assert.False(memoryOnly.ExistsAsync(root => root.Calculation.Analysis.AnalysisGeneral).Result);
			Assert.Throws<MissingKeysException>(() => memoryOnly.Fetch(root => root.Calculation.Analysis.AnalysisGeneral));
			layered.Unsubscribe("analysis");
			Assert.Throws<InvalidOperationException>(() => layered.Unsubscribe("analysis"));
		}

		[Fact]
		public void General_defaults_carry_the_default_logo_picture()
		{
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var general = new Settings<GeneralSettings>(keyBuilder, new IReadOnlyProvider[] { new GeneralSettingsMetricFactoryProvider(keyBuilder, treeConverter) }, treeConverter, new SubscribersManager(keyBuilder));

			byte[] logo = general.Fetch(root => root.Customization.Localization.Logo);

			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, logo.AsSpan(0, 4).ToArray());
		}

		[Fact]
		public void Imperial_general_defaults_round_other_entities_the_imperial_way()
		{
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var general = new Settings<GeneralSettings>(keyBuilder, new IReadOnlyProvider[] { new GeneralSettingsImperialFactoryProvider(keyBuilder, treeConverter) }, treeConverter, new SubscribersManager(keyBuilder));

			Assert.Equal(GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Imperial, general.Fetch(root => root.ApplicationUnits.NewEntityRounding.OtherEntityRounding));
		}

		[Fact]
		public void File_store_merges_writes_and_sets_an_unreadable_file_aside()
		{
			string folder = Path.Combine(Path.GetTempPath(), "w178-" + Guid.NewGuid().ToString("N"));
			var file = new FileProvider(new JsonSerializerService(converters)) { Path = Path.Combine(folder, "settings.json") };
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var settings = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { file }, treeConverter, new SubscribersManager(keyBuilder));
			try
			{
				settings.Write(root => root.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK, 0.9, file);
				settings.Write(root => root.Project.ProjectIdentification.ProjectName, "Hall 7", file);
				Assert.Equal(0.9, settings.Fetch(root => root.Calculation.Analysis.AnalysisGeneral.PretensionForceFactorK));
				Assert.Equal("Hall 7", settings.Fetch(root => root.Project.ProjectIdentification.ProjectName));
				Assert.Equal(2, file.FetchAll().Count);

				File.WriteAllText(file.Path, "{ not json");
				Assert.Empty(file.FetchAll());
				Assert.Equal("{ not json", File.ReadAllText(file.Path + ".backup"));
				Assert.Equal("{}", File.ReadAllText(file.Path));
			}
			finally
			{
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
			}
		}

		[Fact]
		public void The_code_defaults_follow_the_unit_system_of_the_general_settings()
		{
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var subscribers = new SubscribersManager(keyBuilder);
			var user = new InMemoryProvider();
			var general = new Settings<GeneralSettings>(keyBuilder, new IReadOnlyProvider[] { user, new GeneralSettingsMetricFactoryProvider(keyBuilder, treeConverter) }, treeConverter, subscribers);
			var defaults = new SteelENFactoryProvider(new SteelENMetricFactoryProvider(keyBuilder, treeConverter), new SteelENImperialFactoryProvider(keyBuilder, treeConverter), general);
			var steel = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { defaults }, treeConverter, subscribers);

			general.Write(root => root.Customization.Localization.DefaultUnitSystem, GALVENO.Units.EUnitSystem.Imperial, user);
			double imperial = steel.Fetch(root => root.Design.Fire.FireProtection.UnitMassRhoP);
			general.Write(root => root.Customization.Localization.DefaultUnitSystem, GALVENO.Units.EUnitSystem.Metric, user);
			double metric = steel.Fetch(root => root.Design.Fire.FireProtection.UnitMassRhoP);

			Assert.Equal(50.0 * 16.018463374, imperial, 6);
			Assert.Equal(800.0, metric);
		}

		[Fact]
		public void An_old_settings_file_is_migrated_into_the_store_and_read_back_through_the_settings()
		{
			string folder = Path.Combine(Path.GetTempPath(), "w21-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string oldFile = Path.Combine(folder, "old.json");
			File.WriteAllText(oldFile, Newtonsoft.Json.JsonConvert.SerializeObject(new AnalysisGeneralEN { PretensionForceFactorK = 0.7, ConcreteBreakoutResistance = ConeBreakoutCheckType.Basic }));
			var file = new FileProvider(new JsonSerializerService(converters)) { Path = Path.Combine(folder, "settings.json") };
			var keyBuilder = new KeyBuilder(converters);
			var treeConverter = new ValuesToObjectTreeConverter(converters);
			var migration = new MigrationService<SteelEN>(keyBuilder, treeConverter);
			var settings = new Settings<SteelEN>(keyBuilder, new IReadOnlyProvider[] { file }, treeConverter, new SubscribersManager(keyBuilder));
			try
			{
				migration.Migrate(root => root.Calculation.Analysis.AnalysisGeneral, file, () => Newtonsoft.Json.JsonConvert.DeserializeObject<AnalysisGeneralEN>(File.ReadAllText(oldFile)));

				AnalysisGeneralEN migrated = settings.Fetch(root => root.Calculation.Analysis.AnalysisGeneral);
				Assert.Equal(0.7, migrated.PretensionForceFactorK);
				Assert.Equal(ConeBreakoutCheckType.Basic, migrated.ConcreteBreakoutResistance);
				Assert.Equal(2, file.FetchAll().Count);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}
	}
}
