/*
 * Holds small records kept in a Perst store. One pairs an id with a flag saying whether data is
 * present. An abstract cache binds a force item to a replace flag, and its subclasses report
 * values and positions. A double comparer treats values within 1e-05 as equal.
 */
using Perst;
using SyneLin.OpenModel.Result;
using System;
using GALVENO.DataModel;
using System.Collections.Generic;
using System.Reflection;
using Perst.Impl;
using SyneLin.OpenModel;

namespace GALVENO.StructModel.Loading
{
 [Obfuscation(Feature = "renaming")]
 [SyneLin.BriviDex.BriviDexIgnoreClass]
 class ItemStateData : Perst.Persistent
 {

  int id;
  bool anyData;

  internal ItemStateData(int id, bool anyData)
  {
   this.id = id;
   this.anyData = anyData;
  }

  public int Id
  {
   get { return id; }
  }

  public bool AnyData
  {
   get { return anyData; }
   set
   {
    // Skipping unchanged values keeps the object from being flagged as modified, so storage writes
    // happen only on a real change.
    if (value != anyData)
    {
     anyData = value;
     Modify();
    }
   }
  }
 }


 [Obfuscation(Feature = "renaming")]
 [SyneLin.BriviDex.BriviDexIgnoreClass]
 internal abstract class UserDefinedInternalForcesInputForceValuesCache : Perst.Persistent
 {
  bool replace;

  ItemName forceItem;

  public abstract IList<KeyValuePair<double,bool>> GetValuesForPositions(IList<double> positions);
  public abstract IList<KeyValuePair<double,int>> GetPositions();

  internal UserDefinedInternalForcesInputForceValuesCache(ItemName forceItem, bool replace)
  {
   this.forceItem = forceItem;
   this.replace = replace;
  }

  public ItemName ForceItem
  {
   get { return forceItem; }
  }

  public bool Replace
  {
   get { return replace; }
  }
 }

 class KeyValueComparer : IEqualityComparer<Double>
 {
  public bool Equals(double x, double y)
  {
   return GALVENO.Extension.IsEqual(x, y, 1e-05);
  }

  public int GetHashCode(double obj)
  {
   // Rounds to the nearest thousandth, so 2.0004 gives 2000; values beyond the Int32 range make
   // Convert throw OverflowException.
   return Convert.ToInt32(obj*1000d);
  }
 }
}
