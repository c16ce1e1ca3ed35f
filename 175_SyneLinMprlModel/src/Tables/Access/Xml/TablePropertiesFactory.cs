/*
 * Describes one table of an MprlDBRoot, found by its ID, in two shapes: a flat list of
 * name/type/value descriptors or a typed MprlTableProperties object. Both methods walk containers,
 * then groups, then tables, and stop at the first table whose UniqueTableID matches. They resolve
 * the table's first element header through QueryTools.GetElement to learn the table's kind. They
 * then test that element against material, plate thickness, cross-section and fastener interfaces
 * in that order to pick the extra fields. Both return null when no table matches or the matching
 * table has no elements.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SyneLin.MprlModel.Tables.Xml;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlModel.DataContract;

namespace SyneLin.MprlModel.Tables.Access.Xml
{
	class TablePropertiesFactory
	{
		/// <summary>
		/// Each result holds Name, TableType, TableID, GroupName and GroupID, followed by zero to
		/// three TableParam entries that depend on the element's kind.
		/// </summary>
		public static IList<PropertyDescriptor> CreateTableProperties(MprlDBRoot root, Guid tableID)
		{

			foreach (var xe in root.TableTypeContainerList)
			{
				foreach (var g in xe.Groups)
				{

					// If several tables share the ID, the first one in enumeration order is used.
					var t = g.Tables.FirstOrDefault(x => x.UniqueTableID == tableID);
					if (t != null)
					{

						var properties = new List<PropertyDescriptor>();

						properties.Add(new PropertyDescriptor()
						{
							Name = "MprlTable.Name",
							Type = typeof(string).ToString(),
							Value = t.Name
						});

						// determine the type
						var headerElement = t.Elements.FirstOrDefault();
						// An empty table gives the same null result as a missing table, because
						// there is no element from which to infer the type.
						if (headerElement == null) return null;

						// Only the first element is examined, so it alone decides the kind
						// reported for the whole table.
						var element = QueryTools.GetElement(root, headerElement);

						properties.Add(new PropertyDescriptor()
						{
							Name = "MprlTable.TableType",
							Type = typeof(string).ToString(),
							Value = headerElement.ElementTableType.ToString()
						});

						properties.Add(new PropertyDescriptor()
						{
							Name = "MprlTable.TableID",
							Type = typeof(System.Guid).ToString(),
							Value = t.UniqueTableID
						});

						properties.Add(new PropertyDescriptor()
						{
							Name = "MprlTable.GroupName",
							Type = typeof(string).ToString(),
							Value = g.Name
						});

						properties.Add(new PropertyDescriptor()
						{
							Name = "MprlTable.GroupID",
							Type = typeof(System.Guid).ToString(),
							Value = g.GroupID
						});


						// The checks run in sequence and the first match wins, so an element
						// implementing several of these interfaces gets only the first branch's
						// parameters. An element matching none gets just the five base
						// descriptors.
						if (element is IMprlMaterial)
						{
							var material = element as IMprlMaterial;
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam1",
								Type = typeof(string).ToString(),
								Value = material.MaterialType.ToString()
							});
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam2",
								Type = typeof(string).ToString(),
								Value = material.CountryCode.ToString()
							});
						}
						else
							if (element is ISteelPlateThickness)
						{
							var plateThickness = element as ISteelPlateThickness;
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam1",
								Type = typeof(string).ToString(),
								Value = plateThickness.UnitSystem.ToString()
							});
						}
						else
							if (element is IMprlCrossSection)
						{
							var crosssection = element as IMprlCrossSection;
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam1",
								Type = typeof(string).ToString(),
								Value = crosssection.CrossSectionType.ToString()
							});
						}
						else
							if (element is IMprlFastener)
						{
							var fastener = element as IMprlFastener;
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam1",
								Type = typeof(string).ToString(),
								Value = fastener.TypeOfFastener.ToString()
							});
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam2",
								Type = typeof(string).ToString(),
								Value = fastener.TypeOfFastener.ToString()
							});
							// Fastener tables are the only kind that yields three parameters, with
							// the country code always placed third.
							properties.Add(new PropertyDescriptor()
							{
								Name = "MprlTable.TableParam3",
								Type = typeof(string).ToString(),
								Value = fastener.CountryCode.ToString()
							});
						}

						return properties;

					}
				}
			}

			return null;
		}


		/// <summary>
		/// Uses the same search and null rules as CreateTableProperties, but writes into typed
		/// fields instead of string descriptors.
		/// </summary>
		public static MprlTableProperties CreateTablePropertiesStructured(MprlDBRoot root, Guid tableID)
		{

			foreach (var xe in root.TableTypeContainerList)
			{
				foreach (var g in xe.Groups)
				{

					var t = g.Tables.FirstOrDefault(x => x.UniqueTableID == tableID);
					if (t != null)
					{

						var properties = new MprlTableProperties();

						properties.Name = t.Name;

						// determine the type
						var headerElement = t.Elements.FirstOrDefault();
						if (headerElement == null) return null;

						var element = QueryTools.GetElement(root, headerElement);

						properties.UniqueTableId = t.UniqueTableID;
						properties.GroupName = g.Name;
						properties.TableGroupId = g.GroupID;
						// ContainerType comes from the outer container, a value the descriptor
						// list does not include.
						properties.ContainerType = xe.ContainerType;

						// Fields that the matching branch does not set keep their defaults, for
						// example CssType on a material table.
						if (element is IMprlMaterial)
						{
							var material = element as IMprlMaterial;
							properties.MaterialType = material.MaterialType;
							properties.CountryCode = material.CountryCode;
						}
						else
							if (element is ISteelPlateThickness)
						{
							var plateThickness = element as ISteelPlateThickness;
							properties.UnitSystem = plateThickness.UnitSystem;
						}
						else
							if (element is IMprlCrossSection)
						{
							var crosssection = element as IMprlCrossSection;
							properties.CssType = crosssection.CrossSectionType;
						}
						else
							if (element is IMprlFastener)
						{
							var fastener = element as IMprlFastener;
							properties.FastenerType = fastener.TypeOfFastener;
							properties.CountryCode = fastener.CountryCode;
						}

						return properties;

					}
				}
			}

			// Reached only when no group in any container holds a table with this ID.
			return null;
		}



	}
}
