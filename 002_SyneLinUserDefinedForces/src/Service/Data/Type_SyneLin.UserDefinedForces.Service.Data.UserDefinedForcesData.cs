/*
 * Keeps the plug-in's data as two integer-keyed dictionaries, one of load cases and one of force
 * items, and applies recorder change records to them. Each record's Type string is parsed as a
 * TypeIdent name, which picks the dictionary through GetDictionary; the record's Id and Value then
 * add, remove or replace an entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SyneLin.Common;
using System.Runtime.Serialization;

namespace SyneLin.UserDefinedForces.Service.Data
{
    [DataContract]
    [WsDataRecord]
    public class UserDefinedForcesData
    {
        public UserDefinedForcesData()
        {
            UserDefinedForcesCollection = new Dictionary<int, UserDefinedForcesDataItem>();
            LoadCasesCollection = new Dictionary<int, LoadCaseData>();
        }

        [DataMember]
        public Dictionary<int, UserDefinedForcesDataItem> UserDefinedForcesCollection { get; set; }

        [DataMember]
        public Dictionary<int, LoadCaseData> LoadCasesCollection { get; set; }

        public static UserDefinedForcesData Default => new UserDefinedForcesData();

        /// <summary>
        /// Records are applied in list order. Add throws if the key already exists; Remove of a
        /// missing key does nothing; Change adds or overwrites. Any other action throws, and
        /// records already applied stay in place.
        /// </summary>
        public void DataRecorderUpdate(List<WsDataRecord> data)
        {
            foreach (WsDataRecord d in data)
            {
                switch (d.Action)
                {
                    case WsDataRecordAction.Add:
                        GetDict(d.Type).Add(d.Id, d.Value);
                        break;

                    case WsDataRecordAction.Remove:
                        GetDict(d.Type).Remove(d.Id);
                        break;

                    case WsDataRecordAction.Change:
                        GetDict(d.Type)[d.Id] = d.Value;
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }
        /// <summary>
        /// Enum.Parse is case-sensitive here and throws on a name that is not a TypeIdent member,
        /// e.g. "LoadCases" works but "loadcases" does not.
        /// </summary>
        IDictionary GetDict(string id)
        {
            TypeIdent val = (TypeIdent)Enum.Parse(typeof(TypeIdent), id);
            return GetDictionary(val);
        }

        public IDictionary GetDictionary(TypeIdent mid)
        {
            switch (mid)
            {
                case TypeIdent.LoadCases: return LoadCasesCollection;
                case TypeIdent.UserForces: return UserDefinedForcesCollection;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
