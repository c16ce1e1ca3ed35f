/*
 * Answers module-availability questions from a shared dictionary that lives in a separately loaded
 * assembly. GetDEInstance reaches that dictionary by reflection, using assembly, type and property
 * names stored as byte arrays and decoded through StringEncoder. Check, CheckLastRelease and Set
 * then read or write entries keyed by 1000 plus the module number, and a module counts as enabled
 * when its entry exists and holds a non-zero uint.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using GALVENO.Common;
using System.Security;
using PrideZa.Diagnostics;
using SyneLin.LTools;

namespace SyneLin.WsBase
{
    static class CheckModules
    {
        /// <summary>
        /// True only when all ten modules 8, 16, 19, 33, 37, 41, 46, 48, 51 and 53 pass. They are
        /// checked in that order, the first failure ends the check, and a null instance gives
        /// false.
        /// </summary>
        static internal bool CheckLastRelease()
        {
            object DE = GetDEInstance();
            if (DE != null)
            {               
                var deInstance = DE as System.Collections.Generic.IDictionary<int, object>;

                if (ModuleCheck(deInstance, 8))
                {
                    if (ModuleCheck(deInstance, 16))
                    {
                        if (ModuleCheck(deInstance, 19))
                        {
                            if (ModuleCheck(deInstance, 33))
                            {
                                if (ModuleCheck(deInstance, 37))
                                {                                    
                                    if (ModuleCheck(deInstance, 41))
                                    {
                                        if (ModuleCheck(deInstance, 46))
                                        { 
                                            if (ModuleCheck(deInstance, 48))
                                            {
                                                if (ModuleCheck(deInstance, 51))
                                                {
                                                    return ModuleCheck(deInstance, 53);
                                                }
                                            }  
                                        }  
                                    }
                                }
                            }
                        }
                    }               
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks a single module the same way; key 5 reads entry 1005.
        /// </summary>
        static internal bool Check(int key)
        {
            object DE = GetDEInstance();
            if (DE != null)
            {
                var deInstance = DE as System.Collections.Generic.IDictionary<int, object>;
                return ModuleCheck(deInstance, key);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A missing entry or a zero value gives false. The value is unboxed as uint, so an entry
        /// of any other boxed type, even int, throws InvalidCastException.
        /// </summary>
        static private bool ModuleCheck(System.Collections.Generic.IDictionary<int, object> de, int key)
        {
            object ok = null;
            de.TryGetValue(1000 + key, out ok);
            if (ok == null || (uint)ok == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Remove before Add replaces an existing value, because Add alone throws on a duplicate
        /// key; Remove on an absent key does nothing.
        /// </summary>
        static internal void Set(int key, object val)
        {        
            var de = GetDEInstance() as System.Collections.Generic.IDictionary<int, object>;
            de.Remove(1000 + key);
            de.Add(1000 + key, val); 
        }

        static private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("mods");

        /// <summary>
        /// Loads the assembly from the folder of the executing assembly's CodeBase. The path is
        /// unescaped from URI form, with the fragment appended so folder names containing '#' stay
        /// whole. The method then reads a static property of one of the assembly's types and
        /// returns a named property of that value. No result is cached, so each call repeats the
        /// reflection lookups.
        /// </summary>
        static internal object GetDEInstance()
        {
            var enc = new StringEncoder();
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            var assembly = Assembly.LoadFrom(System.IO.Path.GetDirectoryName(System.Uri.UnescapeDataString(uri.Path + uri.Fragment)) + GetStr(() => (enc.Decrypt(() => (byte[])
                                                    new byte[28]{84, 9, 73, 11, 69, 13, 32, 15, 83, 17, 125, 19, 121, 21, 123, 23, 119, 25, 116, 27,
                                                                50, 29, 122, 31, 76, 33, 78, 35},
                                                     (byte)8))));
            // GetType is called with throwOnError and ignoreCase set, so a missing type throws
            // instead of returning null, and letter case in the name does not matter.
            var objects = assembly.GetType(enc.Decrypt(() => (byte[])
                                                    new byte[24]{79, 13, 71, 15, 62, 17, 81, 19, 123, 21, 123, 23, 117, 25, 117,
                                                                27, 114, 29, 48, 31, 100, 33, 103, 35},
                                                     (byte)12), true, true).GetProperty(enc.Decrypt(() => (byte[])
                                                    new byte[16]{86, 32, 79, 34, 80, 36, 81, 38, 70, 40, 71, 42, 72, 44, 72, 46},
                                                     (byte)31)).GetValue(null, null);
            var I = objects.GetType().GetProperty(enc.Decrypt(() => (byte[])
                                                    new byte[8]{91, 32, 64, 34, 87, 36, 68, 38}, (byte)31)).GetValue(objects);

            return I;
        }

        #region Static service method
        /// <summary>
        /// Invokes the delegate and returns its result unchanged.
        /// </summary>
        static private string GetStr(Func<string> source)
        {
            return source();
        }
        static private int GetInt(Func<int> source)
        {
            return source();
        }
        #endregion
    }
}
