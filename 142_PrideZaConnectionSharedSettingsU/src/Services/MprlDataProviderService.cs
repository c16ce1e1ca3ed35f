/*
 * Reads material, bolt, fastener and cross-section data from the storage returned by
 * StorageManager.Instance.GetStorage(), which each method fetches anew rather than keeping it in a
 * field. Most queries build an MprlFilter from a container type, a material or fastener type and
 * the country code derived from the codeType given at construction. They call GetDatabaseTree to
 * find matching tables, then GetTable to list the element headers of one or more of those tables.
 * Eight of the eleven methods catch errors, log them with the code type, and return null or an
 * empty list. GetSteelMaterialItems, GetTableInfo and GetElementName let some exceptions reach the
 * caller. No call order is required between the methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.MprlManager;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.StorageManager;
using SyneLin.WsLibCssService;
using MaterialType = SyneLin.MprlModel.MaterialType;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.Diagnostics;

namespace PrideZa.ConnectionSharedSettings.UI.Services
{
    /// <summary>
    /// Provides logic for accessing provides UX data from the IDEA Library.
    /// </summary>
    public class MprlDataProviderService
    {

        /// <summary>
        /// Turned by ToCountryCode into the country filter of the table searches, except the
        /// cross-section search, and named in every error message; it is assigned only in the
        /// constructor.
        /// </summary>
        private CodeType codeType;

        private readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("connectionsharedsettings.ui.mprldataproviderservice");

        public MprlDataProviderService(CodeType codeType)
        {
            this.codeType = codeType;
            var mprlManager = new MprlManager(StorageManager.DefaultStorageType);
        }

        /// <summary>
        /// Try to get material from MPRL item
        /// </summary>
        /// <param name="item">Existing tableId and itemId</param>
        /// <returns>Material name</returns>
        public string GetMaterialItemName(MprlItemIdentifier item)
        {
            try
            {
                // Finds the item by scanning the headers of its table for a matching
                // UniqueElementId. A missing item gives null through the null-conditional, and any
                // exception from the storage is logged and also gives null.
                var storage = StorageManager.Instance.GetStorage();
                // If the storage already contains everything, we don't need to use MPRL manager, which requires internet access
                var elementHeader = storage.GetTable(item.TableId)
                    .FirstOrDefault(x => x.UniqueElementId == item.ItemId);

                return elementHeader?.Name;
            }
            catch (Exception ex)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving material item name for {codeType} code type");
            }

            return null;
        }

        /// <summary>
        /// Try to get bolt diameter from mprl library
        /// </summary>
        /// <param name="elementHeader">Element id as mprl element header from mprl storage</param>
        /// <returns>Diameter or null.</returns>
        public double? GetBoltDiameter(IMprlElementHeader elementHeader)
        {
            try
            {
                var storage = StorageManager.Instance.GetStorage();
                // If the storage already contains everything, we don't need to use MPRL manager, which requires internet access
                var element = storage.GetElement(elementHeader);

                // Only a BoltAssembly carries a diameter, so any other element type, or a null
                // element, falls through to the final return null.
                if (element is BoltAssembly bolt)
                {
                    return bolt.Diameter;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving bolt diameter for {codeType} code type");
            }

            return null;
        }

        /// <summary>
        /// Gets list of steel materials - elements of steel material table
        /// </summary>
        public IList<IMprlElementHeader> GetSteelMaterials()
        {
            IStorage storage = null;
            try
            {
                storage = StorageManager.Instance.GetStorage();

                // Only the first matching steel table is used, so if the country has several steel
                // tables the others are ignored. If no table matches, the method returns an empty
                // list.
                var steelTable = storage.GetDatabaseTree(
                        new MprlFilter
                        {
                            ContainerType = TableContainerType.BasicMaterial,
                            CountryCodeFilter = codeType.ToCountryCode(),
                            MaterialFilter = MaterialType.Steel,
                        })
                    .FirstOrDefault();

                if (steelTable != null)
                {
                    return storage.GetTable(steelTable.TableUniqueID).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving steel material list for {codeType} code type");
            }
            return new List<IMprlElementHeader>();
        }

        /// <summary>
        /// Gets list of steel material tables.
        /// </summary>
        public IList<DatabaseTableDescription> GetSteelMaterialTables(MaterialType materialType)
        {
            try
            {
                var storage = StorageManager.Instance.GetStorage();
                // Uses the same filter as GetSteelMaterials but with the caller's material type,
                // and returns the table descriptions themselves instead of their elements.
                var filter = new MprlFilter
                {
                    ContainerType = TableContainerType.BasicMaterial,
                    CountryCodeFilter = codeType.ToCountryCode(),
                    MaterialFilter = materialType,
                };

                return storage.GetDatabaseTree(filter);
            }
            catch (Exception ex)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving steel material list for {codeType} code type");
            }
            return new List<DatabaseTableDescription>();
        }

        /// <summary>
        /// Gets list of steel material items for the table with the given id.
        /// </summary>
        public IList<IMprlElementHeader> GetSteelMaterialItems(Guid tableUniqueID)
        {
            // The storage is fetched outside the try, so a failure here reaches the caller.
            var storage = StorageManager.Instance.GetStorage();
            var steelList = new List<IMprlElementHeader>();
            try
            {
                steelList = storage.GetTable(tableUniqueID).ToList();
            }
            catch (Exception e)
            {
                // If reading the requested table throws, the method falls back to the first steel
                // table for the country, searched without the BasicMaterial container filter.
                // Exceptions inside this fallback are not caught and reach the caller; for
                // example, First throws when no steel table matches.
                _logger.LogDebug($"MprlDataProviderService: Steel table with unique id {tableUniqueID} not found");
                var steelTable = storage.GetDatabaseTree(
                        new MprlFilter
                        {
                            MaterialFilter = MaterialType.Steel,
                            CountryCodeFilter = codeType.ToCountryCode()
                        })
                    .First();
                steelList = storage.GetTable(steelTable.TableUniqueID).ToList();
            }
            return steelList;
        }

        /// <summary>
        /// Get information about mprl table
        /// </summary>
        /// <param name="tableId">Table Id</param>
        /// <returns>MprlTableProperties - metadata of mprl table</returns>
        public MprlTableProperties GetTableInfo(Guid tableId)
        {
            var storage = StorageManager.Instance.GetStorage();
            // There is no error handling here, so whatever the storage throws for this id reaches
            // the caller.
            return storage.GetTablePropertiesStructured(tableId);
        }

        /// <summary>
        /// Gets the list of available bolt grades.
        /// </summary>
        public IList<IMprlElementHeader> GetBoltGrades()
        {
            IStorage storage = null;
            try
            {
                storage = StorageManager.Instance.GetStorage();

                var tables = storage.GetDatabaseTree(
                    new MprlFilter
                    {
                        ContainerType = TableContainerType.BasicMaterial,
                        CountryCodeFilter = codeType.ToCountryCode(),
                        MaterialFilter = MaterialType.Bolt
                    });

                var elementHeaders = new List<IMprlElementHeader>();
                // Collects the headers of every bolt material table for the country, in the order
                // the tables are returned.
                foreach (var table in tables)
                {
                    elementHeaders.AddRange(storage.GetTable(table.TableUniqueID));
                }

                // Removes duplicate names and keeps the first occurrence in table order. For
                // example, table A holding 8.8 and 10.9 followed by table B holding 8.8 gives A's
                // 8.8 and A's 10.9.
                return elementHeaders
                  .GroupBy(x => x.Name)
                  .Select((b) => b.First())
                  .ToList();
            }
            catch (Exception e)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving bolt grades list for {codeType} code type");
            }

            return new List<IMprlElementHeader>();
        }

        /// <summary>
        /// Gets the list of available bolt fastener tables.
        /// </summary>
        public IList<DatabaseTableDescription> GetBoltGradesFromFastener()
        {
            try
            {
                var storage = StorageManager.Instance.GetStorage();

                // Returns the bolt fastener tables themselves; GetBoltDiameters takes one of their
                // TableUniqueID values as gradeId.
                return storage.GetDatabaseTree(
                    new MprlFilter
                    {
                        ContainerType = TableContainerType.Fastener,
                        CountryCodeFilter = codeType.ToCountryCode(),
                        FastenerTypeFilter = FastenerType.Bolt
                    });
            }
            catch (Exception e)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving bolt grades list for {codeType} code type");
            }

            return new List<DatabaseTableDescription>();
        }

        /// <summary>
        /// Gets the list of available bolt diameters for the given grade.
        /// </summary>
        public IList<IMprlElementHeader> GetBoltDiameters(Guid gradeId = default)
        {
            IStorage storage = null;
            try
            {
                storage = StorageManager.Instance.GetStorage();

                var tables = storage.GetDatabaseTree(
                    new MprlFilter
                    {
                        ContainerType = TableContainerType.Fastener,
                        CountryCodeFilter = codeType.ToCountryCode(),
                        FastenerTypeFilter = FastenerType.Bolt
                    });

                DatabaseTableDescription table;
                // The default Guid means no grade was chosen, so the first bolt fastener table is
                // used. A gradeId that matches no table leaves table null, and the method returns
                // an empty list.
                if (gradeId == default)
                {
                    table = tables.FirstOrDefault();
                }
                else
                {
                    table = tables.FirstOrDefault(x => x.TableUniqueID == gradeId);
                }

                if (table != null)
                {
                    return storage.GetTable(table.TableUniqueID).ToList();
                }
            }
            catch (Exception e)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving bolt diameters for {codeType} code type");
            }

            return new List<IMprlElementHeader>();
        }

        /// <summary>
        /// Gets the list of available CSS tables.
        /// </summary>
        public IList<DatabaseTableDescription> GetCssTables()
        {
            try
            {
                var storage = StorageManager.Instance.GetStorage();

                // The search is filtered only by container type, so cross-section tables for every
                // country are returned; codeType appears only in the log message.
                return storage.GetDatabaseTree(
                    new MprlFilter
                    {
                        ContainerType = TableContainerType.CrossSection,
                    });
            }
            catch (Exception e)
            {
                _logger.LogError($"MprlDataProviderService: Error retrieving CSS for {codeType} code type");
            }

            return new List<DatabaseTableDescription>();
        }

        /// <summary>
        /// Gets the name of MPRL element.
        /// </summary>
        public string GetElementName(MprlItemIdentifier element)
        {
            var storage = StorageManager.Instance.GetStorage();

            // An empty ItemId means the identifier names a whole table, so the table's name is
            // returned instead of an element's name. A null result from either lookup gives null.
            if (element.ItemId != Guid.Empty)
            {
                return storage.GetElementById(element.TableId, element.ItemId)?.Name;
            }

            return storage.GetTablePropertiesStructured(element.TableId)?.Name;
        }
    }
}
