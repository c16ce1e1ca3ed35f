/*
 * Builds up an MprlDBRoot, where the root holds containers keyed by TableContainerType, each
 * container holds named groups, and each group holds tables. CreateContainer adds a container only
 * when its type is absent. CreateElementHeaderTable finds or creates the container, the group and
 * the table in turn and returns the table's identifier, so repeating a call with the same
 * arguments returns the same table instead of adding a duplicate.
 */
using SyneLin.MprlModel.Tables.Xml;

using System;
using System.Linq;

namespace SyneLin.MprlModel.Tables
{
    /// <summary>
    /// MprlDBFactory.
    /// </summary>
    public class MprlDBFactory
    {
        /// <summary>
        /// Creates and returns mprl db root.
        /// </summary>
        /// <returns>mprl db root </returns>
        public static MprlDBRoot CreateDBRoot()
        {
            return new MprlDBRoot();
        }
        /// <summary>
        /// Creates and returns true if successfull.
        /// </summary>
        /// <returns>success </returns>
        public static bool CreateContainer(MprlDBRoot root, TableContainerType containerType)
        {
            // Returns false without changes when a container of this type already exists, so this
            // method never adds a second container of one type.
            if (root.TableTypeContainerList.FirstOrDefault(item => item.ContainerType == containerType) != null)
                return false;
            root.TableTypeContainerList.Add(new MprlTableTypeContainer(containerType));
            return true;

        }
        /// <summary>
        /// Creates and returns Guid of a table.
        /// </summary>
        /// <returns>guid </returns>
        public static Guid CreateElementHeaderTable(MprlDBRoot root, TableContainerType containerType, string tableGroupName, string tableName, Guid tableUniqueID)
        {
            if (root.TableTypeContainerList.FirstOrDefault(item => item.ContainerType == containerType) == null)
                CreateContainer(root, containerType);

            // First cannot fail here, because the lines above guarantee a container of this type.
            MprlTableTypeContainer container = root.TableTypeContainerList.First(item => item.ContainerType == containerType);
            MprlTableGroup tableGroup = container.Groups.FirstOrDefault(item => item.Name == tableGroupName);
            if (tableGroup == null)
            {
                tableGroup = new MprlTableGroup();
                tableGroup.Name = tableGroupName;
                container.Groups.Add(tableGroup);
            }
            IMprlElementHeaderTable table = null;
            // An empty Guid means lookup by name; otherwise the identifier alone decides, so a
            // table with the same name but another ID is not matched.
            if (tableUniqueID == Guid.Empty)
            {
                table = tableGroup.Tables.FirstOrDefault(item => item.Name == tableName);
            }
            else
            {
                table = tableGroup.Tables.FirstOrDefault(item => item.UniqueTableID == tableUniqueID);
            }
            if (table == null)
            {
                // STEEL_STRANDS_TABLE gets a material header table, and any unlisted container
                // type falls back to a cross-section table.
                switch (container.ContainerType)
                {
                    case TableContainerType.CROSS_SECTION_TABLE:
                        table = new MprlCssElementHeaderTable();
                        break;
                    case TableContainerType.MATERIAL_TABLE:
                        table = new MprlMaterialElementHeaderTable();
                        break;
                    case TableContainerType.PLATE_THICNKESS_TABLE:
                        table = new MprlPlateThicknessHeaderTable();
                        break;
                    case TableContainerType.STEEL_STRANDS_TABLE:
                        table = new MprlMaterialElementHeaderTable();
                        break;
                    case TableContainerType.FASTENERS_TABLE:
                        table = new MprlFastenerElementHeaderTable();
                        break;
                    default:
                        table = new MprlCssElementHeaderTable();
                        break;
                }
                table.Name = tableName;
                // With an empty Guid the new table keeps the UniqueTableID it already has, and
                // that value is what the method returns.
                if (tableUniqueID != Guid.Empty)
                {
                    table.UniqueTableID = tableUniqueID;
                }
                tableGroup.Tables.Add(table);
            }
            // Example: two calls with Guid.Empty and the same group and table names return the
            // same ID, and the second adds nothing.
            return table.UniqueTableID;
        }
    }
}
