/*
 * Extends the id selection with a required part type; equality and hashing use both ActualId and
 * PartType.
 */
using System;
using SyneLin.OpenModel.Model;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// SelectOpCmdWithFilterSwitchProp.
/// </summary>
[DataContract]
public class SelectOpCmdWithFilterSwitchProp : SelectOpCmdProp
{
    #region Public Properties

    [DataMember]
    public RequiredPartType PartType { get; set; }

    #endregion Public Properties

    #region Public Methods
    public override bool Equals(object? obj)
    {
        return obj is SelectOpCmdWithFilterSwitchProp prop && this.ActualId == prop.ActualId && this.PartType == prop.PartType;
    }


    public override int GetHashCode()
    {
        // Combines the same two values that Equals compares, so equal instances hash alike.
        return HashCode.Combine(this.ActualId, this.PartType);
    }
    #endregion Public Methods
}
