/*
 * Serves a database library of materials, cross-sections, fasteners, plates and strands through an
 * Entity Framework context behind the IStorage interface, with an optional second IStorage of user
 * tables layered on top. Load must run first: it creates the context and opens its connection,
 * which every query method then uses until Close. Most lookups ask the user tables first and fall
 * through to the database only when they return null, while the tree listing appends user tables
 * after the database ones. Table filtering lives in GetDatabaseTreeInternal, which both the tree
 * listing and the name search use. Two dictionaries keep name-search hits and loaded elements, so
 * repeated calls return the same objects.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

using GALVENO;
using GALVENO.Units;

using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material.Reinforcement;
using SyneLin.MprlModel.Material.Steel;
using SyneLin.MprlModel.Material.Timber;
using SyneLin.MprlModel.Mat.Weld;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.Mat.BoltGrade;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlModelEF.Entities;
using SyneLin.MprlModel.SteelStrands;

namespace SyneLin.MprlModelEF
{
    /// <summary>
    /// Holds one context and two caches per instance; the caches live as long as the instance,
    /// across any number of Load and Close calls.
    /// </summary>
    public class EntityFrameworkStorage : IStorage, IAssignableUserTables
    {
        // Store elements in dictionary so that the same reference is returned, the same type model elements cross references each other 
        // By returning the same reference we can use these cross-references
        private readonly Dictionary<Guid, IMprlElement> elementCache = new Dictionary<Guid, IMprlElement>();
        /// <summary>
        /// Caches database hits of SearchElement under the string GetCacheKey builds from every
        /// filter field plus the name; misses and user-table results are never stored, so they are
        /// looked up again on each call.
        /// </summary>
        private readonly Dictionary<string, IMprlElementHeader> headerCache = new Dictionary<string, IMprlElementHeader>();
        /// <summary>
        /// Created by Load and null before it, so every query method and Close need Load to have
        /// run; each Load call replaces it.
        /// </summary>
        private MprlDbContext dbContext;
        /// <summary>
        /// Snapshot of every table header row, read once in Load right after the connection is
        /// opened.
        /// </summary>
        private List<MprlTableHeader> tableHeaders;

        /// <summary>
        /// Optional second storage, set once through AssignUserTables; every use goes through
        /// null-conditional access, so when it is null the lookups go straight to the database.
        /// </summary>
        private IStorage userTables;

        /// <summary>
        /// Gets storage type.
        /// </summary>
        public MprlModel.StorageManager.StorageType StorageType => MprlModel.StorageManager.StorageType.EntityFramework;

        /// <summary>
        /// Gets or sets path.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Two searches share a cache entry only if all six filter fields and the name agree. A
        /// null name formats as an empty string, so null and empty names give the same key, which
        /// is consistent because SearchElement treats both alike.
        /// </summary>
        private string GetCacheKey(IMprlFilter filter, string elementName)
        {
            return string.Format("CONTAINER:{0}|MATERIAL:{1}|CSS:{2}|COUNTRY:{3}|FASTENER:{4}|UNITSYSTEM:{5}|{6}",
                filter.ContainerType,
                filter.MaterialFilter,
                filter.CrossSectionTypeFilter,
                filter.CountryCodeFilter,
                filter.FastenerTypeFilter,
                filter.UnitSystemFilter,
                elementName);
        }

        /// <summary>
        /// Searches mprl database.
        /// </summary>
        /// <param name="filter">Mprl filter</param>
        /// <param name="elementName">Element name</param>
        /// <param name="nameConversionTable">Name conversion table.</param>
        /// <returns>The Mprl element header</returns>
        public IMprlElementHeader SearchElement(IMprlFilter filter, string elementName, string[] nameConversionTable = null)
        {
            // The cache check comes before the user tables, so once a database hit is stored under
            // this key, later calls return it without asking the user tables again.
            string key = GetCacheKey(filter, elementName);
            if (this.headerCache.TryGetValue(key, out var hook))
            {
                return hook;
            }

            // A user-table result returns at once and is not cached; the user storage receives the
            // conversion table argument as passed, possibly null, before the default below is
            // applied.
            IMprlElementHeader userElement = userTables?.SearchElement(filter, elementName, nameConversionTable);
            if (userElement != null)
            {
                return userElement;
            }

            // With no conversion table given, aliases come from the table registered under
            // "Default", if ConversionTables has one.
            if (nameConversionTable == null)
            {
                nameConversionTable = new[] { "Default" };
            }

            // The requested name comes first, then every alias: if a conversion table maps "A" to
            // "B" and "C", names becomes ["A","B","C"] and a header with any of them can match.
            // ConvertNames is lazy, so AddRange is where the conversion tables are actually read.
            List<string> names = new List<string>() { elementName };
            IEnumerable<string> aliases = this.ConvertNames(elementName, nameConversionTable);
            names.AddRange(aliases);

            // Search all available tables
            IQueryable<MprlElementHeader> q = this.dbContext.ElementHeaders.AsQueryable();
            // A null or empty name searches for headers whose Name is null; a non-empty name
            // becomes an IN test over names.
            if (!string.IsNullOrEmpty(elementName))
            {
                q = q.Where(x => names.Contains(x.Name));
            }
            else
            {
                q = q.Where(x => x.Name == null);
            }

            // Restricts the search to database tables that pass the same filter as the tree
            // listing; user tables are not included here. The table list is built by a query that
            // runs now, and its ids enter the element query as a second IN test.
            IEnumerable<Guid> tables = this.GetDatabaseTreeInternal(filter).Select(x => x.TableUniqueID);
            q = q.Where(x => tables.Contains(x.TableHeader.UniqueTableId));

            // When several headers match, such as the name and an alias or the same name in
            // several tables, the one with the lowest ElementOrder is returned. Include loads the
            // header's TableHeader in the same query.
            var table = q.OrderBy(x => x.ElementOrder).Include(x => x.TableHeader).FirstOrDefault();

            // Only hits are cached; a miss runs the full query again on the next call with the
            // same key.
            if (table != null)
            {
                this.headerCache[key] = table;
            }

            return table;
        }

        /// <summary>
        /// Looks a name up within one known table, with the same user-table-first order and alias
        /// expansion as SearchElement but without the filter, the header cache or the null-name
        /// branch.
        /// </summary>
        public IMprlElementHeader SearchElementInTable(
            string elementName,
            Guid tableId,
            string[] nameConversionTable = null)
        {
            IMprlElementHeader userElement = userTables?.SearchElementInTable(elementName, tableId, nameConversionTable);
            if (userElement != null)
            {
                return userElement;
            }

            if (nameConversionTable == null)
            {
                nameConversionTable = new[] { "Default" };
            }

            List<string> names = new List<string>() { elementName };
            IEnumerable<string> aliases = this.ConvertNames(elementName, nameConversionTable);
            names.AddRange(aliases);

            // Among headers of that table whose name is the input or one of its aliases, the
            // lowest ElementOrder wins; null when none matches.
            var element = this.dbContext.ElementHeaders.OrderBy(x => x.ElementOrder)
                .FirstOrDefault(x => x.TableHeader.UniqueTableId == tableId && names.Contains(x.Name));
            return element;
        }

        /// <summary>
        /// Lazy iterator yielding every alias the listed conversion tables give for elementName, in
        /// the order of nameConversionTable. Table names missing from the index are skipped, a
        /// table that reports no conversion or a null array adds nothing, and with ConversionTables
        /// null it yields nothing at all.
        /// </summary>
        private IEnumerable<string> ConvertNames(string elementName, string[] nameConversionTable)
        {
            if (this.ConversionTables == null)
            {
                yield break;
            }

            foreach (var item in nameConversionTable)
            {
                if (!this.ConversionTables.Index.TryGetValue(item, out var table))
                {
                    continue;
                }

                // TryConvertName fills names through ref; the null check covers a true return that
                // supplies no array.
                string[] names = null;
                if (table.TryConvertName(elementName, ref names) && names != null)
                {
                    foreach (var name in names)
                    {
                        yield return name;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a tree of the available tables
        /// </summary>
        /// <param name="filter">Mprl filter</param>
        /// <returns>The tree</returns>
        public IList<DatabaseTableDescription> GetDatabaseTree(IMprlFilter filter)
        {
            // User tables are asked before the database is queried, but their entries are appended
            // after the database ones, so the list holds library tables ordered by TableId first,
            // then whatever the user storage returns. AddRange works because
            // GetDatabaseTreeInternal returns a List.
            var userItems = userTables?.GetDatabaseTree(filter);
            var items = this.GetDatabaseTreeInternal(filter);
            if (userItems != null)
            {
                items.AddRange(userItems);
            }

            return items;
        }

        /// <summary>Gets elements in a table.</summary>
        /// <param name="tableID">The table id (database unique).</param>
        public IList<IMprlElementHeader> GetTable(Guid tableID)
        {
            // Any non-null user result wins outright, even an empty list; only null falls through
            // to the database.
            var userItems = userTables?.GetTable(tableID);
            if (userItems != null)
            {
                return userItems;
            }

            // Include loads the table's elements in the same query. An unknown id gives null,
            // while a known table with no elements gives an empty list.
            var tble = this.dbContext.TableHeaders.Include(x => x.Elements).FirstOrDefault(x => x.UniqueTableId == tableID);
            if (tble == null)
            {
                return null;
            }

            // Elements are sorted in memory by ElementOrder, the same order that decides which
            // match the searches return.
            return tble.Elements.OrderBy(x => x.ElementOrder).Select(x => (IMprlElementHeader)x).ToList();
        }

        /// <summary>Gets the properties of an existing table from the database.</summary>
        /// <param name="tableID">Id of the table (database unique).</param>
        /// <returns>Table properties.</returns>
        public IList<PropertyDescriptor> GetTableProperties(Guid tableID)
        {
            // Same fall-through as GetTable: any non-null user list is returned as is.
            var userItems = userTables?.GetTableProperties(tableID);
            if (userItems != null)
            {
                return userItems;
            }

            var q = this.dbContext.TableHeaders.Include(x => x.Elements).FirstOrDefault(x => x.UniqueTableId == tableID);
            // Null is returned both for an unknown id and for a table with no elements, so callers
            // can't tell the two apart from this result.
            if (q != null && q.Elements.Count > 0)
            {
                List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                // Five entries are common to every table and the TableParam entries after them
                // depend on ContainerType: a Material table adds its material type and country
                // code for seven entries, a Profile table adds only its unit system for six, and
                // other container types outside the four branches keep just the five.
                list.Add(new PropertyDescriptor() { Name = "MprlTable.Name", Type = typeof(string).ToString(), Value = q.Name });
                list.Add(new PropertyDescriptor() { Name = "MprlTable.TableType", Type = typeof(string).ToString(), Value = q.ContainerType });
                list.Add(new PropertyDescriptor() { Name = "MprlTable.TableID", Type = typeof(Guid).ToString(), Value = q.UniqueTableId });
                list.Add(new PropertyDescriptor() { Name = "MprlTable.GroupName", Type = typeof(string).ToString(), Value = q.GroupName });
                list.Add(new PropertyDescriptor() { Name = "MprlTable.GroupID", Type = typeof(Guid).ToString(), Value = q.TableGroupId });
                if (q.ContainerType == TableContainerType.Material)
                {
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam1", Type = typeof(string).ToString(), Value = q.MaterialType.ToString() });
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam2", Type = typeof(string).ToString(), Value = q.CountryCode.ToString() });
                }
                else if (q.ContainerType == TableContainerType.Profile)
                {
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam1", Type = typeof(string).ToString(), Value = q.UnitSystem.ToString() });
                }
                else if (q.ContainerType == TableContainerType.CrossSection)
                {
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam1", Type = typeof(string).ToString(), Value = q.CssType.ToString() });
                }
                else if (q.ContainerType == TableContainerType.Fastener)
                {
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam1", Type = typeof(string).ToString(), Value = q.FastenerType.ToString() });
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam2", Type = typeof(string).ToString(), Value = q.FastenerType.ToString() });
                    list.Add(new PropertyDescriptor() { Name = "MprlTable.TableParam3", Type = typeof(string).ToString(), Value = q.CountryCode.ToString() });
                }

                return list;
            }

            return null;
        }

        /// <summary>Gets an existing table from the database.</summary>
        /// <param name="tableID">Id of the table (database unique).</param>
        /// <returns>A PropertyTable with the table properties or null if the table isn't found.</returns>
        public MprlTableProperties GetTablePropertiesStructured(Guid tableID)
        {
            // Structured form of GetTableProperties with the same null rules: an unknown id or a
            // table without elements gives null.
            var userItems = userTables?.GetTablePropertiesStructured(tableID);
            if (userItems != null)
            {
                return userItems;
            }

            var q = this.dbContext.TableHeaders.Include(x => x.Elements).FirstOrDefault(x => x.UniqueTableId == tableID);
            if (q != null && q.Elements.Count > 0)
            {
                // Every field is copied from the header whatever its container type; UniqueTableId
                // takes the argument, which equals the header's id by the query above.
                return new MprlTableProperties()
                {
                    ContainerType = q.ContainerType,
                    CountryCode = q.CountryCode,
                    CssType = q.CssType,
                    FastenerType = q.FastenerType,
                    GroupName = q.GroupName,
                    MaterialType = q.MaterialType,
                    Name = q.Name,
                    TableGroupId = q.TableGroupId,
                    TableId = q.TableId,
                    UniqueTableId = tableID,
                    UnitSystem = q.UnitSystem,
                };
            }

            return null;
        }

        /// <summary>Gets an element by is Id.</summary>
        /// <param name="tableId">Id of the element's table (database unique).</param>
        /// <param name="elementId">The element Id (database unique).</param>
        /// <returns>An IMprlElement.</returns>
        public IMprlElementHeader GetElementById(Guid tableId, Guid elementId)
        {
            var userItem = userTables?.GetElementById(tableId, elementId);
            if (userItem != null)
            {
                return userItem;
            }

            // Loads every element of the table and picks the matching id in memory; null when the
            // table is absent or the element belongs to another table.
            var q = this.dbContext.TableHeaders.Include(x => x.Elements).FirstOrDefault(x => x.UniqueTableId == tableId);
            var elements = q?.Elements;
            return elements?.FirstOrDefault(x => x.UniqueElementId == elementId);
        }

        /// <summary>Gets an element by is Id.</summary>
        /// <param name="elementHeader">The Mprl element header.</param>
        /// <returns>An IMprlElement.</returns>
        public IMprlElement GetElement(IMprlElementHeader elementHeader)
        {
            // elementHeader must not be null, because after the user tables it is dereferenced for
            // the cache key.
            var item = userTables?.GetElement(elementHeader);
            if (item != null)
            {
                return item;
            }

            // If the elements previously has been fetched return them
            if (this.elementCache.TryGetValue(elementHeader.UniqueElementId, out var element))
            {
                return element;
            }

            // The result is cached even when null (type None or no matching row), so that header
            // keeps returning null without another query. Returning the cached instance keeps
            // cross-references between elements pointing at one object.
            element = this.GetElementInternal(elementHeader);
            this.elementCache.Add(elementHeader.UniqueElementId, element);
            return element;
        }

        /// <summary>
        /// Chooses the DbSet from the header's DatabaseTableType and loads the row with the
        /// header's UniqueElementId. Every case but MaterialBoltGrade returns the entity itself,
        /// and a missing row gives null. None yields null, and any value without a case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private IMprlElement GetElementInternal(IMprlElementHeader elementHeader)
        {
            switch (elementHeader.DatabaseTableType)
            {
                case EfTableType.Bolt: return this.dbContext.Bolt.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.BoltAssembly: return this.dbContext.BoltAssembly.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.Nut: return this.dbContext.Nut.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.Pin: return this.dbContext.Pin.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.Washer: return this.dbContext.Washer.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                // Here the entity is copied into a new model object instead of being returned, and
                // MaterialType is set to MatBoltGrade rather than read from the row. The row must
                // exist, since its fields are read directly.
                case EfTableType.MaterialBoltGrade:
                {
                    var item = this.dbContext.MaterialBoltGrade.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                    return new MprlModel.Mat.BoltGrade.MaterialBoltGrade()
                    {
                        CountryCode = item.CountryCode,
                        DatabaseTableUniqueId = item.DatabaseTableUniqueId,
                        E = item.E,
                        Elongation = item.Elongation,
                        Fub = item.Fub,
                        Fyb = item.Fyb,
                        G = item.G,
                        MaterialType = MaterialType.MatBoltGrade,
                        Name = item.Name,
                        Poisson = item.Poisson,
                        SpecificHeat = item.SpecificHeat,
                        ThermalConductivity = item.ThermalConductivity,
                        ThermalExpansion = item.ThermalExpansion,
                        UniqueElementId = item.UniqueElementId,
                        UnitMass = item.UnitMass,
                    };
                }
                case EfTableType.MaterialBoltGradeHKG: return this.dbContext.MaterialBoltGradeHKG.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteACI: return this.dbContext.MprlMaterialConcreteACI.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteAUS: return this.dbContext.MprlMaterialConcreteAUS.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteCAN: return this.dbContext.MprlMaterialConcreteCAN.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteCHN: return this.dbContext.MprlMaterialConcreteCHN.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteECEN: return this.dbContext.MprlMaterialConcreteECEN.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteGFRP: return this.dbContext.MprlMaterialConcreteGFRP.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteHKG: return this.dbContext.MprlMaterialConcreteHKG.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteIND: return this.dbContext.MprlMaterialConcreteIND.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteRUS: return this.dbContext.MprlMaterialConcreteRUS.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialConcreteSIA: return this.dbContext.MprlMaterialConcreteSIA.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialReinforcementACI: return this.dbContext.MprlMaterialReinforcementAci.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialReinforcementECEN: return this.dbContext.MprlMaterialReinforcementEcen.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialReinforcementSIA: return this.dbContext.MprlMaterialReinforcementSia.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialReinforcementGFRP: return this.dbContext.MprlMaterialReinforcementGfrp.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelASTM: return this.dbContext.MprlMaterialSteelAstm.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelAUS: return this.dbContext.MprlMaterialSteelAus.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelCAN: return this.dbContext.MprlMaterialSteelCan.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelCHN: return this.dbContext.MprlMaterialSteelChn.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelECEN: return this.dbContext.MprlMaterialSteelEcen.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelHKG: return this.dbContext.MprlMaterialSteelHkg.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelIND: return this.dbContext.MprlMaterialSteelInd.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelRUS: return this.dbContext.MprlMaterialSteelRus.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialSteelSIA: return this.dbContext.MprlMaterialSteelSia.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialTimber: return this.dbContext.MprlMaterialTimber.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsAISC: return this.dbContext.MprlWeldingMaterialAisc.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsAS: return this.dbContext.MprlWeldingMaterialAs.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsCHN: return this.dbContext.MprlWeldingMaterialChn.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsCISC: return this.dbContext.MprlWeldingMaterialCisc.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsECEN: return this.dbContext.MprlWeldingMaterialEcen.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsHKG: return this.dbContext.MprlWeldingMaterialHkg.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsIS: return this.dbContext.MprlWeldingMaterialIis.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.MaterialWeldingRodsRUS: return this.dbContext.MprlWeldingMaterialRus.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssAngle: return this.dbContext.CssAngle.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssChannel: return this.dbContext.CssChannel.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssCircularBar: return this.dbContext.CssCircularBar.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssCircularHollow: return this.dbContext.CssCircularHollow.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssIProfile: return this.dbContext.CssIProfile.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssRectangularHollow: return this.dbContext.CssRectangularHollow.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssSquareHollow: return this.dbContext.CssSquareHollow.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssTSection: return this.dbContext.CssTSection.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.CssWideFlatPlate: return this.dbContext.CssWideFlatPlate.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.SteelPlate: return this.dbContext.SteelPlateThicknesses.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.SteelStrandsACI: return this.dbContext.MprlSteelStrandsAci.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.SteelStrandsECEN: return this.dbContext.MprlSteelStrandsEcen.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.SteelStrandsSIA: return this.dbContext.MprlSteelStrandsSia.FirstOrDefault(x => x.UniqueElementId == elementHeader.UniqueElementId);
                case EfTableType.None: return null;
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Loads the data base.
        /// </summary>
        /// <param name="refresh">refresh cache.</param>
        /// <returns>True if load is success.</returns>
        public bool Load(bool refresh)
        {
            // Each call builds a new context. Opening the connection explicitly keeps it open
            // across queries until Close, because an Entity Framework context does not close a
            // connection opened outside it. Neither cache is cleared, so headers and elements
            // loaded earlier keep being returned.
            this.dbContext = new MprlDbContext(this.Path, true);
            this.dbContext.Database.Connection.Open();
            this.tableHeaders = this.dbContext.TableHeaders.ToList();

            // refresh reaches only the user tables, which load after the database; the method
            // reports true whatever they do, though an exception from either step still
            // propagates.
            userTables?.Load(refresh);

            return true;
        }

        /// <summary>Saves all changes made in linked streams to the primary storage.</summary>
        public void Save()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The library database has no table of anchor catalogues.
        /// </summary>
        public IEnumerable<GALVENO.MPRL.MprlModel_v2.GeneralAnchor.GeneralAnchorCatalog> GetAnchorCatalogs()
        {
            return Enumerable.Empty<GALVENO.MPRL.MprlModel_v2.GeneralAnchor.GeneralAnchorCatalog>();
        }

        /// <summary>
        /// Closes all stream objects
        /// </summary>
        public void Close()
        {
            // Requires Load to have run. Only the connection is closed, not the context, and the
            // user tables are closed after it.
            this.dbContext.Database.Connection.Close();

            userTables?.Close();
        }

        /// <summary>
        /// Index of name conversion tables that ConvertNames reads; when null, searches use only
        /// the literal name.
        /// </summary>
        public SyneLin.MprlService.ConversionTable.IMprlConversionTablesIndex ConversionTables { get; set; }

        /// <summary>
        /// Turns the filter into a query over table headers and returns one description per
        /// matching table, ordered by TableId. Each flag filter is split into a list of single
        /// values, because a stored header holds one value, and the list becomes an IN test:
        /// ContainerType Material|Profile gives [Material, Profile] and keeps tables of either
        /// type.
        /// </summary>
        private List<DatabaseTableDescription> GetDatabaseTreeInternal(IMprlFilter filter)
        {
            IQueryable<MprlTableHeader> query = this.dbContext.TableHeaders.AsQueryable();

            // None means no container restriction, and this field has no Any check. Flags other
            // than the five tested are dropped, so a value with none of them leaves an empty list,
            // which matches no table.
            if (filter.ContainerType != TableContainerType.None)
            {
                List<TableContainerType> containerTypes = new List<TableContainerType>();
                if ((filter.ContainerType & TableContainerType.Fastener) != TableContainerType.None)
                {
                    containerTypes.Add(TableContainerType.Fastener);
                }

                if ((filter.ContainerType & TableContainerType.Material) != TableContainerType.None)
                {
                    containerTypes.Add(TableContainerType.Material);
                }

                if ((filter.ContainerType & TableContainerType.Profile) != TableContainerType.None)
                {
                    containerTypes.Add(TableContainerType.Profile);
                }

                if ((filter.ContainerType & TableContainerType.Standard) != TableContainerType.None)
                {
                    containerTypes.Add(TableContainerType.Standard);
                }

                if ((filter.ContainerType & TableContainerType.CrossSection) != TableContainerType.None)
                {
                    containerTypes.Add(TableContainerType.CrossSection);
                }

                query = query.Where(x => containerTypes.Contains(x.ContainerType));
            }

            // Both None and Any skip the cross-section test; otherwise only the nine shapes tested
            // below can match.
            if (filter.CrossSectionTypeFilter != CssType.None && filter.CrossSectionTypeFilter != CssType.Any)
            {
                var cssTypes = new List<CssType>();
                if ((filter.CrossSectionTypeFilter & CssType.IProfile) != CssType.None)
                {
                    cssTypes.Add(CssType.IProfile);
                }

                if ((filter.CrossSectionTypeFilter & CssType.Channel) != CssType.None)
                {
                    cssTypes.Add(CssType.Channel);
                }

                if ((filter.CrossSectionTypeFilter & CssType.T) != CssType.None)
                {
                    cssTypes.Add(CssType.T);
                }

                if ((filter.CrossSectionTypeFilter & CssType.Angle) != CssType.None)
                {
                    cssTypes.Add(CssType.Angle);
                }

                if ((filter.CrossSectionTypeFilter & CssType.SquareHollow) != CssType.None)
                {
                    cssTypes.Add(CssType.SquareHollow);
                }

                if ((filter.CrossSectionTypeFilter & CssType.RectangularHollow) != CssType.None)
                {
                    cssTypes.Add(CssType.RectangularHollow);
                }

                if ((filter.CrossSectionTypeFilter & CssType.CircularHollow) != CssType.None)
                {
                    cssTypes.Add(CssType.CircularHollow);
                }

                if ((filter.CrossSectionTypeFilter & CssType.CircularBar) != CssType.None)
                {
                    cssTypes.Add(CssType.CircularBar);
                }

                if ((filter.CrossSectionTypeFilter & CssType.FlatPlate) != CssType.None)
                {
                    cssTypes.Add(CssType.FlatPlate);
                }

                query = query.Where(x => cssTypes.Contains(x.CssType));
            }

            // Same pattern for materials: None and Any skip the test, otherwise the seven material
            // kinds below are collected.
            if (filter.MaterialFilter != MaterialType.None && filter.MaterialFilter != MaterialType.Any)
            {
                var matTypes = new List<MaterialType>();
                if ((filter.MaterialFilter & MaterialType.MatConcrete) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatConcrete);
                }

                if ((filter.MaterialFilter & MaterialType.MatConcreteReinforcement) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatConcreteReinforcement);
                }

                if ((filter.MaterialFilter & MaterialType.MatSteel) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatSteel);
                }

                if ((filter.MaterialFilter & MaterialType.MatTimber) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatTimber);
                }

                if ((filter.MaterialFilter & MaterialType.MatWeldingRod) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatWeldingRod);
                }

                if ((filter.MaterialFilter & MaterialType.MatSteelStrand) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatSteelStrand);
                }

                if ((filter.MaterialFilter & MaterialType.MatBoltGrade) != MaterialType.None)
                {
                    matTypes.Add(MaterialType.MatBoltGrade);
                }

                query = query.Where(x => matTypes.Contains(x.MaterialType));
            }

            // Same pattern for fasteners, over the five fastener kinds tested below.
            if (filter.FastenerTypeFilter != FastenerType.None && filter.FastenerTypeFilter != FastenerType.Any)
            {
                var fastenerTypes = new List<FastenerType>();
                if ((filter.FastenerTypeFilter & FastenerType.Pin) != FastenerType.None)
                {
                    fastenerTypes.Add(FastenerType.Pin);
                }

                if ((filter.FastenerTypeFilter & FastenerType.Bolt) != FastenerType.None)
                {
                    fastenerTypes.Add(FastenerType.Bolt);
                }

                if ((filter.FastenerTypeFilter & FastenerType.BoltAssembly) != FastenerType.None)
                {
                    fastenerTypes.Add(FastenerType.BoltAssembly);
                }

                if ((filter.FastenerTypeFilter & FastenerType.Washer) != FastenerType.None)
                {
                    fastenerTypes.Add(FastenerType.Washer);
                }

                if ((filter.FastenerTypeFilter & FastenerType.Nut) != FastenerType.None)
                {
                    fastenerTypes.Add(FastenerType.Nut);
                }

                query = query.Where(x => fastenerTypes.Contains(x.FastenerType));
            }

            // Filter out by country
            if (filter.CountryCodeFilter != CountryCode.Unknown && filter.ContainerType != TableContainerType.CrossSection && filter.ContainerType != TableContainerType.Profile)
            {
                // Country is skipped only when ContainerType is exactly CrossSection or Profile; a
                // combined value such as Profile|Material still applies the country test to every
                // table, profiles included. Unknown means any country.
                query = query.Where(x => x.CountryCode == filter.CountryCodeFilter);
            }

            // Filter out by unit system
            if (filter.UnitSystemFilter != EUnitSystem.Unassigned)
            {
                // Unassigned means no unit-system test; any other value keeps only tables with
                // exactly that unit system, whatever their container type.
                query = query.Where(x => x.UnitSystem == filter.UnitSystemFilter);
            }

            // The projection runs in the database, and every item is marked UserTable false, which
            // sets it apart from the user-table entries GetDatabaseTree appends.
            var items = query.OrderBy(x => x.TableId).Select(x => new DatabaseTableDescription()
            {
                ContainerType = x.ContainerType,
                CountryCode = x.CountryCode,
                GroupName = x.GroupName,
                TableGroupID = x.TableGroupId,
                TableID = x.TableId,
                TableName = x.Name,
                TableUniqueID = x.UniqueTableId,
                UserTable = false,
            }).ToList();

            return items;
        }

        /// <summary>
        /// Only the first non-null storage is kept and later calls are ignored; a null argument
        /// leaves the slot open for a later call. A storage assigned after Load is not loaded by
        /// this class until Load runs again.
        /// </summary>
        public void AssignUserTables(IStorage userTables)
        {
            if (this.userTables == null)
            {
                this.userTables = userTables;
            }
        }
    }
}
