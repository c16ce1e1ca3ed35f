/*
 * Serializable selection holding one actual id. ToString prints the id, and equality and hashing
 * use the id alone, so two props with ActualId 7 compare equal.
 */
using SyneLin.OpenModel.Model;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// SelectOpCmdProp.
/// </summary>
[DataContract]
public class SelectOpCmdProp : ISelectOpCmdProp
{
    #region Public Properties

    [DataMember]
    public int ActualId { get; set; }

    #endregion Public Properties

    #region Public Methods

    public override string ToString()
    {
        return this.ActualId.ToString();
    }

    public override bool Equals(object? obj)
    {
        // Instances of a subclass also pass this type test, so a derived prop with the same id
        // counts as equal here.
        return obj is SelectOpCmdProp prop && this.ActualId == prop.ActualId;
    }


    public override int GetHashCode()
    {
        return this.ActualId.GetHashCode();
    }

    #endregion Public Methods
}
