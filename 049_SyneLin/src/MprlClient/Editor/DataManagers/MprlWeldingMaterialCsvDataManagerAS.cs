/*
 * Turns AS welding materials from storage into CSV rows and turns parsed CSV rows back into
 * materials, filling in the hooks of the base CSV manager. RegisterHeaderData sets the column
 * names and units, RegisterBodyData writes one row of values per table element in that same order,
 * and CreateMaterial reads the values back by column name. The weld strength column is named Fuw,
 * but both directions use the material's Fu property for it.
 */
using GALVENO;
using SyneLin.MprlClient.Editor.DataManagers.Util;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Mat.Weld;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.MprlClient.Editor.DataManagers
{
    public class MprlWeldingMaterialCsvDataManagerAS : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerAS(IStorage storage, IList<IMprlElementHeader> table = null) : base(storage, table)
        {
        }
        public override bool RegisterHeaderData()
        {
            // Needs a non-empty table because First() throws otherwise. The base export checks for
            // an empty table before calling this method.
            IMprlElement element = storage.GetElement(table.First());
            // A plain MprlElementData is accepted for the header only, because RegisterBodyData
            // returns false for it.
            if (element is IMprlWeldingMaterialAS || element is MprlElementData)
            {
                HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, "\"kN * s^2 / m^4\""),

                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, "\"MPa\""),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, "\"-\""),
                    new CSVDataPropertyDescription("\"Fuw\"", CSVDataPropertyType.Stress, "\"MPa\"")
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
                if (element is IMprlWeldingMaterialAS)
                {

                    IMprlMaterial code = element as IMprlMaterial;
                    IMprlWeldingMaterial materialAS = element as IMprlWeldingMaterial;
                    // E, G and Fu are divided by 1,000,000 to match the MPa units in the header,
                    // so a stored Fu of 480000000 is written as 480. The other values are written
                    // unchanged, using the separators from the settings.
                    IList<string> data = new List<string>
                            {
                                (code.UnitMass/1.0).ToString("G", formatter),

                                (code.E/1000000.0).ToString("G", formatter),
                                (code.G/1000000.0).ToString("G", formatter),
                                (code.Poisson/1.0).ToString("G", formatter),
                                (materialAS.Fu/1000000.0).ToString("G", formatter)
                            };
                    // Dictionary.Add throws if the same header object appears twice in the table.
                    BodyData.Add(header, data);

                }
                else
                {
                    supported = false;
                    // One element of another type ends the loop and makes the whole export fail.
                    break;
                }
            }
            return supported;
        }
        public override MprlWeldingMaterial CreateMaterial(string name, Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            MprlWeldingMaterialAS material = new MprlWeldingMaterialAS()
            {
                Name = name,
                UniqueElementId = uniqueElementId,
                CountryCode = countryCode
            };
            // If a column cannot be found, the property keeps its default value. If the text
            // cannot be parsed, TryParseNumber throws instead of returning false.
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
            if (TryParseNumber("Fuw", record, unitCoeff, tblHeader, ref value))
            {
                material.Fu = value;
            }
            return material;
        }
    }
}
