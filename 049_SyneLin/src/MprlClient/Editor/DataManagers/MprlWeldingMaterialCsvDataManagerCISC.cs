/*
 * Converts CISC welding materials to CSV rows and back. RegisterHeaderData chooses the column set
 * after checking the type of the table's first element. RegisterBodyData then writes one row of
 * strings per header in the same column order. CreateMaterial rebuilds a MprlWeldingMaterialCISC
 * from a parsed record by looking up the same column names. The three methods must agree on names
 * and order, so a column added to one needs matching entries in the other two.
 */
namespace SyneLin.MprlClient.Editor.DataManagers
{
    using System.Collections.Generic;
    using System.Linq;
    using GALVENO;
    using SyneLin.MprlClient.Editor.DataManagers.Util;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.DataContract;
    using SyneLin.MprlModel.Material.CISC;

    using IMprlMaterial = SyneLin.MprlModel.Material.IMprlMaterial;
    using IMprlWeldingMaterial = SyneLin.MprlModel.Material.IMprlWeldingMaterial;
    using MprlWeldingMaterial = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterial;
    using MprlWeldingMaterialCISC = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterialCISC;

    public class MprlWeldingMaterialCsvDataManagerCISC : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerCISC(IStorage storage, IList<IMprlElementHeader> table = null)
            : base(storage, table)
        {
        }

        /// <inheritdoc/>
        public override bool RegisterHeaderData()
        {
            // Only the first element is checked, so the table is assumed to hold one kind of
            // material. An empty table makes First throw rather than return false.
            IMprlElement testElement = this.storage.GetElement(this.table.First());

            // MprlElementData also passes this check, but RegisterBodyData accepts only
            // IMprlWeldingMaterialCISC. A table of such elements therefore gets headers and then a
            // false body result.
            if (testElement is IMprlWeldingMaterialCISC || testElement is MprlElementData)
            {
                // The names carry literal double quotes, while CreateMaterial looks the same
                // columns up without them. The fifth column is named Xu but holds the Fu property.
                this.HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, string.Empty),
                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, string.Empty),
                    new CSVDataPropertyDescription("\"Xu\"", CSVDataPropertyType.Stress, string.Empty),
                };

                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public override bool RegisterBodyData()
        {
            bool res = true;
            // Replaced on every call, so rows from an earlier call never mix with new ones. A
            // header listed twice in the table makes Add throw.
            this.BodyData = new Dictionary<IMprlElementHeader, IList<string>>();
            foreach (var header in this.table)
            {
                var body = new List<string>();
                var material = this.storage.GetElement(header);

                if (material is IMprlWeldingMaterialCISC)
                {
                    var mat = material as IMprlMaterial;
                    var mpr = material as IMprlWeldingMaterial;

                    // E, G and Fu are written divided by 1e6, so E = 2.0e11 becomes "200000".
                    // UnitMass and Poisson are written as stored.
                    body = new List<string>
                    {
                        mat.UnitMass.ToString("G", this.formatter),
                        (mat.E / 1e6).ToString("G", this.formatter),
                        (mat.G / 1e6).ToString("G", this.formatter),
                        mat.Poisson.ToString("G", this.formatter),
                        (mpr.Fu / 1e6).ToString("G", this.formatter),
                    };

                    this.BodyData.Add(header, body);
                }
                else
                {
                    // Stops at the first element of another type and reports false. Rows added
                    // before it stay in BodyData.
                    res = false;
                    break;
                }
            }

            return res;
        }

        /// <inheritdoc/>
        public override MprlWeldingMaterial CreateMaterial(string name, System.Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            // A property whose column is missing or unparsable keeps the value the new object was
            // built with. No division by 1e6 happens here, so any scaling relies on unitCoeff
            // inside TryParseNumber.
            var material = new MprlWeldingMaterialCISC();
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

            // The Xu column fills Fu, the reverse of the export in RegisterBodyData.
            if (this.TryParseNumber("Xu", record, unitCoeff, tblHeader, out value))
            {
                material.Fu = value;
            }

            return material;
        }
    }
}
