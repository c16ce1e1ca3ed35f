/*
 * Serializable pair of a cross-section id and a filter; ToString prints the id, then " | ", then
 * the filter's text.
 */
using SyneLin.OpenModel.Model;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// CutShapeOperationCommandProperty.
/// </summary>
[DataContract]
public class CssOpCmdProp
{
    [DataMember]
    public int CssId { get; set; }

    [DataMember]
    public CssOpCmdPropFilter Filter { get; set; }

    public override string ToString()
    {
        return $"{this.CssId} | {this.Filter}";
    }
}
