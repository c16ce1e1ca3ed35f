/*
 * Serializable record of one operation command: an id, a name, active and imported flags, a
 * command Guid and its library data. Copy overwrites an existing instance field by field.
 */
using System;
using SyneLin.Common;
using SyneLin.WsLib;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

[DataContract]
[WsDataRecord]
[Serializable]
public class OpCommandData
{
    #region Constructors

    public OpCommandData()
    {
        // Only IsActive gets a non-default start value; Imported starts false.
        this.IsActive = true;
    }

    #endregion Constructors

    #region Public Properties

    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    /// <summary>
    /// New in CBFEM 7.0.4.
    /// </summary>
    [DataMember]
    public bool IsActive { get; set; }

    /// <summary>
    /// New in CBFEM 8.0.3.
    /// </summary>
    [DataMember]
    public bool Imported { get; set; }

    [DataMember]
    public Guid CommandId { get; set; }

    [DataMember]
    public LibItemData Data { get; set; }
    #endregion Public Properties

    #region Static Methods

    /// <summary>
    /// Default is a new instance on each access.
    /// </summary>
    public static OpCommandData Default => new();
    public static void Copy(OpCommandData from, OpCommandData to)
    {
        to.Id = from.Id;
        to.Name = from.Name;
        to.CommandId = from.CommandId;
        to.Imported = from.Imported;
        to.IsActive = from.IsActive;
        // Data is cloned rather than shared, and the explicit null branch clears any Data the
        // target already held.
        if (from.Data != null)
        {
            to.Data = from.Data.Clone();
        }
        else
        {
            to.Data = null;
        }
    }

    #endregion Static Methods
}
