/*
 * Converts welding materials of the RUS model type to and from CSV rows. RegisterHeaderData
 * describes seven columns, RegisterBodyData turns each table element into seven strings in the
 * same order, and CreateMaterial reads a parsed record back into a new MprlWeldingMaterialRUS by
 * looking up columns by header name. Stress values are divided by 1e6 on export to match the MPa
 * unit and the 1e6 coefficient that CSVDataPropertyDescription gives Stress columns. Both register
 * methods read the storage and table passed to the constructor.
 */
using SyneLin.MprlClient.Editor.DataManagers.Util;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.RUS;
using SyneLin.MprlModel.Mat.Weld;
using PrideZa.ConnectionBasicTypes.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.MprlClient.Editor.DataManagers
{
    public class MprlWeldingMaterialCsvDataManagerSP : MprlWeldingMaterialCsvDataManager
    {
        public MprlWeldingMaterialCsvDataManagerSP(IStorage storage, IList<IMprlElementHeader> table = null) : base(storage, table)
        {
        }

        public override bool RegisterHeaderData()
        {

            // Only the first element decides the header; with an empty table First throws
            // InvalidOperationException.
            IMprlElement tableFirstElement = storage.GetElement(table.First());
            // A first element of either the RUS welding interface or MprlElementData selects these
            // columns; anything else returns false without assigning HeaderData.
            if (tableFirstElement is IMprlWeldingMaterialRUS || tableFirstElement is MprlElementData)
            {
                // Column order here must match the value order built in RegisterBodyData. The
                // WeldingType column carries every WeldingTypeSNIP name, joined by slashes, as its
                // unit text.
                HeaderData = new List<CSVDataPropertyDescription>()
                {
                    //propertyName : propertyUnit
                    new CSVDataPropertyDescription("\"UnitMass\"",CSVDataPropertyType.UnitMass),
                    new CSVDataPropertyDescription("\"E\"",CSVDataPropertyType.Stress),
                    new CSVDataPropertyDescription("\"G\"",CSVDataPropertyType.Stress),
                    new CSVDataPropertyDescription("\"Poisson\"",CSVDataPropertyType.Number),
                    new CSVDataPropertyDescription("\"Rwun\"",CSVDataPropertyType.Stress),
                    new CSVDataPropertyDescription("\"FlatPosition\"",CSVDataPropertyType.Boolean),
                    new CSVDataPropertyDescription("\"WeldingType\"",CSVDataPropertyType.Enum, string.Join("/", Enum.GetNames(typeof(WeldingTypeSNIP)).ToArray())),
                };
                return true;
            }
            return false;
        }

        public override bool RegisterBodyData()
        {
            // The flag turns false at the first non-RUS element and the loop stops there, so
            // BodyData then holds only the rows before that element.
            var tableIsSpecificToSNIP = true;
            // BodyData is replaced on each call, so rows from an earlier call are dropped.
            BodyData = new Dictionary<IMprlElementHeader, IList<string>>();
            foreach (var item in table)
            {
                var mprlMaterialElement = storage.GetElement(item);
                if (mprlMaterialElement is IMprlWeldingMaterialRUS)
                {
                    // One element is read through three interfaces: base material properties, the
                    // weld strength Fu, and the SNIP-specific flat position and welding type.
                    var materialBase = mprlMaterialElement as IMprlMaterial;
                    var weldMaterialBase = mprlMaterialElement as IMprlWeldingMaterial;
                    var mprlMaterial = mprlMaterialElement as IMprlWeldingMaterialRUS;

                    // Values follow the HeaderData order. Stress values are divided by 1e6, so E =
                    // 2.06e11 becomes "206000"; the divisions by 1 keep the value unchanged. Fu
                    // fills the Rwun column.
                    var record = new List<string>
                    {
                        //Value
                        (materialBase.UnitMass / 1).ToString("G",formatter),
                        (materialBase.E / 1e6).ToString("G",formatter),
                        (materialBase.G / 1e6).ToString("G",formatter),
                        (materialBase.Poisson / 1).ToString("G",formatter),
                        (weldMaterialBase.Fu / 1e6).ToString("G",formatter),
                        mprlMaterial.FlatPosition.ToString(),
                        mprlMaterial.WeldingType.ToString()
                    };
                    // Dictionary.Add throws ArgumentException if the table lists a header equal to
                    // one already added.
                    BodyData.Add(item, record);
                }
                else
                {
                    tableIsSpecificToSNIP = false;
                    break;
                }
            }
            return tableIsSpecificToSNIP;
        }

        /// <summary>
        /// Builds a new RUS welding material from one CSV record; columns are found by name in
        /// tblHeader, and a number that TryParseNumber rejects leaves its property at the default.
        /// </summary>
        public override MprlWeldingMaterial CreateMaterial(string name, Guid uniqueElementId, GALVENO.CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader)
        {
            var mprlMaterial = new MprlWeldingMaterialRUS();
            mprlMaterial.Name = name;
            mprlMaterial.UniqueElementId = uniqueElementId;
            mprlMaterial.CountryCode = countryCode;

            // The same value variable is reused for every column and is copied into a property
            // only when TryParseNumber returns true.
            double value = 0;
            if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value)) { mprlMaterial.UnitMass = value; }
            if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value)) { mprlMaterial.E = value; }
            if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value)) { mprlMaterial.G = value; }
            if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value)) { mprlMaterial.Poisson = value; }
            // The Rwun column fills Fu, the reverse of the export mapping.
            if (TryParseNumber("Rwun", record, unitCoeff, tblHeader, ref value)) { mprlMaterial.Fu = value; }

            // bool.Parse accepts only True or False (case-insensitive, surrounding whitespace
            // allowed) and throws on anything else or on null, so a bad FlatPosition aborts the
            // whole record.
            mprlMaterial.FlatPosition = bool.Parse(GetStringValue("FlatPosition", record, tblHeader));
            WeldingTypeSNIP weldingType;
            // Enum.TryParse fails quietly, leaving the default welding type for unknown text; it
            // also accepts numeric strings.
            if (Enum.TryParse<WeldingTypeSNIP>(GetStringValue("WeldingType", record, tblHeader), out weldingType))
            {
                mprlMaterial.WeldingType = weldingType;
            }


            return mprlMaterial;
        }
    }
}
