using System;
using System.IO;
using System.Linq;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Common.Store.Actions;
using GALVENO.Units;
using Moq;
using PrideZa.Common;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsStore.Application;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.Services;
using PrideZa.SettingsStore.States;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaSettingsStore
{
	/// <summary>
	/// The settings templates live under the local application data folder; these tests point it
	/// at a folder of their own.
	/// </summary>
	[Collection("LocalApplicationData")]
	public class SettingsStoreTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "w168-" + Guid.NewGuid().ToString("N"));
		private readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

		public SettingsStoreTests()
		{
			Directory.CreateDirectory(Path.Combine(root, "appdata"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "appdata"));
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
			Directory.Delete(root, true);
		}

		[Fact]
		public void Steel_stores_start_from_the_code_defaults_and_a_saved_edit_is_read_back_by_the_next_project_load()
		{
			var storage = new BlobStorageOnDisc(Path.Combine(root, "project"));
			Func<GALVENO.ProjectData.IAppSettings> create = () => new ProjectSharedSettingsFactory().CreateApplicationSettings(CodeType.EN, EUnitSystem.SI, false, false, storage, null, FireResistanceClassType.R60);

			var stores = new AppSettingsStoreFactory().CreateSettingStores(create());
			Assert.Equal(new[] { SettingsType.Cost, SettingsType.PreDesign, SettingsType.SteelFireDesign, SettingsType.LoadExtremes }, stores.Select(s => s.SettingsType).ToArray());
			var pdStore = (SettingsStore<PDSettingsState>)stores[1];
			IPDSettings defaults = pdStore.GetState().PDSettings;
			Assert.Equal(CodeType.EN, pdStore.CodeType);
			Assert.Equal(0.005, defaults.PrecisionRoundingPlate, 9);
			Assert.Equal(PreferredRounding.Metric, defaults.PreferredRounding);
			Assert.Equal("€", ((SettingsStore<CostSettingsState>)stores[0]).GetState().CostSettings.Currency);

			// an edit from the settings tree: a decimal comma, and millimetres shown for metres
			pdStore.Dispatch(new ActionSequence
			{
				new UpdateSettingsAction(Edit(nameof(IPDSettings.ResistancePercentage), "0,55", 1), ActionType.Update),
				new UpdateSettingsAction(Edit(nameof(IPDSettings.PrecisionRoundingPlate), "10", 0.001), ActionType.Update),
				new SaveSettingsAction(SettingsType.PreDesign),
			});

			var reloaded = (IPDSettings)create().GetSettings(SettingsType.PreDesign);
			Assert.NotSame(defaults, reloaded);
			Assert.Equal(0.55, reloaded.ResistancePercentage, 9);
			Assert.Equal(0.010, reloaded.PrecisionRoundingPlate, 9);
		}

		[Fact]
		public void A_number_typed_for_the_integer_pre_design_setting_is_stored()
		{
			var state = new PDSettingsState(new PDSettings());

			PrideZa.SettingsStore.Reducers.ReducerHelper.UpdateSettings(state, Edit(nameof(IPDSettings.MaxNumberOfFinPlateBoltRows), "3", 1));

			Assert.Equal(3, state.PDSettings.MaxNumberOfFinPlateBoltRows);
		}

		[Fact]
		public void Canadian_steel_fire_defaults_degrade_plates_and_bolts_by_CSA_S16()
		{
			var fire = (GALVENO.ApplicationSettings.FireDesign.SteelFireDesignSettings)new ProjectSharedSettingsFactory().GetDefaultSettings(SettingsType.SteelFireDesign, CodeType.CISC);

			Assert.Equal(SteelMaterialDegradationType.CSA_S16_14, fire.MaterialDegradationSteelPlates);
			Assert.Equal(SteelMaterialDegradationType.CSA_S16_14, fire.MaterialDegradationBolts);
		}

		private static IHierarchicalItem Edit(string property, string content, double titleConversionFactor)
		{
			var item = new Mock<IHierarchicalItem>();
			item.SetupGet(i => i.PropertyInfo).Returns(typeof(IPDSettings).GetProperty(property));
			item.SetupGet(i => i.Content).Returns(content);
			item.SetupGet(i => i.TitleConversionFactor).Returns(titleConversionFactor);
			return item.Object;
		}

		[Fact]
		public void A_template_written_to_disk_is_listed_read_back_and_as_default_seeds_a_new_project()
		{
			var templates = new TemplatesOnDisk(SyneLin.Constants.SettingsTemplateFolder);
			var mine = (PDSettings)new ProjectSharedSettingsFactory().GetDefaultSettings(SettingsType.PreDesign, CodeType.EN, EUnitSystem.SI);
			mine.BoltsSpacingMultiplier = 3.5;

			templates.CreateSettingsTemplate(mine, CodeType.EN, "Workshop");
			var listed = templates.GetSettingsTemplates(SettingsType.PreDesign, CodeType.EN, EUnitSystem.Metric);
			var workshop = Assert.Single(listed, t => t.Name == "Workshop");
			Assert.False(workshop.IsFactoryTemplate);
			Assert.False(workshop.IsDefault);
			Assert.Equal(2, listed.Count(t => t.IsFactoryTemplate));
			Assert.Equal(3.5, ((IPDSettings)templates.GetSettingsFromTemplate(SettingsType.PreDesign, CodeType.EN, "Workshop")).BoltsSpacingMultiplier);

			templates.SetSettingsTemplateAsDefault(SettingsType.PreDesign, CodeType.EN, workshop);
			Assert.Equal(new[] { "Workshop" }, templates.GetSettingsTemplates(SettingsType.PreDesign, CodeType.EN, EUnitSystem.Metric).Where(t => t.IsDefault).Select(t => t.Name));

			var appSettings = new ProjectSharedSettingsFactory().CreateApplicationSettings(CodeType.EN, EUnitSystem.SI, false, false, new BlobStorageOnDisc(Path.Combine(root, "project")), null, FireResistanceClassType.R60);
			Assert.Equal(3.5, ((IPDSettings)appSettings.GetSettings(SettingsType.PreDesign)).BoltsSpacingMultiplier);
		}

		[Fact]
		public void Steel_fire_design_defaults_take_the_fire_resistance_class_given()
		{
			var appSettings = new ProjectSharedSettingsFactory().CreateApplicationSettings(CodeType.EN, EUnitSystem.SI, false, false, new BlobStorageOnDisc(Path.Combine(root, "project")), null, FireResistanceClassType.R90);
			Assert.Equal(FireResistanceClassType.R90, ((GALVENO.ApplicationSettings.FireDesign.SteelFireDesignSettings)appSettings.GetSettings(SettingsType.SteelFireDesign)).FireResistanceClass);
		}

		[Fact]
		public void A_template_is_read_by_its_whole_name_only()
		{
			var templates = new TemplatesOnDisk(SyneLin.Constants.SettingsTemplateFolder);
			var mine = (PDSettings)new ProjectSharedSettingsFactory().GetDefaultSettings(SettingsType.PreDesign, CodeType.EN, EUnitSystem.SI);

			templates.CreateSettingsTemplate(mine, CodeType.EN, "Workshop");
			Assert.Null(templates.GetSettingsFromTemplate(SettingsType.PreDesign, CodeType.EN, "Work"));
		}
	}
}
