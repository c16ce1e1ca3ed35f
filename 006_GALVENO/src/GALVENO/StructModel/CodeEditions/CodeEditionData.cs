/*
 * Holds the chosen steel and concrete code editions and supplies defaults per code type. The
 * KnownType and XmlInclude attributes let DataContract and XML serializers read the legacy America
 * and Canada subclasses. Equality and cloning use only the two edition values.
 */
namespace GALVENO.StructModel.CodeEditions
{
  using System;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;
  using SyneLin.WsLibCssService;

  [KnownType(typeof(CodeEditionDataAmerica))]
  [KnownType(typeof(CodeEditionDataCanada))]
  [XmlInclude(typeof(CodeEditionDataCanada))]
  [XmlInclude(typeof(CodeEditionDataAmerica))]
  public class CodeEditionData : IDeepCloneable<CodeEditionData>, ICodeEditionData
  {
    public SteelCodeEdition SteelEdition { get; set; }

    public ConcreteCodeEdition ConcreteEdition { get; set; }

    /// <summary>
    /// American defaults are AISC 360-16 LRFD and ACI 318-14. Canada sets only the steel edition,
    /// so ConcreteEdition keeps its enum zero value. Any other code type gets zero values for both.
    /// </summary>
    public static CodeEditionData GetDefault(CodeType codeType)
    {
      CodeEditionData data = new CodeEditionData();

      switch (codeType)
      {
        case CodeType.American:
          data.SteelEdition = SteelCodeEdition.AISC_360_16_LRFD;
          data.ConcreteEdition = ConcreteCodeEdition.ACI_318_14;
          break;
        case CodeType.Canada:
          data.SteelEdition = SteelCodeEdition.CSA_S16_14;
          break;
      }

      return data;
    }

    /// <summary>
    /// A non-null argument is returned as the same instance, not a copy.
    /// </summary>
    public static CodeEditionData GetDefaultIfNull(CodeEditionData codeEditionData, CodeType codeType)
    {
      if (codeEditionData != null)
      {
        return codeEditionData;
      }

      return CodeEditionData.GetDefault(codeType);
    }
    
    /// <summary>
    /// A shallow copy is enough because both fields are enums. MemberwiseClone also keeps the
    /// runtime type, so cloning a legacy subclass yields that subclass.
    /// </summary>
    public CodeEditionData DeepClone()
    {
      return this.MemberwiseClone() as CodeEditionData;
    }

    /// <summary>
    /// Any CodeEditionData, including a legacy subclass, equals another when both editions match.
    /// Other objects, including null, fall back to reference equality and return false.
    /// </summary>
    public override bool Equals(object obj)
    {
      CodeEditionData other = obj as CodeEditionData;

      if (other != null)
      {
        return
          other.SteelEdition == this.SteelEdition &&
          other.ConcreteEdition == this.ConcreteEdition;
      }

      return base.Equals(obj);
    }

    /// <summary>
    /// Hashes the same two fields that Equals compares, so equal instances hash alike.
    /// </summary>
    public override int GetHashCode()
    {
      return HashCode.Combine(
        this.SteelEdition,
        this.ConcreteEdition
        );
    }
  }
}
