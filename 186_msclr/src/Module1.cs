using System;
using System.Runtime.InteropServices;

// The C++/CLI module's global functions that the marshalling helpers of this part call (the other
// parts of Module1 are in the other mixed-mode parts, e.g. 018_WelmeVan).
internal unsafe partial class Module1
{
    /// <summary>
    /// Frees a native string buffer handed out by the marshalling helpers (allocated on the
    /// process heap, like Marshal.StringToHGlobalAnsi); null is ignored.
    /// </summary>
    internal static void bca(void* pointer)
    {
        if (pointer != null)
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }
    }

    /// <summary>
    /// Destructor of std::allocator: the allocator holds nothing, so there is nothing to free.
    /// </summary>
    internal static void pd(std.allocator* allocator)
    {
    }
}
