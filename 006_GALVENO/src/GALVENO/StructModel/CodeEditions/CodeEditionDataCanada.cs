/*
 * Legacy Canadian subclass kept for deserializing old projects. Its properties are separate from
 * the base editions and take no part in equality.
 */
namespace GALVENO.StructModel.CodeEditions
{
  using System;

  [Obsolete("Only for correct deserialization of old projects. Use " + nameof(CodeEditionData) + " instead.")]
  public class CodeEditionDataCanada : CodeEditionData
  {
    public CanadianCodeEdition SteelCodeEdition { get; set; }

    public Enum ConcreteCodeEdition { get; set; }
  }
}
