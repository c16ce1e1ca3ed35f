using System;
using SolverMc;

namespace SolverM
{
    /// <summary>
    /// LoadLibrary/GetProcAddress/FreeLibrary as the mesher and section front ends call them;
    /// on every system through <see cref="NativeLib"/> (kernel32 on Windows, libdl elsewhere).
    /// </summary>
    internal static class NativeMethods
    {
        public static IntPtr LoadLibrary(string dllToLoad) => NativeLib.Load(dllToLoad);

        public static IntPtr GetProcAddress(IntPtr hModule, string procedureName) => NativeLib.GetExport(hModule, procedureName);

        public static bool FreeLibrary(IntPtr hModule) => NativeLib.Free(hModule);
    }
}
