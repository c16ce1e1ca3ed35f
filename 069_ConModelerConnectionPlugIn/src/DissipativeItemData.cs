/*
 * Serializable record that names a command by Guid and carries its library data, along with an id,
 * a name and an active flag. Copy transfers one record's values into another.
 */
using System;
using SyneLin.Common;
using SyneLin.WsLib;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

[DataContract]
[WsDataRecord]
[Serializable]
public class DissipativeItemData
{
    public DissipativeItemData()
    {
        // New instances start active, and Default returns a fresh one on each access.
        this.IsActive = true;
    }

    public static DissipativeItemData Default => new();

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

    public static void Copy(DissipativeItemData from, DissipativeItemData to)
    {
        to.CommandId = from.CommandId;
        // Data is cloned rather than shared, and it becomes null when the source has none.
        to.Data = from.Data?.Clone();
        to.Id = from.Id;
        to.IsActive = from.IsActive;
        to.Name = from.Name;
    }

    #endregion Static Methods
}
