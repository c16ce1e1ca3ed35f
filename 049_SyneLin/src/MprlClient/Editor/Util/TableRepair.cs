/*
 * Goes through every FLA wide flat plate cross-section table in storage. For each plate whose Iy
 * is smaller than Iz, it swaps the paired 1/2 section values, then shows a message box listing the
 * records visited and how many were changed.
 */
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using System.Windows;

namespace SyneLin.MprlClient.Editor.Util
{
    /// <summary>
    ///  Class with functions for data repair.
    /// </summary>
    class TableRepair
    {
        /// <summary>
        /// Repair FLA: Swap data for Axis Z in Plate records.
        /// </summary>
        public static void RepairFLA(IStorage storage)
        {
            int count = 0;
            string updated = "";

            MprlFilter filter = new MprlFilter()
            {
                ContainerType = TableContainerType.CrossSection,
                CrossSectionTypeFilter = CssType.FlaWideFlatPlate,
            };

            foreach (DatabaseTableDescription db in storage.GetDatabaseTree(filter))
            {
                foreach (var record in storage.GetTable(db.TableUniqueID))
                {
                    // Every record visited is added to the list, not only the ones that change.
                    updated += " " + record.Name;

                    IMprlElement element = storage.GetElement(record);
                    if (element is CssWideFlatPlate plate)
                    {
                        // Only the Wel, Wpl and Av pairs are swapped; Iy and Iz stay as they are.
                        // This means the condition is still true afterwards, so running the method
                        // a second time swaps the pairs back.
                        if (plate.Characteristics.Iy < plate.Characteristics.Iz)
                        {
                            double valueSwap;

                            valueSwap = plate.Characteristics.Wel1;
                            plate.Characteristics.Wel1 = plate.Characteristics.Wel2;
                            plate.Characteristics.Wel2 = valueSwap;

                            valueSwap = plate.Characteristics.Wpl1;
                            plate.Characteristics.Wpl1 = plate.Characteristics.Wpl2;
                            plate.Characteristics.Wpl2 = valueSwap;

                            valueSwap = plate.Characteristics.Av1;
                            plate.Characteristics.Av1 = plate.Characteristics.Av2;
                            plate.Characteristics.Av2 = valueSwap;
                            count++;
                        }
                    }

                }
            }
            // The message shows the names of all visited records and the number of plates that
            // were swapped.
            MessageBox.Show($"Opraveno: {updated}, celkem záznamů: {count}");
        }
    }
}
