/*
 * Compares data-contract objects by reflection. ValueEquals answers yes or no, while
 * CompareDataContract returns null when the values match or a message naming the first differing
 * path. CompareDataContract dispatches by type to enum, IComparableDataContract, IEquatable,
 * IList, IDictionary or property-by-property comparison, and recurses through CompareList,
 * CompareDictionary and CompareClass. Paths grow as the recursion descends, e.g.
 * "Settings.Items[2].Name". The filter maps a type's full name to property names that CompareClass
 * skips; FilterForType builds such a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace SyneLin.Common
{
  public static class DataContractUtil
  {
    /// <summary>
    /// Enums compare by their int value, IEquatable types by their own Equals, and any other type
    /// recursively over every public readable property marked DataMember.
    /// </summary>
    public static bool ValueEquals(Type t, object o1, object o2)
    {
      // BASIC
      if (o1 == null && o2 == null) return true;
      if (o1 == null || o2 == null) return false;

      if (t.BaseType == typeof(Enum))
      {
        return (int)o1 == (int)o2;
      }

      Type iEquatable = t.GetInterface("IEquatable`1", false);
      if (iEquatable != null)
      {
        return (bool)iEquatable.GetMethod("Equals").Invoke(o1, new object[] { o2 });
      }

      PropertyInfo[] prs = t.GetProperties(BindingFlags.Public | BindingFlags.Instance);
      foreach (PropertyInfo pi in prs)
      {
        // Only a getter is required here, whereas CompareClass also demands a setter, so the two
        // can visit different property sets.
        if (pi.GetGetMethod() != null && pi.IsDefined(typeof(DataMemberAttribute), false))
        {
          object v1 = pi.GetValue(o1, null);
          object v2 = pi.GetValue(o2, null);
          if (!ValueEquals(pi.PropertyType, v1, v2)) return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Copies the type's entry before appending, so the caller's filter dictionary is not altered
    /// here. Because addingProp is a params array, a call without extra names passes an empty array
    /// and yields an empty list rather than null when the type has no entry.
    /// </summary>
    public static IList<string> FilterForType(Type type, IDictionary<string, IList<string>> ignoreProp, params string[] addingProp)
    {
      IList<string> ownIgnoreProp = null;
      if (ignoreProp != null && ignoreProp.TryGetValue(type.FullName, out ownIgnoreProp))
        ownIgnoreProp = new List<string>(ownIgnoreProp);

      if (addingProp != null)
      {
        if (ownIgnoreProp == null)
        {
          ownIgnoreProp = new List<string>(addingProp);
        }
        else
        {
          for (int tt = 0; tt < addingProp.Length; tt++)
            ownIgnoreProp.Add(addingProp[tt]);
        }
      }

      return ownIgnoreProp;
    }
    public static string CompareDataContract(object master, object slave, string name = null, IDictionary<string, IList<string>> filter = null)
    {
      string ret;
      // BasicCompare returns false when the result is already decided: ret is null when both
      // values are null (equal), and a message when only one is null or the runtime types differ.
      // It also fills a null name with the type name.
      if (!BasicCompare(master, slave, ref name, out ret)) return ret;
      
      Type t = master.GetType();

      if (t.BaseType == typeof(Enum))
      {
        if ((int) master == (int) slave) return null;
        else return string.Format("({0}) --> '{1}' != '{2}'", name, master.ToString(), slave.ToString());
      }

      // The order of these checks matters: a type with its own comparison or IEquatable is not
      // descended into, even if it is also a list or a data contract.
      Type iCompDC = t.GetInterface("IComparableDataContract", false);
      if (iCompDC != null)
      {
        return iCompDC.GetMethod("Compare").Invoke(master, new object[] { slave, name, filter}) as string;
      }
      Type iEquatable = t.GetInterface("IEquatable`1", false);
      if (iEquatable != null)
      {
        if ((bool)iEquatable.GetMethod("Equals").Invoke(master, new object[] { slave })) return null;
            else return string.Format("({0}) --> '{1}' != '{2}'", name, master.ToString(), slave.ToString());;
      }

      if (t.GetInterface("IList", false) != null)
      {
        IList masterVal = master as IList;
        IList slaveVal = slave as IList;
        return CompareList(masterVal, slaveVal, name, filter);
      }

      if ( t.GetInterface("IDictionary", false) != null)
      {
        IDictionary masterVal = master as IDictionary;
        IDictionary slaveVal = slave as IDictionary;
        return CompareDictionary(masterVal, slaveVal, name, filter);
      }

      // Objects without [DataContract] are not compared property by property and produce a message
      // instead.
      if(!t.IsDefined(typeof(DataContractAttribute), false))
        return string.Format("({0}) --> Object '{1}' nema definovany DataContract", name, t.Name);

      // other object
      IList<string> ownIgnoreProp = null;
      if (filter != null)
        filter.TryGetValue(t.FullName, out ownIgnoreProp);
      return CompareClass(master, slave, name, ownIgnoreProp, filter);
    }
    #region ESPECIAL
    public static string CompareDictionary(IDictionary master, IDictionary slave, string name, IDictionary<string, IList<string>> filter = null)
    {
      string ret;
      if (!BasicCompare(master, slave, ref name, out ret)) return ret;
      
      // Equal counts plus every master key being present in slave means both hold the same key
      // set. Values are then compared in master's key order, stopping at the first difference,
      // with paths like "name[key]".
      if (master.Count != slave.Count) return string.Format("({0}) --> IDictionary.Count -> '{1}' != '{2}'", name, master.Count, slave.Count);

      foreach (object key in master.Keys)
      {
        if (!slave.Contains(key)) return string.Format("({0}) --> IDictionary.Contain({1}) == false", name, key.ToString());
        string ret2 = CompareDataContract(master[key], slave[key], string.Format("{0}[{1}]", name, key.ToString()), filter);
        if (ret2 != null) return ret2;
      }
      return null;
    }
    public static string CompareList(IList master, IList slave, string name, IDictionary<string, IList<string>> filter = null)
    {
      string ret;
      if (!BasicCompare(master, slave, ref name, out ret)) return ret;

      if (master.Count != slave.Count) return string.Format("({0}) --> IList.Count -> '{1}' != '{2}'", name, master.Count, slave.Count);
      
      // Items are compared by position, so the same elements in a different order count as a
      // difference.
      for (int tt = 0; tt < slave.Count; tt++)
      {
        string ret2 = CompareDataContract(master[tt], slave[tt], string.Format("{0}[{1}]", name, tt), filter);
        if (ret2 != null) return ret2;
      }

      return null;
    }
    public static string CompareClass(object master, object slave, string name, IList<string> objectFilter, IDictionary<string, IList<string>> globalFilter = null)
    {
      string ret;
      if (!BasicCompare(master, slave, ref name, out ret)) return ret;

      PropertyInfo[] prs = master.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
      foreach (PropertyInfo pi in prs)
      {
        if (pi.GetGetMethod() != null && pi.GetSetMethod() != null)
          if (pi.IsDefined(typeof(DataMemberAttribute), false))
          {
            // Properties named in objectFilter are skipped. Nested values are compared with the
            // global filter, so each nested type picks up its own entry.
            if (objectFilter == null || objectFilter.FirstOrDefault((string o) => { return o == pi.Name; }) == null)
            {
              object v1 = pi.GetValue(master, null);
              object v2 = pi.GetValue(slave, null);
              string ret2 = CompareDataContract(v1, v2, name + "." + pi.Name, globalFilter);
              if (ret2 != null) return ret2;
            }
          }
      }
      return null;
    }
    #endregion

    private static bool BasicCompare(object master, object slave, ref string name, out string msg)
    {
        msg = null;
      if (master == null && slave == null) return false;
      if (master == null || slave == null) { msg = string.Format("({0}) --> Jeden z objektu je null", name); return false; }

      if (name == null) name = master.GetType().Name;
      if (master.GetType() != slave.GetType())
        {  msg = string.Format("({0}) --> Objekty nemaji shodny typ", name); return false;}
      
      return true;
    }
  }
}
