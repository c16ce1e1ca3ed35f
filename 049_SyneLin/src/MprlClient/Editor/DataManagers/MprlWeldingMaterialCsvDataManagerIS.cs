/*
 * Converts IS welding materials to five numeric CSV columns and back. RegisterHeaderData picks the
 * columns after checking the first table element's type. RegisterBodyData writes each material's
 * values in the same order. CreateMaterial fills a new MprlWeldingMaterialIS from a parsed record
 * by looking up each column name. The names and order used by the three methods must match, so a
 * change to one column touches all three.
 */
namespace SyneLin.MprlClient.Editor.DataManagers
{
    using System.Collections.Generic;
    using System.Linq;

    using GALVENO;

    using SyneLin.MprlClient.Editor.DataManagers.Util;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.DataContract;
    using SyneLin.MprlModel.Material.IS;

    using IMprlMaterial = SyneLin.MprlModel.Material.IMprlMaterial;
    using IMprlWeldingMaterial = SyneLin.MprlModel.Material.IMprlWeldingMaterial;
    using MprlWeldingMaterial = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterial;
    using MprlWeldingMaterialIS = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterialIS;

    public class MprlWeldingMaterialCsvDataManagerIS : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerIS(IStorage storage, IList<IMprlElementHeader> table = null)
            : base(storage, table)
        {
        }

        /// <inheritdoc/>
        public override bool RegisterHeaderData()
        {
            // Only the first element is tested, assuming a uniform table. An empty table makes
            // First throw.
            IMprlElement testElement = this.storage.GetElement(this.table.First());
            
            // MprlElementData is accepted here, but RegisterBodyData accepts only
            // IMprlWeldingMaterialIS and returns false for such elements.
            if (testElement is IMprlWeldingMaterialIS || testElement is MprlElementData)
            {
                // Each name includes literal double quotes, which CreateMaterial's lookups leave
                // out. Fu is exported under its own name here.
                this.HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, string.Empty),
                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, string.Empty),
                    new CSVDataPropertyDescription("\"Fu\"", CSVDataPropertyType.Stress, string.Empty),
                };

                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public override bool RegisterBodyData()
        {
            bool res = true;
            // Recreated per call, so no rows carry over. A repeated header makes Add throw.
            this.BodyData = new Dictionary<IMprlElementHeader, IList<string>>();
            foreach (var header in this.table)
            {
                var body = new List<string>();
                var material = this.storage.GetElement(header);

                if (material is IMprlWeldingMaterialIS)
                {
                    var mat = material as IMprlMaterial;
                    var mpr = material as IMprlWeldingMaterial;
                    // The three stress values are divided by 1e6, so Fu = 4.1e8 becomes "410".
                    // UnitMass and Poisson are written unchanged through the formatter.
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
                    // A non-IS element ends the loop and the method reports false. Rows added
                    // before it are kept.
                    res = false;
                    break;
                }
            }

            return res;
        }

        /// <inheritdoc/>
        public override MprlWeldingMaterial CreateMaterial(string name, System.Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            // Properties whose column is absent or fails to parse keep the new object's initial
            // value. No 1e6 factor is applied here, so any scaling comes from unitCoeff in
            // TryParseNumber.
            var material = new MprlWeldingMaterialIS();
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

            // Reads the Fu column into the Fu property, matching the fifth exported value.
            if (this.TryParseNumber("Fu", record, unitCoeff, tblHeader, out value))
            {
                material.Fu = value;
            }

            return material;
        }
    }
}
