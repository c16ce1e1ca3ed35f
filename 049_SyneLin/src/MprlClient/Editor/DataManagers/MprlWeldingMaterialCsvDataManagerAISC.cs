/*
 * Turns AISC welding materials from storage into CSV rows and turns parsed CSV rows back into
 * materials, filling in the hooks of the base CSV manager. The base CreateExportData calls
 * RegisterHeaderData and then RegisterBodyData, so the column order in HeaderData must match the
 * order of values in each body row. On import, CreateMaterial finds each value by the column name
 * written in the header, so both lists must use the same names.
 */
using GALVENO;
using SyneLin.MprlClient.Editor.DataManagers.Util;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AISC;
using SyneLin.MprlModel.Mat.Weld;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.MprlClient.Editor.DataManagers
{
    public class MprlWeldingMaterialCsvDataManagerAISC : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerAISC(IStorage storage, IList<IMprlElementHeader> table = null) : base(storage, table)
        {
        }
        public override bool RegisterHeaderData()
        {
            // table.First() throws on an empty table. CreateExportData returns before this point
            // when the table is empty, and only the first element decides which header is used.
            IMprlElement element = storage.GetElement(table.First());
            // A plain MprlElementData passes this check, but RegisterBodyData then rejects it, so
            // the export still returns null.
            if (element is IMprlWeldingMaterialAISC || element is MprlElementData)
            {
                HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, "\"kN * s^2 / m^4\""),

                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, "\"-\""),
                    new CSVDataPropertyDescription("\"Fexx\"", CSVDataPropertyType.Stress, "\"MPa\"")
                };
                return true;
            }
            return false;
        }

        public override bool RegisterBodyData()
        {

            bool supported = true;
            // A new dictionary is made on each call, so rows from an earlier export do not remain.
            BodyData = new Dictionary<IMprlElementHeader, IList<string>>();            
            foreach (IMprlElementHeader header in table)
            {
                IMprlElement element = storage.GetElement(header);
                if (element is IMprlWeldingMaterialAISC)
                {

                    IMprlMaterial code = element as IMprlMaterial;
                    IMprlWeldingMaterial materialAISC = element as IMprlWeldingMaterial;
                    // Values are scaled to the header units. E, G and Fu are divided by 1,000,000,
                    // so a stored E of 210000000000 is written as 210000. UnitMass and Poisson are
                    // written unchanged.
                    IList<string> data = new List<string>
                            {
                                (code.UnitMass/1.0).ToString("G", formatter),

                                (code.E/1000000.0).ToString("G", formatter),
                                (code.G/1000000.0).ToString("G", formatter),
                                (code.Poisson/1.0).ToString("G", formatter),
                                (materialAISC.Fu/1000000.0).ToString("G", formatter)
                            };
                    BodyData.Add(header, data);
                }
                else
                {
                    supported = false;
                    // Stops at the first element that is not an AISC welding material. Rows added
                    // before it stay in BodyData, but returning false makes CreateExportData
                    // return null.
                    break;
                }
            }
            return supported;
        }
        public override MprlWeldingMaterial CreateMaterial(string name, Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            MprlWeldingMaterialAISC material = new MprlWeldingMaterialAISC()
            {
                Name = name,
                UniqueElementId = uniqueElementId,
                CountryCode = countryCode
            };
            // One variable is reused for every lookup. A column that is missing from the header
            // leaves that property at its default, and each parsed number is multiplied by its
            // column's UnitCoeff.
            double value = 0.0;
            if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
            {
                material.UnitMass = value;
            }
            if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
            {
                material.E = value;
            }
            if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
            {
                material.G = value;
            }
            if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
            {
                material.Poisson = value;
            }
            if (TryParseNumber("Fexx", record, unitCoeff, tblHeader, ref value))
            {
                // The Fexx column is read back into Fu, which is the property the export wrote it
                // from.
                material.Fu = value;
            }
            return material;
        }
    }

}
