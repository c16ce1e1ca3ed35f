/*
 * Tracks values by key, keeping for each one the value last set and an Original baseline. The
 * indexer fires OnChanged with key, old value and new value whenever a value is added or changed.
 * GetActualVector gathers the baselines of changed keys into a vector and moves each baseline up
 * to the current value. GetBackVector captures current values for a vector's keys, and SetVector
 * writes a vector's values back as both baseline and value. The public IUrClient members other
 * than ClientID throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SyneLin.Common
{
  public class UrClientMulti<K, T> : IUrClient
    where T : IEquatable<T>
  {
    private struct DataRec
    {
      /// <summary>
      /// Property for looking up value when some is changed
      /// </summary>
      public T Original; 
      
      /// <summary>
      /// Value setted by client
      /// </summary>
      public T Value;
    }

    public event Action<K, T, T> OnChanged;

    private Dictionary<K, DataRec> myData;
    private Guid myClientID;

    public bool ContainsKey(K key)
    {
      return myData.ContainsKey(key);
    }
    public T this[K key]
    {
      get
      {
        DataRec val;
        if (myData.TryGetValue(key, out val)) return val.Value;
        else throw new KeyNotFoundException();
      }
      set
      {
        T overWriteValue;
        if (myData.ContainsKey(key))
        {
          DataRec rec = myData[key];
          overWriteValue = rec.Value;
          // An equal value returns without raising OnChanged.
          if (rec.Value.Equals(value)) return;          
          myData[key] = new DataRec { Original = rec.Original, Value = value };
        }
        else
        {
          overWriteValue = value;
          // A new key starts with Original and Value equal, and OnChanged reports that value as
          // both old and new.
          myData.Add(key, new DataRec { Original = value, Value = value });
        }
        if (OnChanged != null)
          OnChanged(key, overWriteValue, value);
      }
    }

    public UrClientMulti()
    {
      myData = new Dictionary<K, DataRec>();      
      myClientID = Guid.Empty;
    }

    public UrClientMulti(Guid clientID) : this()
    {
      myClientID = clientID;
    }

    Guid IUrClient.ClientID
    {
      get { return (myClientID == Guid.Empty) ? typeof(T).GUID : myClientID; }
    }

    public UrClientType Type
    {
      get { throw new NotSupportedException(); }
    }

    public IUrClientService ClientService
    {
      set { throw new NotSupportedException(); }
    }

    private IUrVector GetActualVector()
    {
      List<T> orig = null;
      List<K> keys = null;
      foreach (KeyValuePair<K, DataRec> rec in myData)
      {
        // Example: key A with Original 1 and Value 3 adds 1 and A to the lists; A's Original then
        // becomes 3, so a second call returns null.
        if (!rec.Value.Original.Equals(rec.Value.Value))
        {
          if (orig == null)
          {          
            orig = new List<T>();
            keys = new List<K>();
          }
          orig.Add(rec.Value.Original);
          keys.Add(rec.Key);
        }
      }
      if (orig != null)
      {
        // Updates happen after the enumeration because assigning myData entries while iterating
        // over it would throw.
        for (int tt = 0; tt < keys.Count; tt++)
        {
          DataRec rec = myData[keys[tt]];
          myData[keys[tt]] = new DataRec { Original = rec.Value, Value = rec.Value };          
        }
        return new MyVector { Value = orig, Key = keys };
      }
      return null;
    }
    private IUrVector GetBackVector(IUrVector src)
    {
      MyVector vect = src as MyVector;
      if (vect != null)
      {
        List<K> keys = new List<K>(vect.Key);
        List<T> data = new List<T>(keys.Count);
        // A vector key missing from myData throws KeyNotFoundException here.
        foreach (K key in keys) data.Add(myData[key].Value);
        return new MyVector { Value = data, Key = keys };
      }
      throw new InvalidCastException();
    }

    private void SetVector(IUrVector vector)
    {
      MyVector vs = vector as MyVector;
      if (vs != null)
      {
        for (int tt = 0; tt < vs.Key.Count; tt++)
        {
          DataRec rec = myData[vs.Key[tt]];
          // The applied value also becomes the new baseline, so GetActualVector does not report it
          // as a change.
          myData[vs.Key[tt]] = new DataRec { Original = vs.Value[tt], Value = vs.Value[tt] };
          if (OnChanged != null)
            OnChanged(vs.Key[tt], rec.Value, vs.Value[tt]);
        }
      }
    }

    public IUrVector MakeRedoVector(IUrVector src)
    {
      throw new NotSupportedException();
    }

    public void ApplyVector(bool isUndo, IUrVector vector)
    {
      throw new NotSupportedException();
    }

    [DataContract]
    private class MyVector : IUrVector
    {
      /// <summary>
      /// Key and Value are parallel lists: Value[i] belongs to Key[i].
      /// </summary>
      [DataMember]
      public List<K> Key { get; set; }
      [DataMember]
      public List<T> Value { get; set; }

      public Guid ClientID
      {
        get { throw new NotSupportedException(); }
      }
    }
  }
}
