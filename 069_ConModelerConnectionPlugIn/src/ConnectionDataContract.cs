/*
 * Gathers all data of one connection: a header plus dictionaries of records keyed by integer id,
 * covering materials, cross sections, beams, loads, forces, operations, parameters, clipping boxes
 * and more. The constructor fills every member with an empty collection and a default header, so a
 * fresh contract holds no null collections. Clone builds a separate contract entry by entry
 * through each record type's Copy or Clone. DataRecorderUpdate applies a list of add, delete and
 * change records in order, and uses GetDict to turn each record's type name into the matching
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using GALVENO.WsTypes;
using SyneLin.Common.Parameters;
using ConModeler.ConnectionPlugIn.DataContract.CostEstimationData;

namespace ConModeler.ConnectionPlugIn
{
    [DataContract]
    public class ConnectionDataContract
    {
        [DataMember]
        public ConnectionHeaderData HeaderData { get; set; }

        /// <summary>
        /// Keys in these dictionaries are the record ids that DataRecorderUpdate uses to add,
        /// remove or replace entries.
        /// </summary>
        [DataMember]
        public Dictionary<int, WsLibData> CodeSetup { get; set; }

        [DataMember]
        public Dictionary<int, MaterialData> Materials { get; set; }

        [DataMember]
        public Dictionary<int, CrossSectionData> CrossSections { get; set; }

        [DataMember]
        public Dictionary<int, BeamData> Beams { get; set; }

        [DataMember]
        public Dictionary<int, LoadEffectData> Loads { get; set; }

        [DataMember]
        public Dictionary<int, InternalForcesData> Forces { get; set; }

        [DataMember]
        public Dictionary<int, InternalForcesData> ForcesPercentage { get; set; }

        [DataMember]
        public Dictionary<int, OpCommandData> OpCommands { get; set; }

        [DataMember]
        public Dictionary<int, DissipativeItemData> DissipativeZones { get; set; }

        [DataMember]
        public Dictionary<int, TemperatureData> TemperatureComponents { get; set; }

        [DataMember]
        public Dictionary<int, ReportSetupData> ReportSetup { get; set; }

        [DataMember]
        public Dictionary<int, BoltAssemblyData> BoltAssembly { get; set; }

        [DataMember]
        public Dictionary<int, PinData> Pin { get; set; }

        /// <summary>
        /// ConnectionsInProject is the one dictionary keyed by Guid, and its values are plain
        /// strings.
        /// </summary>
        [DataMember]
        public Dictionary<Guid, String> ConnectionsInProject { get; set; }

        [DataMember]
        public Dictionary<int, ParameterData> Parameters { get; set; }

        [DataMember]
        public Dictionary<int, ParameterModelLink> ParamModelLinks { get; set; }

        [DataMember]
        public Dictionary<int, ClippingBoxData> ClippingBox { get; set; }

        /// <summary>
        /// CostEstimationResults is a single object rather than a dictionary, and GetDict has no
        /// case that returns it.
        /// </summary>
        [DataMember]
        public CostEstimationResults CostEstimationResults { get; set; }

        [DataMember]
        public Dictionary<int, PredictionParameters> PredictionParameters { get; set; }

        /// <summary>
        /// Every dictionary starts empty. HeaderData starts as ConnectionHeaderData.Default, which
        /// carries a newly generated ConnectionID on each read.
        /// </summary>
        public ConnectionDataContract()
        {
            HeaderData = ConnectionHeaderData.Default;
            CodeSetup = new Dictionary<int, WsLibData>();
            Materials = new Dictionary<int, MaterialData>();
            CrossSections = new Dictionary<int, CrossSectionData>();
            Beams = new Dictionary<int, BeamData>();
            Loads = new Dictionary<int, LoadEffectData>();
            Forces = new Dictionary<int, InternalForcesData>();
            ForcesPercentage = new Dictionary<int, InternalForcesData>();
            OpCommands = new Dictionary<int, OpCommandData>();
            DissipativeZones = new Dictionary<int, DissipativeItemData>();
            TemperatureComponents = new Dictionary<int, TemperatureData>();
            ReportSetup = new Dictionary<int, ReportSetupData>();
            BoltAssembly = new Dictionary<int, BoltAssemblyData>();
            Pin = new Dictionary<int, PinData>();
            ConnectionsInProject = new Dictionary<Guid, String>();
            Parameters = new Dictionary<int, ParameterData>();
            ParamModelLinks = new Dictionary<int, ParameterModelLink>();
            ClippingBox = new Dictionary<int, ClippingBoxData>();
            CostEstimationResults = new CostEstimationResults();
            PredictionParameters = new Dictionary<int, PredictionParameters>();
        }

        /// <summary>
        /// Returns a new contract whose dictionaries keep the source keys. When a source dictionary
        /// is null, the clone's matching dictionary stays empty rather than null.
        /// </summary>
        public ConnectionDataContract Clone()
        {
            ConnectionDataContract newData = new ConnectionDataContract();
            // If the source header is null, the clone keeps the default header from its
            // constructor, with that header's new random ConnectionID. Otherwise Copy overwrites
            // it, the ID included.
            if (this.HeaderData != null)
            {
                ConnectionHeaderData.Copy(this.HeaderData, newData.HeaderData);
            }

            // NOTE: Clone() does not clone all data fields, beware!
            if (this.CodeSetup != null)
            {
                foreach (KeyValuePair<int, WsLibData> item in this.CodeSetup)
                {
                    // Each code setup entry is copied into a new WsLibData through WsLibData.Copy,
                    // so the clone's dictionary holds different top-level objects from the
                    // source's.
                    WsLibData newItem = new WsLibData();
                    WsLibData.Copy(item.Value, newItem);
                    newData.CodeSetup.Add(item.Key, newItem);
                }
            }
            if (this.Materials != null)
            {
                foreach (KeyValuePair<int, MaterialData> item in this.Materials)
                {
                    // The result of Clone is cast back to MaterialData. A null entry value throws
                    // at the Clone call.
                    newData.Materials.Add(item.Key, (MaterialData)item.Value.Clone());
                }
            }
            if (this.CrossSections != null)
            {
                foreach (KeyValuePair<int, CrossSectionData> item in this.CrossSections)
                {
                    newData.CrossSections.Add(item.Key, item.Value.Clone());
                }
            }
            if (this.BoltAssembly != null)
            {
                foreach (KeyValuePair<int, BoltAssemblyData> item in this.BoltAssembly)
                {
                    // Bolt assemblies and pins are duplicated the same way as materials, through
                    // their own Clone and a cast back to the record type.
                    newData.BoltAssembly.Add(item.Key, (BoltAssemblyData)item.Value.Clone());
                }
            }
            if (this.Pin != null)
            {
                foreach (KeyValuePair<int, PinData> item in this.Pin)
                {
                    newData.Pin.Add(item.Key, (PinData)item.Value.Clone());
                }
            }
            if (this.Beams != null)
            {
                foreach (KeyValuePair<int, BeamData> item in this.Beams)
                {
                    // BeamData.Copy copies the beam field by field and also clones its library
                    // item data.
                    BeamData newItem = new BeamData();
                    BeamData.Copy(item.Value, newItem);
                    newData.Beams.Add(item.Key, newItem);
                }
            }
            if (this.Loads != null)
            {
                foreach (KeyValuePair<int, LoadEffectData> item in this.Loads)
                {
                    // Loads, parameters, parameter links, forces, operations, dissipative zones,
                    // temperatures and report setups all follow one pattern: a new empty record of
                    // the same type is filled by that type's static Copy and stored under the same
                    // key.
                    LoadEffectData newItem = new LoadEffectData();
                    LoadEffectData.Copy(item.Value, newItem);
                    newData.Loads.Add(item.Key, newItem);
                }
            }
            if (this.Parameters != null)
            {
                foreach (KeyValuePair<int, ParameterData> item in this.Parameters)
                {
                    ParameterData newItem = new ParameterData();
                    ParameterData.Copy(item.Value, newItem);
                    newData.Parameters.Add(item.Key, newItem);
                }
            }
            if (this.ParamModelLinks != null)
            {
                foreach (KeyValuePair<int, ParameterModelLink> item in this.ParamModelLinks)
                {
                    ParameterModelLink newItem = new ParameterModelLink();
                    ParameterModelLink.Copy(item.Value, newItem);
                    newData.ParamModelLinks.Add(item.Key, newItem);
                }
            }
            if (this.Forces != null)
            {
                foreach (KeyValuePair<int, InternalForcesData> item in this.Forces)
                {
                    // Forces and ForcesPercentage hold the same record type and are copied the
                    // same way, but each into its own dictionary.
                    InternalForcesData newItem = new InternalForcesData();
                    InternalForcesData.Copy(item.Value, newItem);
                    newData.Forces.Add(item.Key, newItem);
                }
            }
            if (this.ForcesPercentage != null)
            {
                foreach (KeyValuePair<int, InternalForcesData> item in this.ForcesPercentage)
                {
                    InternalForcesData newItem = new InternalForcesData();
                    InternalForcesData.Copy(item.Value, newItem);
                    newData.ForcesPercentage.Add(item.Key, newItem);
                }
            }
            if (this.OpCommands != null)
            {
                foreach (KeyValuePair<int, OpCommandData> item in this.OpCommands)
                {
                    OpCommandData newItem = new OpCommandData();
                    OpCommandData.Copy(item.Value, newItem);
                    newData.OpCommands.Add(item.Key, newItem);
                }
            }
            if (DissipativeZones != null)
            {
                foreach (KeyValuePair<int, DissipativeItemData> item in this.DissipativeZones)
                {
                    DissipativeItemData newItem = new DissipativeItemData();
                    DissipativeItemData.Copy(item.Value, newItem);
                    newData.DissipativeZones.Add(item.Key, newItem);
                }
            }
            if (TemperatureComponents != null)
            {
                foreach (KeyValuePair<int, TemperatureData> item in this.TemperatureComponents)
                {
                    TemperatureData newItem = new TemperatureData();
                    TemperatureData.Copy(item.Value, newItem);
                    newData.TemperatureComponents.Add(item.Key, newItem);
                }
            }
            if (ReportSetup != null)
            {
                foreach (KeyValuePair<int, ReportSetupData> item in this.ReportSetup)
                {
                    ReportSetupData newItem = new ReportSetupData();
                    ReportSetupData.Copy(item.Value, newItem);
                    newData.ReportSetup.Add(item.Key, newItem);
                }
            }
            if (ConnectionsInProject != null)
            {
                foreach (KeyValuePair<Guid, string> item in this.ConnectionsInProject)
                {
                    // Guid keys and string values are copied directly. Strings are immutable, so a
                    // change in one contract cannot alter the other through them.
                    newData.ConnectionsInProject.Add(item.Key, item.Value);
                }
            }
            if (ClippingBox != null)
            {
                foreach (KeyValuePair<int, ClippingBoxData> item in this.ClippingBox)
                {
                    ClippingBoxData newItem = new ClippingBoxData();
                    // This uses ClippingBoxData.Copy, so each cloned entry still shares its
                    // PlateIdent object with the source.
                    ClippingBoxData.Copy(item.Value, newItem);
                    newData.ClippingBox.Add(item.Key, newItem);
                }
            }
            if (this.CostEstimationResults != null)
            {
                newData.CostEstimationResults = new CostEstimationResults();
            }
            if (this.PredictionParameters != null)
            {
                foreach (var item in this.PredictionParameters)
                {
                    PredictionParameters newItem = new PredictionParameters();
                    // The type name is fully qualified because inside this class the bare name
                    // PredictionParameters in an expression binds to the dictionary property,
                    // which has no Copy method.
                    GALVENO.WsTypes.PredictionParameters.Copy(item.Value, newItem);
                    newData.PredictionParameters.Add(item.Key, newItem);
                }
            }
            return newData;
        }

        /// <summary>
        /// Records are applied one at a time in list order. If one throws, the records before it
        /// stay applied and the rest are skipped.
        /// </summary>
        public void DataRecorderUpdate(List<WsDataRecord> data)
        {
            foreach (WsDataRecord item in data)
            {
                switch (item.Action)
                {
                    case WsDataRecordAction.Add:
                        // IDictionary.Add throws if the id is already present, so an add for an
                        // existing id stops the update. The id and value must also match the
                        // target dictionary's key and value types, or an ArgumentException
                        // follows.
                        GetDict(item.Type).Add(item.Id, item.Value);
                        break;
                    case WsDataRecordAction.Delete:
                        // Removing an id that is not present does nothing.
                        GetDict(item.Type).Remove(item.Id);
                        break;
                    case WsDataRecordAction.Change:
                        // The indexer replaces the value for an existing id and adds the entry
                        // when the id is missing, so a change record also works as an add.
                        GetDict(item.Type)[item.Id] = item.Value;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Parses the record's type name as a TypeIdent member name. Enum.Parse throws for a null
        /// or unknown name, and a TypeIdent value with no case below reaches the default branch and
        /// throws NotImplementedException. Only the dictionaries returned here can be updated by
        /// DataRecorderUpdate. The match is case-sensitive, so "cnBeam" selects Beams while
        /// "cnbeam" throws.
        /// </summary>
        private System.Collections.IDictionary GetDict(string id)
        {
            switch (Enum.Parse(typeof(TypeIdent), id) as TypeIdent?)
            {
                case TypeIdent.cnCodeSetup:
                    {
                        return CodeSetup;
                    }

                case TypeIdent.Material:
                    {
                        return Materials;
                    }

                case TypeIdent.cnCss:
                    {
                        return CrossSections;
                    }

                case TypeIdent.cnBeam:
                    {
                        return Beams;
                    }

                case TypeIdent.cnLoads:
                    {
                        return Loads;
                    }

                case TypeIdent.cnConParameters:
                    {
                        return Parameters;
                    }

                case TypeIdent.cnParamModelLinks:
                    {
                        return ParamModelLinks;
                    }

                case TypeIdent.cnIForces:
                    {
                        return Forces;
                    }

                case TypeIdent.cnIForcesPercentage:
                    {
                        return ForcesPercentage;
                    }

                case TypeIdent.cnOpCommand:
                    {
                        return OpCommands;
                    }

                case TypeIdent.cnDissipativeItem:
                    {
                        return DissipativeZones;
                    }
                case TypeIdent.cnTemperature:
                    {
                        return TemperatureComponents;
                    }
                case TypeIdent.cnReportSetup:
                    {
                        return ReportSetup;
                    }

                case TypeIdent.cnBoltAssembly:
                    {
                        return BoltAssembly;
                    }

                case TypeIdent.cnPin:
                    {
                        return Pin;
                    }
                case TypeIdent.cnHeader:
                    {
                        // The header is not kept in a dictionary, so this returns a new one-entry
                        // dictionary that the contract does not hold. Record actions on the header
                        // change only this temporary object and leave HeaderData untouched.
                        return new Dictionary<int, ConnectionHeaderData>() { { 1, null } };
                    }
                case TypeIdent.cnClippingBox:
                    {
                        return ClippingBox;
                    }
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
