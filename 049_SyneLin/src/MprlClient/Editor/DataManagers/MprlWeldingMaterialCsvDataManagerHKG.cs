/*
 * Converts HKG welding materials to six CSV columns and back: five numeric values plus the
 * EcenElectrode flag. RegisterHeaderData fixes the column list after testing the first table
 * element. RegisterBodyData emits one string list per material in that same order. CreateMaterial
 * turns a parsed record back into a MprlWeldingMaterialHKG, looking each value up by column name.
 * Renaming or reordering a column means changing all three methods together.
 */
namespace SyneLin.MprlClient.Editor.DataManagers
{
    using System.Collections.Generic;
    using System.Linq;

    using GALVENO;

    using SyneLin.MprlClient.Editor.DataManagers.Util;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.DataContract;
    using SyneLin.MprlModel.Material.HKG;

    using IMprlMaterial = SyneLin.MprlModel.Material.IMprlMaterial;
    using IMprlWeldingMaterial = SyneLin.MprlModel.Material.IMprlWeldingMaterial;
    using MprlWeldingMaterial = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterial;
    using MprlWeldingMaterialHKG = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterialHKG;

    public class MprlWeldingMaterialCsvDataManagerHKG : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerHKG(IStorage storage, IList<IMprlElementHeader> table = null)
            : base(storage, table)
        {
        }
       
        /// <inheritdoc/>
        public override bool RegisterHeaderData()
        {
            // The header choice rests on the first element alone. An empty table makes First throw
            // rather than return false.
            IMprlElement testElement = this.storage.GetElement(this.table.First());
                                   
            // MprlElementData passes here but fails the type test in RegisterBodyData, so such a
            // table gets headers and a false body.
            if (testElement is IMprlWeldingMaterialHKG || testElement is MprlElementData)
            {
                // The quotes are part of the names and are absent from CreateMaterial's lookups.
                // The fifth column is named Ue yet carries the Fu property.
                this.HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, string.Empty),
                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, string.Empty),
                    new CSVDataPropertyDescription("\"Ue\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"EcenElectrode\"", CSVDataPropertyType.Boolean, string.Empty),
                };

                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public override bool RegisterBodyData()
        {
            bool res = true;
            // A fresh dictionary each call keeps stale rows out. Add throws if the table names a
            // header twice.
            this.BodyData = new Dictionary<IMprlElementHeader, IList<string>>();
            foreach (var header in this.table)
            {
                var body = new List<string>();
                var material = this.storage.GetElement(header);

                if (material is IMprlWeldingMaterialHKG)
                {
                    var mat = material as IMprlMaterial;
                    var mpr = material as IMprlWeldingMaterial;
                    var matHKGType = material as IMprlWeldingMaterialHKG;

                    // E, G and Fu are scaled down by 1e6, so G = 8.1e10 becomes "81000". The flag
                    // is written with plain ToString as "True" or "False", which bool.Parse in
                    // CreateMaterial reads back.
                    body = new List<string>
                    {
                        mat.UnitMass.ToString("G", this.formatter),
                        (mat.E / 1e6).ToString("G", this.formatter),
                        (mat.G / 1e6).ToString("G", this.formatter),
                        mat.Poisson.ToString("G", this.formatter),
                        (mpr.Fu / 1e6).ToString("G", this.formatter),
                        matHKGType.EcenElectrode.ToString(),
                    };

                    this.BodyData.Add(header, body);
                }
                else
                {
                    // The first non-HKG element ends the loop with false. Earlier rows remain in
                    // BodyData.
                    res = false;
                    break;
                }
            }

            return res;
        }

        /// <inheritdoc/>
        public override MprlWeldingMaterial CreateMaterial(string name, System.Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            // A numeric property whose column is missing or unparsable keeps the value the new
            // object starts with. There is no 1e6 factor here, so any scaling relies on unitCoeff
            // inside TryParseNumber.
            var material = new MprlWeldingMaterialHKG();
            material.Name = name;
            material.UniqueElementId = uniqueElementId;
            material.CountryCode = countryCode;

            double value = 0;
            if (this.TryParseNumber("UnitMass", record, unitCoeff, tblHeader, out value))
            {
                material.UnitMass = value;
            }

            if (this.TryParseNumber("E", record, unitCoeff, tblHeader, out value))
            {
                material.E = value;
            }

            if (this.TryParseNumber("G", record, unitCoeff, tblHeader, out value))
            {
                material.G = value;
            }

            if (this.TryParseNumber("Poisson", record, unitCoeff, tblHeader, out value))
            {
                material.Poisson = value;
            }

            // The Ue column is stored into Fu, mirroring the export.
            if (this.TryParseNumber("Ue", record, unitCoeff, tblHeader, out value))
            {
                material.Fu = value;
            }

            // No fallback applies to this flag. bool.Parse throws unless the text is "True" or
            // "False", ignoring case and surrounding white space, so a bad cell stops the whole
            // material from being created.
            material.EcenElectrode = bool.Parse(this.GetStringValue("EcenElectrode", record, tblHeader));

            return material;
        }
    }
}
