using System;
using Perst;
using GALVENO.BasicTypes;

namespace GALVENO.DataModel
{
  /// <summary>
  /// Class loader redirecting all calls to specified assembly
  /// </summary>
  public class ClassLoaderBase : ClassLoader
  {
    /// <summary>
    /// Load class
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public Type LoadClass(string name)
    {
      // Delegates to the overridable GetClassType; the base returns null, so a subclass must
      // override it to resolve any name.
      return GetClassType(name);
    }

    /// <summary>
    /// Get type of a class to load
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public virtual Type GetClassType(string name)
    {
      return null;
    }
  }
}
