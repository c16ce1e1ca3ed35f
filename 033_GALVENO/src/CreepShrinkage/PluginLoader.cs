/*
 * Loads a companion assembly from a subfolder beside the running assembly, choosing between two
 * file names by process bitness. It creates one instance of a type from that assembly and forwards
 * a fixed set of integer-returning calls to that type's public static methods by name. Every
 * public wrapper passes a resolved method name and boxed arguments to InvokeLoaderMethod.
 * InvokeLoaderMethod builds the shared instance on first use under a lock and reuses it
 * afterwards. All paths, the type name and the method names come through ResolveName at call time.
 */
namespace CreepShrinkage
{
    using System;
    using System.IO;
    using System.Reflection;
    
    internal static class PluginLoader
    {
        /// <summary>
        /// Created once by InvokeLoaderMethod and shared by every wrapper; it stays null until the
        /// first call succeeds.
        /// </summary>
        private static object loaderInstance;
        
        private static readonly object syncRoot = new object();
        
        /// <summary>
        /// Uses a double-checked lock: the outer null test skips locking once the instance exists,
        /// and the inner test stops a thread that waited on syncRoot from loading the assembly a
        /// second time.
        /// </summary>
        private static object InvokeLoaderMethod(string methodName, object[] arguments)
        {
            if ((PluginLoader.loaderInstance == null))
            {
                lock (PluginLoader.syncRoot)
                {
                    if ((PluginLoader.loaderInstance == null))
                    {
                        // Rejoining Path with Fragment keeps any '#' in the folder name, which
                        // UriBuilder would otherwise split off, and UnescapeDataString turns
                        // escapes such as %20 back into characters.
                        System.UriBuilder assemblyUri = new System.UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().Location);
                        string folder = System.IO.Path.GetDirectoryName(System.Uri.UnescapeDataString((assemblyUri.Path + assemblyUri.Fragment)));
                        string x86Suffix = PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(245));
                        string bridgeFolder = PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(260));
                        string nameTail = PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(267));
                        System.Reflection.Assembly assembly;
                        // Both candidate paths share the folder, the same prefix and bridgeFolder;
                        // only the final part differs between 64-bit and 32-bit processes.
                        if (System.Environment.Is64BitProcess)
                        {
                            assembly = System.Reflection.Assembly.LoadFrom((folder + (PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(290)) + (bridgeFolder + nameTail))));
                        }
                        else
                        {
                            assembly = System.Reflection.Assembly.LoadFrom((folder + (PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(290)) + (bridgeFolder + x86Suffix))));
                        }
                        // The field is assigned only after LoadFrom and CreateInstance return, so
                        // if loading throws, the field stays null and the next call tries again.
                        PluginLoader.loaderInstance = assembly.CreateInstance((PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(305)) + (bridgeFolder + PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(318)))));
                    }
                }
            }
            // The lookup asks for public static members, so the targets must be declared that way,
            // and Invoke then ignores the instance argument. A null arguments array matches a
            // method with no parameters.
            return PluginLoader.loaderInstance.GetType().GetMethod(methodName, (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)).Invoke(PluginLoader.loaderInstance, arguments);
        }
        
        /// <summary>
        /// Each wrapper unboxes the result with an int cast, so the target method must return
        /// Int32; any other return type throws InvalidCastException here.
        /// </summary>
        public static int CallWithStringArgs(string first, string second, string third)
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(325)), new object[] {
                        first,
                        second,
                        third})));
        }
        
        public static int RunIntOperation(int value)
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(350)), new object[] {
                        value})));
        }
        
        public static int QueryStatus()
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(371)), null)));        
        }
        
        public static int QueryVersion()
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(396)), null)));
        }
        
        public static int QueryCount()
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(421)), null)));
        }
        
        public static int QueryState()
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(446)), null)));
        }
        
        public static int ApplyOption(string name, bool enabled)
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(473)), new object[] {
                        name,
                        enabled})));
        }
        
        public static int ApplyCachedOption(string name, bool enabled)
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(496)), new object[] {
                        name,
                        enabled})));
        }
        
        public static int ApplyOptionPair(string name, string value, bool enabled)
        {
            return ((int)(PluginLoader.InvokeLoaderMethod(PluginLoader.ResolveName(() => c7ffa6deb74bb8a4006ea8fccfe46d2f1.c1e8a1deb8085032983d832a564241871(521)), new object[] {
                        name,
                        value,
                        enabled})));
        }
        
        /// <summary>
        /// Runs the delegate and returns its string unchanged; every name used in this class passes
        /// through here.
        /// </summary>
        private static string ResolveName(System.Func<string> nameGetter)
        {
            return nameGetter();
        }
    }
}
