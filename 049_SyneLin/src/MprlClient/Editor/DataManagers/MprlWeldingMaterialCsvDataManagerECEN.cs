/*
 * Converts ECEN welding materials to and from CSV rows with eight columns. Five numeric columns
 * are shared with the other regional managers, and three more hold UseBetaWmod, BetaW and
 * BetaWmod. RegisterHeaderData chooses the columns by checking the first table element.
 * RegisterBodyData renders each material in the same order, and CreateMaterial reads a parsed
 * record back into a new MprlWeldingMaterialECEN by column name. Column names, order and count
 * must stay aligned across the three methods.
 */
namespace SyneLin.MprlClient.Editor.DataManagers
{
    using System.Collections.Generic;
    using System.Linq;

    using GALVENO;

    using SyneLin.MprlClient.Editor.DataManagers.Util;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.DataContract;
    using SyneLin.MprlModel.Material.ECEN;

    using IMprlMaterial = SyneLin.MprlModel.Material.IMprlMaterial;
    using IMprlWeldingMaterial = SyneLin.MprlModel.Material.IMprlWeldingMaterial;
    using MprlWeldingMaterial = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterial;
    using MprlWeldingMaterialECEN = SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterialECEN;

    public class MprlWeldingMaterialCsvDataManagerECEN : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerECEN(IStorage storage, IList<IMprlElementHeader> table = null)
            : base(storage, table)
        {
        }

        /// <inheritdoc/>
        public override bool RegisterHeaderData()
        {
            // Only the first element decides the header. An empty table makes First throw instead
            // of returning false.
            IMprlElement testElement = this.storage.GetElement(this.table.First());

            // MprlElementData is accepted here but rejected by RegisterBodyData, which then
            // returns false for such a table.
            if (testElement is IMprlWeldingMaterialECEN || testElement is MprlElementData)
            {
                // The names are wrapped in literal quotes that CreateMaterial's lookups omit. The
                // column spelling differs in case from the property: "UseBetaWmod" feeds
                // UseBetaWMod.
                this.HeaderData = new List<CSVDataPropertyDescription>
                {
                    new CSVDataPropertyDescription("\"UnitMass\"", CSVDataPropertyType.UnitMass, string.Empty),
                    new CSVDataPropertyDescription("\"E\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"G\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"Poisson\"", CSVDataPropertyType.Number, string.Empty),
                    new CSVDataPropertyDescription("\"Fu\"", CSVDataPropertyType.Stress, string.Empty),
                    new CSVDataPropertyDescription("\"UseBetaWmod\"", CSVDataPropertyType.Boolean, string.Empty),
                    new CSVDataPropertyDescription("\"BetaW\"", CSVDataPropertyType.Number, string.Empty),
                    new CSVDataPropertyDescription("\"BetaWmod\"", CSVDataPropertyType.Number, string.Empty),
                };

                return true;
            }

            return false;
        }

        /// <inheritdoc/>
        public override bool RegisterBodyData()
        {
            bool res = true;
            // Rebuilt on each call. A duplicate header in the table makes Add throw.
            this.BodyData = new Dictionary<IMprlElementHeader, IList<string>>();
            foreach (var header in this.table)
            {
                var body = new List<string>();
                var material = this.storage.GetElement(header);

                if (material is IMprlWeldingMaterialECEN)
                {
                    var mat = material as IMprlMaterial;
                    var mpr = material as IMprlWeldingMaterial;
                    var matECENType = material as IMprlWeldingMaterialECEN;

                    // Stresses are divided by 1e6, so Fu = 4.3e8 becomes "430". BetaW and BetaWMod
                    // go through the formatter unscaled, and the flag uses plain ToString, giving
                    // "True" or "False".
                    body = new List<string>
                    {
                        mat.UnitMass.ToString("G", this.formatter),
                        (mat.E / 1e6).ToString("G", this.formatter),
                        (mat.G / 1e6).ToString("G", this.formatter),
                        mat.Poisson.ToString("G", this.formatter),
                        (mpr.Fu / 1e6).ToString("G", this.formatter),
                        matECENType.UseBetaWMod.ToString(),
                        matECENType.BetaW.ToString("G", this.formatter),
                        matECENType.BetaWMod.ToString("G", this.formatter),
                    };

                    this.BodyData.Add(header, body);
                }
                else
                {
                    // The first element of another type ends the loop with false. Rows already
                    // added stay in BodyData.
                    res = false;
                    break;
                }
            }

            return res;
        }

        /// <inheritdoc/>
        public override MprlWeldingMaterial CreateMaterial(string name, System.Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            // Numeric properties whose column is missing or unparsable keep the new object's
            // initial value. Any unit scaling comes from unitCoeff in TryParseNumber, not from a
            // 1e6 division here.
            var material = new MprlWeldingMaterialECEN();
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

            if (this.TryParseNumber("Fu", record, unitCoeff, tblHeader, out value))
            {
                material.Fu = value;
            }

            // This column has no fallback like the numeric ones. bool.Parse accepts only "True" or
            // "False", ignoring case and surrounding white space, and throws on anything else, so
            // a bad cell aborts the whole material.
            material.UseBetaWMod = bool.Parse(this.GetStringValue("UseBetaWmod", record, tblHeader));

            // BetaW and BetaWmod use the same unitCoeff path as the stresses, although the header
            // types them as Number.
            if (this.TryParseNumber("BetaW", record, unitCoeff, tblHeader, out value))
            {
                material.BetaW = value;
            }

            if (this.TryParseNumber("BetaWmod", record, unitCoeff, tblHeader, out value))
            {
                material.BetaWMod = value;
            }

            return material;
        }
    }
}
