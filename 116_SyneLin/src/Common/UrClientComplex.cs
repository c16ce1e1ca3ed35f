/*
 * Wraps a [DataContract] class T as a name-keyed store of its public read-write DataMember
 * properties, so each property can be read, set and undone on its own. A set goes through the
 * string indexer. The first value given to a still-empty property is stored silently. A later
 * differing value marks the object modified, pushes a vector holding the old value to the client
 * service, and raises OnChanged and PropertyChanged, inside a transaction when the service
 * supports one. MakeRedoVector and ApplyVector replay vectors, and GetValue, SetValue and the
 * settings methods convert between this store and T instances.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using PrideZa.Mvvm.Vm;
using System.Reflection;

namespace SyneLin.Common
{  
  public class UrClientComplex<T> : BindableBase, IUrClientComplex where T : class, new()
  {
    /// <summary>
    /// IsEmpty marks a property that has held only its initial default; the object initializers
    /// below that omit it clear the flag.
    /// </summary>
    private struct DataRec
    {
      public PropertyInfo PropInfo;
      public object Value;      
      public bool IsEmpty;
      public Type Type { get { return PropInfo.PropertyType; } }
    }

    public event UrClientComplexChangedProperty OnChanged;
    
    private Dictionary<string, DataRec> myData;
    private Guid myClientID;
    private bool myIsModif;
    private bool myStopNotifyChange;
    private UrClientType myType;
    private IUrClientService myService;

    /// <summary>
    /// Set modify flag - initial false when not set init value
    /// </summary>
    public bool IsModif
    {
      get { return myIsModif; }
    }
    public bool ContainsProperty(string name)
    {
      return myData.ContainsKey(name);
    }
    public Type TypeProperty(string name)
    {
      DataRec val;
      if (!myData.TryGetValue(name, out val)) return null;
      return val.Type;
    }
    public bool IsEmptyProperty(string name)
    {
      DataRec val;
      if (!myData.TryGetValue(name, out val)) return true;
      return val.IsEmpty;
    }
    public void SetEmptyProperty(string name)
    {
      DataRec val;
      if (!myData.TryGetValue(name, out val)) return;
      myData[name] = new DataRec { Value = val.Value, PropInfo = val.PropInfo, IsEmpty = true };
    }
    public void SetNoEmptyProperty(string name)
    {
      DataRec val;
      if (!myData.TryGetValue(name, out val)) return;
      myData[name] = new DataRec { Value = val.Value, PropInfo = val.PropInfo, IsEmpty = false };
    }
    public void SetProperty<TP>(string name, TP value)
    {
      // TP must equal the property's declared type exactly: an int property accessed as long, or
      // an unknown name, throws TypeAccessException.
      this[name, typeof(TP)] = value;
    }

    public TP GetProperty<TP>(string name)
    {
      return (TP)this[name, typeof(TP)];
    }

    private object this[string name, Type t]
    {
    get
    {
      if (TypeProperty(name) != t) throw new TypeAccessException();
      return this[name];
    }
    set
    {
      if (TypeProperty(name) != t) throw new TypeAccessException();
      // This != compares references, so for value types a freshly boxed argument never matches the
      // stored box; the ValueEquals check in the string indexer decides whether anything changes.
      if (this[name] != value) this[name] = value;
    } 
    }

    public object this[string name] 
    {  
      get 
      {
        DataRec val;
        if (myData.TryGetValue(name, out val))
          return val.Value;

        throw new KeyNotFoundException();
      }
      set
      {
        if (myData.ContainsKey(name))
        {
          object oldValue;
          DataRec rec = myData[name];
          if (rec.IsEmpty)
          {
            // An empty property takes its first value without an undo vector, events or the modify
            // flag, so the initial assignment is not recorded.
            myData[name] = new DataRec{Value = value, PropInfo = rec.PropInfo};
            return;
          }
          else
          {
            oldValue = rec.Value;
            if (DataContractUtil.ValueEquals(rec.Type, oldValue, value)) return;
          }
          
          myData[name] = new DataRec { Value = value, PropInfo = rec.PropInfo };
          // With notifications stopped, as during Reset, the new value is kept but nothing is
          // recorded or raised.
          if (!myStopNotifyChange)
          {
            ITransactionalUrClientService transSrv = myService as ITransactionalUrClientService;
            // transID is non-null whenever transSrv is, so reading transID.Value at commit finds a
            // value.
            Guid? transID = transSrv?.BeginTransaction(string.Format("Set property: {0}.{1}", GetType(), name));
            myIsModif = true;
            if (myService != null && !myService.IsProcessed)
            {
              // Properties named in myStopUndoProperties still change and notify, but they leave
              // no undo vector.
              if (myStopUndoProperties == null ||  !myStopUndoProperties.Contains(name))
                myService.PushVector(new MyVector(((IUrClient)this).ClientID, name, oldValue));
            }
            RaiseOnChanged(this, name, rec.Type, oldValue, value);            
            RaisePropertyChanged(name);
            transSrv?.CommitTransaction(transID.Value);
          }
        }
        else
          throw new KeyNotFoundException();
      }
    }

    /// <summary>
    /// Static in a generic class, so there is one list per T, shared by all instances of that T;
    /// being protected, only derived classes can fill it.
    /// </summary>
    protected static List<string> myStopUndoProperties;

    protected void RaiseOnChanged(object sender, string propName, Type propType, object oldValue, object newValue)
    {
      if (OnChanged != null)
        OnChanged(sender, propName, propType, oldValue, newValue);
    }

    #region GET -->    
    /// <summary>
    /// Properties that were never set still hold the defaults read from a fresh T at construction.
    /// </summary>
    public T GetValue()
    {
      T ret = new T();
      foreach (KeyValuePair<string, DataRec> pair in myData)
      {
        pair.Value.PropInfo.SetValue(ret, pair.Value.Value, null);
      }
      return ret;
    }
    #endregion

    #region Reset and SET -->
    public void Reset()
    {
      myStopNotifyChange = true;
      SetValue(new T());
      myStopNotifyChange = false;
    }
    public void SetValue(T value) 
    {
      // Keys are copied first because the indexer replaces dictionary entries, which would break
      // an enumeration of myData in progress.
      List<PropertyInfo> keys = new List<PropertyInfo>();
      foreach (KeyValuePair<string, DataRec> pair in myData)
      {
        keys.Add(pair.Value.PropInfo);
      }
      foreach (PropertyInfo pi in keys)
      {
        this[pi.Name] = pi.GetValue(value, null);
      }
    }  
    #endregion

    #region Constructors ->
    public UrClientComplex(UrClientType type = UrClientType.Common)
    {
      Type at = typeof(T);
      if (!at.IsDefined(typeof(DataContractAttribute), false))
        throw new TypeAccessException(string.Format("Class typeof({0}) have not attribute \"[DataContract]\"", at.Name));
      myClientID = Guid.Empty;

      myData = new Dictionary<string, DataRec>();
      // Only properties with both a getter and a setter and marked DataMember are tracked. Their
      // starting values come from a fresh T, and all start empty.
      PropertyInfo[] info = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
      T newInstance = new T();
      foreach (PropertyInfo pi in info)
      {
        if (pi.GetGetMethod() != null && pi.GetSetMethod() != null)
          if (pi.IsDefined(typeof(DataMemberAttribute), false))
            myData.Add(pi.Name, new DataRec { PropInfo = pi, IsEmpty = true, Value = pi.GetValue(newInstance, null) });
      }
      myIsModif = false;
      myType = type;
    }

    public UrClientComplex(Guid clientID, UrClientType type = UrClientType.Common) : this(type)
    {
      myClientID = clientID;
    }
    #endregion

    #region Undo Support
    Guid IUrClient.ClientID
    {
      // Without an explicit ID, every instance for the same T reports typeof(T).GUID.
      get { return (myClientID == Guid.Empty) ? typeof(T).GUID : myClientID; }
    }
    private class MyVector : IUrVector
    {
      public Guid ClientID { get; private set; }
      
      public string Key { get; private set; }
      public object Value { get; private set; }
      
      public MyVector(Guid id, string key, object value)
      {
        ClientID = id;
        Key = key;
        Value = value;
      }
      public override string ToString()
      {
        return "{" + string.Format("[{0},{1}]", Key, (Value == null) ? "null" : Value.ToString()) + "}";
      }
    }
    IUrVector IUrClient.MakeRedoVector(IUrVector vector)
    {
      MyVector v = vector as MyVector;
      if (v != null)
      {
        DataRec oldValue = myData[v.Key];
        // The redo vector captures the current value of the vector's property for the same client.
        return new MyVector(((IUrClient)this).ClientID, v.Key, myData[v.Key].Value);
      }
      return null;
    }
    #endregion

    UrClientType IUrClient.Type
    {
      get { return myType; }
    }

    void IUrClient.ApplyVector(bool isUndo, IUrVector vector)
    {
      MyVector v = vector as MyVector;
      if (v != null)
      {
        DataRec oldRec = myData[v.Key];        
        // Writes directly, bypassing ValueEquals, the modify flag and PushVector, so replaying a
        // vector records nothing new; undo and redo take the same path. OnChanged honours
        // myStopNotifyChange, but PropertyChanged is always raised.
        myData[v.Key] = new DataRec { Value = v.Value, PropInfo = oldRec.PropInfo };
        if (OnChanged != null && !myStopNotifyChange)
          OnChanged(this, v.Key, oldRec.Type, oldRec.Value, v.Value);
        RaisePropertyChanged(v.Key);
      }
    }

    IUrClientService IUrClient.ClientService
    {
      set { myService = value; }
    }

    public bool LoadSettings(string identName = null)
    {
      // Missing or unreadable settings return false and leave values unchanged. Loaded values pass
      // through the indexer: a first load into empty properties is silent, while later loads raise
      // events and push undo vectors.
      T res = SettingsStorage.ReadData<T>(identName);
      if (res == null) return false;
      SetValue(res);
      return true;
    }
    public void SaveSettings(string identName = null)
    {
      SettingsStorage.WriteData(GetValue(), identName);
    }
  }
}
