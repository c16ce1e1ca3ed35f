/*
 * Serializable list of selected entity records, each identified by id, name, entity type,
 * beam-plate index and sub-id. ToString joins the record names into a bracketed string, and Rec
 * compares all five values.
 */
using System;
using System.Collections.Generic;
using SyneLin.OpenModel.Model;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// FilterSelectOpCmdProp.
/// </summary>
[DataContract]
public class FilterSelectOpCmdProp
{
    #region Public Properties

    [DataMember]
    public List<Rec> List { get; set; }
    #endregion Public Properties
    #region Public Methods

    public override string ToString()
    {
        // Stays null when List is null, so the method then returns null rather than an empty
        // string.
        string str = null;
        if (this.List != null)
        {
            // Concatenating onto null treats it as empty, so names A and B give "( A B)" and an
            // empty list gives "()".
            str += "(";
            foreach (var rec in this.List)
            {
                str += $" {rec}";
            }
            str += ")";
        }
        return str;
    }

    #endregion Public Methods
    #region Static Members

    /// <summary>
    /// Each access builds a new empty list, so callers never share it.
    /// </summary>
    public static FilterSelectOpCmdProp Default => new FilterSelectOpCmdProp()
    {
        List = new List<Rec>(),
    };

    #endregion Static Members
    #region Nested Types

    /// <summary>
    /// Rec.
    /// </summary>
    public class Rec : IEquatable<Rec>
    {
        #region Public Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public EntityType EntityType { get; set; }

        public int BeamPlateIndex { get; set; }

        public int SubId { get; set; }
        #endregion Public Properties
        #region Public Methods
        public bool Equals(Rec? other)
        {
            // Every one of the five properties must match; ToString uses only Name.
            return this.Id == other.Id && this.Name == other.Name && this.EntityType == other.EntityType && this.BeamPlateIndex == other.BeamPlateIndex && this.SubId == other.SubId;
        }
        public override string ToString()
        {
            return this.Name;
        }
        #endregion Public Methods
    }

    #endregion Nested Types
}
