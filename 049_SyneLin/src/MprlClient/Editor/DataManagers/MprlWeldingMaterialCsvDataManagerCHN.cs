/*
 * Turns Chinese-code welding materials from storage into CSV rows and back, filling in the hooks
 * of the base CSV manager. Besides the numeric columns shared with the other welding managers, it
 * writes a Loading column that holds the name of a WeldLoadTypeCHN value. The export side writes
 * header and body rows in the same column order, and the import side finds each column by its
 * header name. The Loading cell is written and read as a plain enum name.
 */
using GALVENO;
using SyneLin.MprlClient.Editor.DataManagers.Util;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.CHN;
using SyneLin.MprlModel.Mat.Weld;
using PrideZa.ConnectionBasicTypes.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.MprlClient.Editor.DataManagers
{
    public class MprlWeldingMaterialCsvDataManagerCHN : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerCHN(IStorage storage, IList<IMprlElementHeader> table = null) : base(storage, table)
        {
        }
        public override bool RegisterHeaderData()
        {
            // First() throws on an empty table. The base export returns early in that case, so
            // only the first element decides the header.
            IMprlElement element = storage.GetElement(table.First());
            // A plain MprlElementData is accepted for the header, but RegisterBodyData will reject
            // it.
            if (element is IMprlWeldingMaterialCHN || element is MprlElementData)
            {
                HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, "\"kN * s^2 / m^4\""),

                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, "\"-\""),
                    new CSVDataPropertyDescription("\"Ffw\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"Loading\"", CSVDataPropertyType.Enum, string.Join("/", Enum.GetNames(typeof(WeldLoadTypeCHN)).ToArray()))
                };
                return true;
            }
            return false;
        }

        public override bool RegisterBodyData()
        {

            bool supported = true;
            BodyData = new Dictionary<IMprlElementHeader, IList<string>>();
            foreach (IMprlElementHeader header in table)
            {
                IMprlElement element = storage.GetElement(header);
                if (element is IMprlWeldingMaterialCHN)
                {

                    IMprlMaterial code = element as IMprlMaterial;
                    IMprlWeldingMaterial materialCHN = element as IMprlWeldingMaterial;
                    // Loading is only available on the CHN interface, so the element is cast a
                    // third time to reach it.
                    IMprlWeldingMaterialCHN materialCHNdata = element as IMprlWeldingMaterialCHN;
                    // E, G and Fu are divided by 1,000,000 to match the MPa headers, so an E of
                    // 206000000000 is written as 206000. Loading is written as the enum name,
                    // without quotes.
                    IList<string> data = new List<string>
                            {
                                (code.UnitMass/1.0).ToString("G", formatter),

                                (code.E/1000000.0).ToString("G", formatter),
                                (code.G/1000000.0).ToString("G", formatter),
                                (code.Poisson/1.0).ToString("G", formatter),
                                (materialCHN.Fu/1000000.0).ToString("G", formatter),
                                materialCHNdata.Loading.ToString()
                            };
                    BodyData.Add(header, data);

                }
                else
                {
                    supported = false;
                    // The first element that is not a CHN welding material makes the whole export
                    // return null through CreateExportData.
                    break;
                }
            }
            return supported;
        }
        public override MprlWeldingMaterial CreateMaterial(string name, Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            MprlWeldingMaterialCHN material = new MprlWeldingMaterialCHN()
            {
                Name = name,
                UniqueElementId = uniqueElementId,
                CountryCode = countryCode
            };
            // Each numeric column is found by name and multiplied by its UnitCoeff. A missing
            // column leaves the property at its default, and the Ffw value goes into Fu.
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
            if (TryParseNumber("Ffw", record, unitCoeff, tblHeader, ref value))
            {
                material.Fu = value;
            }
            WeldLoadTypeCHN loadType;
            // GetStringValue returns an empty string when the column is missing, so TryParse fails
            // and Loading keeps its default. The same happens when the text is not a
            // WeldLoadTypeCHN name.
            if (Enum.TryParse<WeldLoadTypeCHN>(GetStringValue("Loading", record, tblHeader), out loadType))
            {
                material.Loading = loadType;
            }
                
            return material;
        }
    }
}
