/*
 * Builds the option lists for the cost settings: steel materials, bolt grades and bolt diameters
 * from the material and fastener storage, weld thicknesses, and fixed default costs. Every storage
 * query turns the stored code type into a CountryCode filter, fetches the table descriptions that
 * match, then reads the rows of those tables. A failed query is logged through
 * SettingsViewModel.IdeaLogger, closes the storage if it was obtained, and returns an empty
 * result. For diameters, the result holds whatever was collected before the failure.
 */
using GALVENO;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common.UnitConverters;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.StorageManager;
using SyneLin.WsLibCssService;
using PrideZa.SettingsUI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.SettingsUI.Services
{
    public class CostDataProviderService
    {
        /// <summary>
        /// The design code type. Its name must match a CountryCode member, because every query
        /// converts it with Enum.Parse on its string form.
        /// </summary>
        private CodeType codeType;
        public CostDataProviderService(CodeType codeType)
        {
            this.codeType = codeType;
        }

        public IList<string> GetSteelMaterials()
        {
            IStorage storage = null;
            try
            {
                storage = StorageManager.Instance.GetStorage();
                // Enum.Parse throws ArgumentException when no CountryCode has the same name as
                // codeType, so the catch below turns an unmatched code into an empty list.
                MprlFilter enMaterialFilter = new MprlFilter()
                {
                    ContainerType = TableContainerType.Material,
                    CountryCodeFilter = (CountryCode)Enum.Parse(typeof(CountryCode), codeType.ToString()),
                    MaterialFilter = MaterialType.Steel
                };
                // Only the first matching material table is used; any further steel tables for the
                // same country are ignored.
                DatabaseTableDescription enMaterialTableDesc = storage.GetDatabaseTree(enMaterialFilter).FirstOrDefault();
                if (enMaterialTableDesc != null)
                {
                    return storage.GetTable(enMaterialTableDesc.TableUniqueID).Select(t => t.Name).ToList();
                }

            }
            catch (Exception)
            {
                SettingsViewModel.IdeaLogger.LogError($"CostDataProviderService: Error retrieving steel material list for {codeType} code type");
                // If GetStorage itself threw, storage is still null here and nothing is closed.
                storage?.Close();
            }

            // Reached both when no table matched and after an exception, so callers get an empty
            // list and never null.
            return new List<string>();
        }

        public double GetDefaultSteelMaterialCost()
        {
            return 2.0;
        }

        public IList<string> GetWeldThicknesses()
        {
            var converter = new ThicknessUnitConverter();
            // Each of the four fixed thickness values is formatted by ThicknessUnitConverter, used
            // through its StraightConverter base, with the current culture. The result is display
            // strings, not numbers.
            return new List<double>() { 0.006, 0.008, 0.010, 0.012 }
              .Select(item => ((StraightConverter)converter).Convert(item, typeof(string), "parseString", System.Globalization.CultureInfo.CurrentCulture).ToString())
              .ToList();
        }

        /// <summary>
        /// Static, unlike the other default-cost getters, so callers can use it without an
        /// instance.
        /// </summary>
        public static double GetDefaultFilletWeldCost()
        {
            return 40.0;
        }

        public IList<string> GetBoltGrades()
        {
            IStorage storage = null;
            try
            {
                storage = StorageManager.Instance.GetStorage();
                MprlFilter boltGradesFilter = new MprlFilter()
                {
                    ContainerType = TableContainerType.Material,
                    CountryCodeFilter = (CountryCode)Enum.Parse(typeof(CountryCode), codeType.ToString()),
                    MaterialFilter = MaterialType.SteelBolt
                };
                // Unlike the steel query, this reads every matching table rather than only the
                // first one.
                IList<DatabaseTableDescription> boltGradesTables = storage.GetDatabaseTree(boltGradesFilter);
                var listBoltGrades = new List<string>();
                foreach (DatabaseTableDescription databaseTableDesc in boltGradesTables)
                {
                    listBoltGrades.AddRange(storage.GetTable(databaseTableDesc.TableUniqueID).Select(h => h.Name));
                }
                // Distinct drops grade names that appear in more than one table and keeps the
                // first occurrence's order. For example, tables [A, B] and [B, C] give [A, B, C].
                return listBoltGrades.Distinct().ToList();
            }
            catch (Exception)
            {
                SettingsViewModel.IdeaLogger.LogError($"CostDataProviderService: Error retrieving bolt grades list for {codeType} code type");
                storage?.Close();
            }
            return new List<string>();
        }

        public double GetDefaultBoltGradeCost()
        {
            return 2.0;
        }

        /// <summary>
        /// Maps each bolt assembly name, minus its last word, to that assembly's diameter, taken
        /// from the first fastener table that matches the code.
        /// </summary>
        public IDictionary<string, double> GetBoltDiameters()
        {
            var boltDiameters = new Dictionary<string, double>();
            IStorage storage = null;
            try
            {
                storage = StorageManager.Instance.GetStorage();
                var boltAssemblyFilter = new MprlFilter()
                {
                    ContainerType = TableContainerType.Fasteners,
                    CountryCodeFilter = (CountryCode)Enum.Parse(typeof(CountryCode), codeType.ToString()),
                    FastenerTypeFilter = FastenerType.Bolt
                };
                var boltAssemblyTableDesc = storage.GetDatabaseTree(boltAssemblyFilter).FirstOrDefault();
                if (boltAssemblyTableDesc != null)
                {
                    foreach (var boltAssemblyHeader in storage.GetTable(boltAssemblyTableDesc.TableUniqueID))
                    {
                        // Split() with no arguments splits on whitespace. Remove then deletes the
                        // first token equal to the last one, so "A B C" becomes [A, B], while "X Y
                        // X" becomes [Y, X].
                        var boltAssemblyHeaderNameSplit = boltAssemblyHeader.Name.Split().ToList();
                        boltAssemblyHeaderNameSplit.Remove(boltAssemblyHeaderNameSplit.Last());

                        // Rejoins the remaining tokens with single spaces. A one-word name leaves
                        // nothing, so its key is the empty string.
                        var boltAssemblyName = string.Empty;
                        foreach (var namePart in boltAssemblyHeaderNameSplit)
                        {
                            boltAssemblyName += (namePart + " ");
                        }

                        var boltAssemblyKey = boltAssemblyName.TrimEnd();
                        // Stays 0.0 when the stored element is not a BoltAssembly.
                        var boltAssemblyValue = 0.0;

                        var boltAssembly = storage.GetElement(boltAssemblyHeader) as BoltAssembly;
                        if (boltAssembly != null)
                        {
                            boltAssemblyValue = boltAssembly.Diameter;
                        }
                        // Several assemblies can share a key once the last word is dropped. Only
                        // the first one seen is kept, and later ones with other diameters are
                        // ignored.
                        if (!boltDiameters.TryGetValue(boltAssemblyKey, out double value))
                        {
                            boltDiameters.Add(boltAssemblyKey, boltAssemblyValue);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The dictionary is not cleared here, so entries added before the exception are
                // still returned.
                SettingsViewModel.IdeaLogger.LogError($"CostDataProviderService: Error retrieving bolt diameters for {codeType} code type");
                storage?.Close();
            }
            return boltDiameters;
        }

        public double GetDefaultBoltDiameterCost()
        {
            return 2.0;
        }

        public string GetWeldSizeHeader()
        {
            // The column header follows the current global weld size setting: throat thickness or
            // leg size.
            return PDSettings.CurrentWeldSizeType.IsThroatThickness()
                    ? Properties.Resources.ThroatThickness
                    : Properties.Resources.LegSize;
        }
    }
}
