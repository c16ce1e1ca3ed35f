/*
 * Forwards each call to a public static method of the same name in a library loaded at run time
 * from the executing assembly's folder. A 64-bit process loads SyneLin.SFLib_x64.dll, any other
 * loads SyneLin.SFLib.dll. The first call loads the assembly and creates an instance of
 * SyneLin.SFLib, and later calls reuse that instance. Each wrapper packs its arguments in
 * declaration order and unboxes the result as int.
 */
using System;
using System.IO;
using System.Reflection;

namespace SyneLin.WsBase
{
    static class SFLibProxy
    {
        /// <summary>
        /// Assigned once under padlock and never reset afterwards.
        /// </summary>
        private static object mySubject;
        private static readonly object padlock = new object();

        private static object InvokeMethod(string method, object[] args)
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both saw null from loading twice.
            if (mySubject == null)
            {
                lock (padlock)
                {
                    if (mySubject == null)
                    {
                        UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                        string directory = Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path + uri.Fragment));
                        string libName = "Lib.dll";
                        string sfPart = ".SF";
                        string libName64 = "Lib_x64.dll";
                        Assembly assembly;
                        if (Environment.Is64BitProcess)
                        {
                            assembly = Assembly.LoadFrom(directory + "\\SyneLin" + sfPart + libName64);
                        }
                        else
                        {
                            assembly = Assembly.LoadFrom(directory + "\\SyneLin" + sfPart + libName);
                        }
                        mySubject = assembly.CreateInstance("SyneLin" + sfPart + "Lib");
                    }
                }
            }
            // The target is static, so Invoke ignores the instance it is given. The name must
            // match exactly, and args must match the target's parameters in count and type, or
            // reflection throws.
            return mySubject.GetType().GetMethod(method, BindingFlags.Static | BindingFlags.Public).Invoke(mySubject, args);
        }

        public static int DoInitialize(string product, string ver, string storage)
        {
            return (int)InvokeMethod("DoInitialize", new object[] { product, ver, storage });
        }

        public static int DoPhdl_SAC(int arg)
        {
            return (int)InvokeMethod("DoPhdl_SAC", new object[] { arg });
        }

        public static int DoPhdl_StaCS()
        {
            // Parameterless targets get null as the argument array, which Invoke accepts for
            // methods without parameters.
            return (int)InvokeMethod("DoPhdl_StaCS", null);
        }

        public static int DoPhdl_StoCS()
        {
            return (int)InvokeMethod("DoPhdl_StoCS", null);
        }

        public static int DoPhdl_SDOTF()
        {
            return (int)InvokeMethod("DoPhdl_SDOTF", null);
        }

        public static int DoPhdl_SDOTFA()
        {
            return (int)InvokeMethod("DoPhdl_SDOTFA", null);
        }

        public static int DoPhdl_RAIW(string msg, bool overwrite)
        {
            return (int)InvokeMethod("DoPhdl_RAIW", new object[] { msg, overwrite });
        }

        public static int DoPhdl_RVLIW(string msg, bool overwrite)
        {
            return (int)InvokeMethod("DoPhdl_RVLIW", new object[] { msg, overwrite });
        }

        public static int DoPhdl_RPLIW(string msg, string name, bool overwrite)
        {
            return (int)InvokeMethod("DoPhdl_RPLIW", new object[] { msg, name, overwrite });
        }
    }
}
