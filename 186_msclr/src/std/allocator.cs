/*
 * A value type padded to 32 bytes around one 8-byte field; its static Release passes an instance
 * pointer to Module1.pd.
 */
namespace std
{
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct allocator
    {
        private long _storage;

        public unsafe static void Release(allocator* allocator)
        {
            Module1.pd(allocator);
        }
    }
}
