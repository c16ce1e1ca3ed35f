/*
 * Serializable record shaped like DissipativeItemData: a command Guid, library data, an id, an
 * active flag and a name. Copy transfers these into another instance.
 */
using System;
using SyneLin.Common;
using SyneLin.WsLib;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

[DataContract]
[WsDataRecord]
[Serializable]
public class TemperatureData
{
    public TemperatureData()
    {
        // Starts active, and Default is a fresh instance on each access.
        this.IsActive = true;
    }

    public static TemperatureData Default => new();

    [DataMember]
    public Guid CommandId { get; set; }

    [DataMember]
    public LibItemData Data { get; set; }

    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public bool IsActive { get; set; }

    [DataMember]
    public string Name { get; set; }
    #region Static Methods

    public static void Copy(TemperatureData from, TemperatureData to)
    {
        to.CommandId = from.CommandId;
        // Data is cloned when present and set to null otherwise.
        to.Data = from.Data?.Clone();
        to.Id = from.Id;
        to.IsActive = from.IsActive;
        to.Name = from.Name;
    }

    #endregion Static Methods
}
