/*
 * A unit display setting serialized through DataContract: the unit key, its sign, its decimal
 * places and its format.
 */
namespace GALVENO.Units
{
  using System.Runtime.Serialization;
  using GALVENO.Units.WPF.Controls;

  /// <summary>
  /// Json decorator
  /// </summary>
  [DataContract]
  public class UnitSettingItem
  {
    [DataMember]
    public UnitsEnum Key { get; set; }

    [DataMember]
    public string Sign { get; set; }

    [DataMember]
    public int Decimals { get; set; }

    [DataMember]
    public UnitFormat Format { get; set; }

    /// <summary>
    /// Compares all four members. A null argument throws NullReferenceException. This overloads
    /// Equals rather than overriding it, and GetHashCode is left as is, so collections and
    /// object.Equals still use reference equality.
    /// </summary>
    public bool Equals(UnitSettingItem other)
    {
      return this.Key == other.Key &&
             this.Sign == other.Sign &&
             this.Decimals == other.Decimals &&
             this.Format == other.Format;
    }
  }
}
