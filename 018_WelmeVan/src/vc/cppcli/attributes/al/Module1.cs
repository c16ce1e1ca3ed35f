/*
 * Declares an assembly attribute and marker classes that hold no state, plus Module1 helpers.
 * These helpers test the stored entry-reason value and pass Voronoi mesher calls to global
 * voronoi2d functions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace vc.cppcli.attributes.al
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string ins)
        {
        }
    }
}

namespace vc.cppcli.modopts
{
    internal class IsChar16_t
    {
        public IsChar16_t()
        {
        }
    }

    internal class IsChar32_t
    {
        public IsChar32_t()
        {
        }
    }

    internal class ThisPointer
    {
        public ThisPointer()
        {
        }
    }
}

// Helper Functions
internal unsafe partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // Reason values 0 and 1 give false; any other value gives true.
        switch (__scrt_native_dllmain_reason)
        {
            case 0:
            case 0x00000001:
                return false;
            default:
                return true;
        }
    }

    internal static void Voronoi2DMesherDestroy(Voronoi2DMesherUn* mesher)
    {
        // Frees through the global voronoi2d_release_memory call, as Voronoi2DMesherReleaseMemory
        // does.
        voronoi2d_release_memory();
    }

    internal static void Voronoi2DMesherGetResult(Voronoi2DMesherUn* mesher, double* voronoiVerticesPtr, int* cellsPtr, int* cellsDataPtr, int* cellNodesPtr, int* cellAreasPtr)
    {
        // Results are written into the caller's buffers, so each must be large enough for what
        // voronoi2d_get_result writes.
        voronoi2d_get_result(voronoiVerticesPtr, cellsPtr, cellsDataPtr, cellNodesPtr, cellAreasPtr);
    }

    internal static void Voronoi2DMesherReleaseMemory(Voronoi2DMesherUn* mesher)
    {
        voronoi2d_release_memory();
    }
}
