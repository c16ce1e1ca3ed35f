/*
 * Describes a result class as a data-contract object whose seven members are serialized, and
 * CopyFrom overwrites all of them from another item. A separate element keeps a dictionary from
 * result-class type to result class, created once and handed out by reference.
 */
using System.Runtime.Serialization;

namespace GALVENO.StructModel.Loading
{
 [DataContract]
 public class ResultClassItem
 {

  #region Public properties

  [DataMember]
  public TypeClassEvaluation TypeClassEvaluation { get; set; }

  [DataMember]
  public string Description { get; set; }

  [DataMember]
  public string Name { get; set; }

  [DataMember]
  public int Id { get; set; }

  [DataMember]
  public string TypeOfLoad { get; set; }

  [DataMember]
  public TypeOfCombi_EC TypeOfCombi_EC { get; set; }

  [DataMember]
  public TypeOfCombi TypeOfCombi { get; set; }
  #endregion

  /// <summary>
  /// Overwrites every member with the source's values and shares its strings; a null itemI throws
  /// NullReferenceException before any member changes.
  /// </summary>
  public void CopyFrom(ResultClassItem itemI)
  {
   Name = itemI.Name;
   Id = itemI.Id;
   Description = itemI.Description;
   TypeOfCombi = itemI.TypeOfCombi;
   TypeOfLoad = itemI.TypeOfLoad;
   TypeClassEvaluation = itemI.TypeClassEvaluation;
   TypeOfCombi_EC = itemI.TypeOfCombi_EC;
  }
 }

 [SyneLin.BriviDex.BriviDexIgnoreClass]
 public class ResultClassProviderDictionary : GALVENO.DataModel.ElementBase, IResultClassProviderDictionary
 {
  public System.Collections.Generic.Dictionary<TypeResultsClass, IResultClass> DictResultClass
  {
   get { return dictResultClass; }

  }

  System.Collections.Generic.Dictionary<TypeResultsClass, IResultClass> dictResultClass = new System.Collections.Generic.Dictionary<TypeResultsClass, IResultClass>();

  #region ISerialization

  /// <summary>
  /// Does nothing on load and leaves the dictionary as it stands.
  /// </summary>
  public override void OnLoad()
  {
  }
  #endregion



 }
}
