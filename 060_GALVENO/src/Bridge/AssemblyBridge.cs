using System;

namespace Bridge
{
    internal static class AssemblyBridge
    {
        private static object instance;
        private static readonly object instanceLock = new object();
        /// <summary>
        /// Loads the component once under double-checked locking, then looks up the named public
        /// static method on each call. A failed load leaves instance null, so the next call retries
        /// the load.
        /// </summary>
        private static object InvokeMethod(string methodName, object[] arguments)
        {
            if (instance == null)
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        // UriBuilder plus UnescapeDataString turns the assembly location into a
                        // plain directory path; the fragment is appended so a '#' in the path is
                        // kept.
                        UriBuilder uriBuilder = new UriBuilder(
                            System.Reflection.Assembly.GetExecutingAssembly()
                            .Location
                        );
                        String theasmdir = System.IO.Path.GetDirectoryName(
                            Uri.UnescapeDataString(
                                uriBuilder.Path + uriBuilder.Fragment
                            )
                        );
                        string baseName = GetString(() => StringTable.Get(567));
                        string separator = GetString(() => StringTable.Get(582));
                        string extension = GetString(() => StringTable.Get(589));
                        System.Reflection.Assembly assembly;
                        // The process bitness picks which of the two component files is loaded, so
                        // the file must match the bitness of the running process.
                        if (Environment.Is64BitProcess)
                        {
                            assembly = System.Reflection.Assembly.LoadFrom(
                                theasmdir + GetString(() => StringTable.Get(612)) + separator + extension
                            );
                        }
                        else
                        {
                            assembly = System.Reflection.Assembly.LoadFrom(
                                theasmdir + GetString(() => StringTable.Get(612)) + separator + baseName
                            );
                        }
                        // CreateInstance returns null if the type is not found, and the Invoke
                        // call below then throws NullReferenceException.
                        instance = assembly.CreateInstance(GetString(() => StringTable.Get(627)) + separator + GetString(() => StringTable.Get(640)));
                    }
                }
            }
            // GetMethod returns null when no public static method has this name. Arguments must
            // match the target's parameter count and types or Invoke throws.
            return instance.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).Invoke(instance, arguments);
        }

        /// <summary>
        /// The cast to int requires the component to return a boxed int.
        /// </summary>
        public static int ValidateLicense(string first, string second, string third) => (int)InvokeMethod(
            GetString(() => StringTable.Get(647)),
            new object[] { first, second, third });

        public static int ApplyMode(int mode) => (int)InvokeMethod(GetString(() => StringTable.Get(672)), new object[] { mode });
        public static int GetState() => (int)InvokeMethod(GetString(() => StringTable.Get(693)), null);
        public static int Release() => (int)InvokeMethod(GetString(() => StringTable.Get(718)), null);
        public static int Initialize() => (int)InvokeMethod(GetString(() => StringTable.Get(743)), null);
        public static int Close() => (int)InvokeMethod(GetString(() => StringTable.Get(768)), null);
        public static int SetOption(string name, bool value) => (int)InvokeMethod(GetString(() => StringTable.Get(795)), new object[] { name, value });
        public static int Configure(string name, bool value) => (int)InvokeMethod(GetString(() => StringTable.Get(818)), new object[] { name, value });
        public static int ConfigureWith(string name, string argument, bool value) => (int)InvokeMethod(GetString(() => StringTable.Get(843)), new object[] { name, argument, value });
        private static string GetString(Func<string> provider) => provider();
    }
}
