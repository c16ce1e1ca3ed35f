/*
 * Collects, per string key, lists of added, deleted and modified integer ids, plus an undo/redo
 * flag, as a serializable data contract. The Insert methods create a key's record and each list
 * lazily, so a record's lists stay null until an id of that kind arrives.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace SyneLin.Common
{
  [DataContract]
  public class DataChangedEventArg
  {
    [DataMember]
    public Dictionary<string, Rec> Changes { get; set; }

    [DataMember]
    public bool IsUndoRedo { get; set; }

    public DataChangedEventArg()
    {
      Changes = new Dictionary<string, Rec>();
      IsUndoRedo = false;
    }

    [DataContract]
    public struct Rec
    {
      [DataMember]
      public List<int> Add { get; set; }

      [DataMember]
      public List<int> Delete { get; set; }

      [DataMember]
      public List<int> Modif { get; set; }

      public bool IsEmpty {
        get {
          return Add == null && Delete == null && Modif == null;
        }
      }
    }
    
    /// <summary>
    /// Returns a copy of the struct; a missing key is first stored as an empty record.
    /// </summary>
    private Rec GetRec(string key)
    {
        Rec rec;
        if (!Changes.TryGetValue(key, out rec))
        {
            Changes.Add(key, new Rec());
            rec = Changes[key];
        }
        return rec;
    }
    
    public void InsertAdd(string key, int id)
    {
      Rec rec = GetRec(key);
      if (rec.Add == null)
      {
        rec.Add = new List<int>();
        // Rec is a struct, so the new list must be written back into the dictionary, or it would
        // be lost; afterwards the copy shares the list reference, so the Add below reaches the
        // stored list.
        Changes[key] = rec;
      }

      rec.Add.Add(id);
    }
    public void InsertDelete(string key, int id)
    {
      Rec rec = GetRec(key);
      if (rec.Delete == null)
      {
        rec.Delete = new List<int>();
        // Same write-back as in InsertAdd.
        Changes[key] = rec;
      }

      rec.Delete.Add(id);
    }
    public void InsertModif(string key, int id)
    {
      Rec rec = GetRec(key);
      if (rec.Modif == null)
      {
        rec.Modif = new List<int>();
        Changes[key] = rec;
      }

      // Unlike added and deleted ids, modified ids are kept unique: an id already listed returns
      // without adding.
      int tt = 0;
      while (tt < rec.Modif.Count)
      {
        if (rec.Modif[tt] == id)
          return;
        tt++;
      }

      rec.Modif.Add(id);
    }

    public Rec ContainsRec(string key)
    {
      Rec val;
      if (!Changes.TryGetValue(key, out val))
        val = new Rec();
      return val;
    }
  }
}
