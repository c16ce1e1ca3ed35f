/*
 * Legacy subclass kept so that old serialized projects still deserialize. Its own properties are
 * separate from the base editions and are ignored by Equals and GetHashCode.
 */
namespace GALVENO.StructModel.CodeEditions
{
  using System;

  [Obsolete("Only for correct deserialization of old projects. Use " + nameof(CodeEditionData) + " instead.")]
  public class CodeEditionDataAmerica : CodeEditionData
  {
    public AmericanSubcode SteelCodeEdition { get; set; }

    public Enum ConcreteCodeEdition { get; set; }
  }
}
