/*
 * Looks up the cross-section tables that can serve as cleat sections for the stored design code
 * and returns them keyed by table ID with the table name as value. The code type is turned into a
 * CountryCode filter by name. Any failure is logged, closes the storage if it was obtained, and
 * makes the method return null.
 */
using SyneLin.MprlModel;
using SyneLin.WsLibCssService;
using PrideZa.SettingsUI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.SettingsUI.Services
{
    public class PDDataProviderService
    {
        private CodeType codeType;
        public PDDataProviderService(CodeType codeType)
        {
            this.codeType = codeType;
        }

        public IDictionary<Guid, string> GetCleatSections()
        {
            IStorage storage = null;
            try
            {
                storage = SyneLin.MprlModel.StorageManager.StorageManager.Instance.GetStorage();
                MprlFilter plateMprlFilter = new MprlFilter()
                {
                    ContainerType = TableContainerType.CrossSection,
                    CountryCodeFilter = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), codeType.ToString()),
                    CrossSectionTypeFilter = CssType.Plate | CssType.CircularHSection | CssType.GeneralFlat | CssType.RectangularHSection | CssType.SquareHSection | CssType.RoundBar | CssType.SquareBar | CssType.FlatBar
                };

                var cleatSections = storage.GetDatabaseTree(plateMprlFilter);

                if (cleatSections != null)
                {
                    // ToDictionary throws if two tables share a TableUniqueID. The catch handles
                    // that, logs the error and returns null.
                    return cleatSections.ToDictionary(t => t.TableUniqueID, t => t.TableName);
                }
            }
            catch (Exception)
            {
                SettingsViewModel.IdeaLogger.LogError($"PDDataProviderService: Error retrieving cross-sections for {codeType} code type");
                storage?.Close();
            }

            // Null, not an empty dictionary, means the tree was null or the lookup failed, so
            // callers must check for it.
            return null;
        }
    }
}
