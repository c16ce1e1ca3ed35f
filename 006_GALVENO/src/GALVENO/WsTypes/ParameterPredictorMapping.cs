/*
 * A name and value string pair exchanged through DataContract serialization.
 */
namespace GALVENO.WsTypes
{
  using System.Runtime.Serialization;

  [DataContract]
  public class ParameterPredictorMapping
  {
    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string Value { get; set; }
  }
}
