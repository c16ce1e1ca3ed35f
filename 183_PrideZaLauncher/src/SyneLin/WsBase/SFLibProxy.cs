/*
 * Forwards calls by method name to an object from an assembly loaded at run time from the
 * executable's folder. The first InvokeMethod call loads the assembly under double-checked locking
 * and caches the created instance in mySubject, and later calls reuse it. Each public wrapper
 * packs its arguments into an object array, invokes the public static method of that name on the
 * instance's type and casts the result to int.
 */
using System;

namespace SyneLin.WsBase;

internal static class SFLibProxy
{
  private static readonly object padlock = new object();
  /// <summary>
  /// Null until the first InvokeMethod call; after that it stays fixed for the whole process.
  /// </summary>
  private static object? mySubject;
  private static object InvokeMethod(string method, object[] args)
  {
    // The outer check skips the lock once the instance exists; the inner check stops two racing
    // threads from both loading the assembly.
    if (SFLibProxy.mySubject == null)
    {
      lock (SFLibProxy.padlock)
      {
        if (SFLibProxy.mySubject == null)
        {
          UriBuilder assemblyUri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().Location);
          // Adding Fragment restores a '#' in the folder path, which UriBuilder splits off.
          // Unescaping turns sequences such as %20 back into spaces.
          string executableDirectory = System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(assemblyUri.Path + assemblyUri.Fragment));
          GetStr(() => "Lib.dll");
          string value1 = GetStr(() => ".SF");
          string strX64 = GetStr(() => "Lib_x64.dll");
          // Joins the folder with the pieces into a path ending in "\SyneLin.SFLib_x64.dll".
          string filepath = executableDirectory + GetStr(() => "\\SyneLin") + value1 + strX64;

          // Creates "SyneLin.SFLib" through its public parameterless constructor. If the type is
          // not found, CreateInstance returns null and the call on the next return line throws
          // NullReferenceException.
          SFLibProxy.mySubject = (object)System.Reflection.Assembly.LoadFrom(filepath).CreateInstance(GetStr(() => "SyneLin") + value1 + GetStr(() => "Lib"));
        }
      }
    }
    // Only public static methods are matched. A missing name makes GetMethod return null and the
    // Invoke call throw. Exceptions raised inside the target arrive wrapped in
    // TargetInvocationException.
    return SFLibProxy.mySubject.GetType().GetMethod(method, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).Invoke(SFLibProxy.mySubject, args);
  }

  public static int DoInitialize(string product, string ver, string storage) => (int)InvokeMethod(GetStr(() => "DoInitialize"), new object[3]
  {
    (object) product,
    (object) ver,
    (object) storage
  });

  public static int DoPhdl_SAC(int arg) => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_SAC"), new object[1]
  {
    (object) arg
  });

  /// <summary>
  /// A null argument array is how reflection invokes a parameterless method.
  /// </summary>
  public static int DoPhdl_StaCS() => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_StaCS"), (object[]) null);

  public static int DoPhdl_StoCS() => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_StoCS"), (object[]) null);

  public static int DoPhdl_SDOTF() => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_SDOTF"), (object[]) null);

  public static int DoPhdl_SDOTFA() => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_SDOTFA"), (object[]) null);

  public static int DoPhdl_RVLIW(string msg) => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_RVLIW"), new object[1]
  {
    (object) msg
  });

  public static int DoPhdl_RPLIW(string msg, string name, bool overwrite) => (int)SFLibProxy.InvokeMethod(GetStr(() => "DoPhdl_RPLIW"), new object[3]
  {
    (object) msg,
    (object) name,
    (object) overwrite
  });

  /// <summary>
  /// Returns the lambda's result unchanged.
  /// </summary>
  private static string GetStr(Func<string> source) => source();
}
