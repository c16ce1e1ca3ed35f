/*
 * Holds a list of T items, but every IUrClient member throws NotSupportedException, so only
 * construction and Add do work.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace SyneLin.Common
{
  public class UrClientList<T> : IUrClient where T : class, ICloneable, IEquatable<T>
  {
    private List<T> myList;
    public UrClientList(IEnumerable<T> src)
    {
      // Copies src into a new list, so later changes to the source sequence are not seen.
      myList = new List<T>(src);
    }
    
    public UrClientList()
    {
      myList = new List<T>();
    }
    
    public void Add(T item)
    {
      myList.Add(item);
    }

    public Guid ClientID
    {
      get { throw new NotSupportedException(); }
    }

    public UrClientType Type
    {
      get { throw new NotSupportedException(); }
    }

    public IUrClientService ClientService
    {
      set { throw new NotSupportedException(); }
    }

    public IUrVector MakeRedoVector(IUrVector src)
    {
      throw new NotSupportedException();
    }

    public void ApplyVector(bool isUndo, IUrVector vector)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Records at most one operation per list index: Add keeps the first entry for an index and
    /// ignores later ones, since the switch does nothing.
    /// </summary>
    [DataContract]
    private class MyVector : IUrVector
    {
      /// <summary>
      /// Inside MyVector the nested enum Type hides System.Type, so each tuple pairs an operation
      /// (Add, Remove, Change, Clear) with an item.
      /// </summary>
      [DataMember()]
      public Dictionary<int,Tuple<Type,T>> Value { get; set; }

      public MyVector()
      {
        Value = new Dictionary<int, Tuple<Type, T>>();
      }
      public void Add(int inx, Type typ, T value)
      {
        if (Value.ContainsKey(inx))
        {
          switch (Value[inx].Item1)
          {
            case Type.Add: break;
            case Type.Remove: break;
            case Type.Change: break;
            case Type.Clear: break;
          }
        }
        else
        {
          Value.Add(inx, new Tuple<Type, T>(typ, value));
        }
      }
      public enum Type
      {
        Add, Remove, Change, Clear
      };

      public Guid ClientID
      {
        get { throw new NotSupportedException(); }
      }
    }
  }
}
