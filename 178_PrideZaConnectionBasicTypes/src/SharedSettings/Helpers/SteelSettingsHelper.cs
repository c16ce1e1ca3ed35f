/*
 * Maps each supported design code to its steel settings root type and that root's factory
 * providers. GetProjectSettingsKeys asks the serializer helper for the keys of the chosen root,
 * while InitializeProjectSettings builds that root's shared settings model and writes it into the
 * in-memory settings store. Both EC3 codes share the SteelEN types. The two switches list the same
 * codes and must be extended together; an unlisted code throws NotSupportedException from the key
 * lookup but NotImplementedException from initialization.
 */
using PrideZa.SharedSettings.Helpers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
	using System;
	using System.Collections.Generic;
	using SyneLin.WsLibCssService;
	using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
	using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
	using PrideZa.SharedSettings.Models;
	using PrideZa.SharedSettings.Providers;

	public static class SteelSettingsHelper
    {
        public static SortedSet<KeyWithType> GetProjectSettingsKeys(
            CodeType codeType,
            ProjectSettingsSerializerHelper projectSettingsSerializerHelper)
        {
            // Example: CodeType.AISC360_16 returns the keys for SteelUS; CodeType.EC3_NA falls
            // through to the EC3_EN case and returns the keys for SteelEN.
            switch (codeType)
            {
                case CodeType.EC3_EN:
                case CodeType.EC3_NA:
                    return projectSettingsSerializerHelper.GetKeys<SteelEN>();
                case CodeType.AISC360_16:
                    return projectSettingsSerializerHelper.GetKeys<SteelUS>();
                case CodeType.CSA_S16_14:
                    return projectSettingsSerializerHelper.GetKeys<SteelCAN>();
                case CodeType.AS_4100_98:
                    return projectSettingsSerializerHelper.GetKeys<SteelAUS>();
                case CodeType.SNiP_II_23_80:
                    return projectSettingsSerializerHelper.GetKeys<SteelRU>();
                case CodeType.GB50017_2017:
                    return projectSettingsSerializerHelper.GetKeys<SteelCHN>();
                case CodeType.IS800_2007:
                    return projectSettingsSerializerHelper.GetKeys<SteelIND>();
                case CodeType.HK_E1998:
                    return projectSettingsSerializerHelper.GetKeys<SteelHKG>();
                default:
                    throw new NotSupportedException("Invalid design code");
            }
        }

        public static void InitializeProjectSettings(
	        CodeType designCode,
            ISharedSettingsProvider projectSettingsProvider,
            Dictionary<Key, object> projectSettings,
            MaterialDefaults materialDefaults)
        {
            // Each case passes the code's root type with its metric, imperial and general factory
            // providers; the generic method below does the actual work.
            switch (designCode)
            {
				case CodeType.EC3_EN:
                case CodeType.EC3_NA:
                    InitializeProjectSettings<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.AISC360_16:
                    InitializeProjectSettings<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.CSA_S16_14:
                    InitializeProjectSettings<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.AS_4100_98:
                    InitializeProjectSettings<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.SNiP_II_23_80:
                    InitializeProjectSettings<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.GB50017_2017:
                    InitializeProjectSettings<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.IS800_2007:
                    InitializeProjectSettings<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                case CodeType.HK_E1998:
                    InitializeProjectSettings<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Fetches the full settings model through the accessor typed with WindowsUserProvider and
        /// TFactoryProvider, adjusts it, then writes it through the in-memory accessor. TRoot needs
        /// a parameterless constructor and must derive from Steel.
        /// </summary>
        private static void InitializeProjectSettings<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>(ISharedSettingsProvider projectSettingsProvider, Dictionary<Key, object> projectSettings, MaterialDefaults materialDefaults)
            where TRoot : Steel, new()
            where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TFactoryProvider : FactoryProvider<TRoot>
        {
            // The identity selector root => root fetches the whole TRoot model rather than one
            // branch of it.
            var sharedModel = projectSettingsProvider.GetSettingsAccessor<TRoot, WindowsUserProvider, TFactoryProvider>().Fetch<TRoot>(root => root);
            // Stamps the project with the current local time.
            sharedModel.Project.ProjectIdentification.ProjectDate = DateTime.Now;
            // A null materialDefaults keeps whatever defaults the fetched model already holds.
            if (materialDefaults != null)
            {
                sharedModel.Materials.MaterialDefaults = materialDefaults;
            }

            var settingsAccessor = projectSettingsProvider.GetSettingsAccessor<TRoot, InMemoryProvider>();
            var inMemoryProvider = projectSettingsProvider.GetInMemoryProvider();
            // When the caller supplies a dictionary, it is assigned as the in-memory provider's
            // SharedSettings, replacing the current one.
            if (projectSettings != null)
            {
                inMemoryProvider.SharedSettings = projectSettings;
            }

            // The store is emptied before writing, so a caller's dictionary loses any earlier
            // entries before the model is written.
            inMemoryProvider.SharedSettings.Clear();
            // Writes the whole model, selected again by root => root, into the in-memory provider.
            settingsAccessor.Write(root => root, sharedModel, inMemoryProvider);
        }
	}
}
