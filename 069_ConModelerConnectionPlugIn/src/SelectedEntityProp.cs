/*
 * Serializable reference to a selected entity by part type, operation id, operation sub-id and
 * beam-plate index.
 */
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

[DataContract]
public class SelectedEntityProp
{
    [DataMember]
    public RequiredPartType PartType { get; set; }

    [DataMember]
    public int OperationId { get; set; }

    [DataMember]
    public int OperationSubId { get; set; }

    [DataMember]
    public int BeamPlateIndex { get; set; }
}
