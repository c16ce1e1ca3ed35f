using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.Connections.Data;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// Class LoadEfectData to store information about load effect.
/// </summary>
[DataContract]
[WsDataRecord]
[Serializable]
public class LoadEffectData
{
    /// <summary>
    /// Data written before IsActive existed has no value for it. Starting as true makes those load
    /// effects active.
    /// </summary>
    public LoadEffectData()
    {
        this.IsActive = true;
    }

    [OnDeserializing]
    private void OnDeserializing(StreamingContext context)
    {
        this.IsActive = true;
    }

    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string Description { get; set; }
    /// <summary>
    /// New in CBFEM 7.0.4.
    /// </summary>
    [DataMember]
    public bool IsActive { get; set; }
    /// <summary>
    /// New in CBFEM 9.0.1.
    /// </summary>
    [DataMember]
    public List<int> InternalForces { get; set; }
    /// <summary>
    /// New in ConnectionModelPlugin 2.0.0.
    /// </summary>
    [DataMember]
    public ePurpose Purpose { get; set; }
    #region Static Members

    public static LoadEffectData Default => new()
    {
        InternalForces = new List<int>()
    };

    /// <summary>
    /// Copy from object to object.
    /// </summary>
    /// <param name="from">The from.</param>
    /// <param name="to">The to.</param>
    public static void Copy(LoadEffectData from, LoadEffectData to)
    {
        // InternalForces is always copied as a new list. A null source becomes an empty list,
        // never null.
        to.Id = from.Id;
        to.Name = from.Name;
        to.Description = from.Description;
        to.Purpose = from.Purpose;
        to.IsActive = from.IsActive;
        if (from.InternalForces != null)
        {
            to.InternalForces = new List<int>(from.InternalForces);
        }
        else
        {
            to.InternalForces = new List<int>();
        }
    }

    #endregion Static Members
}
