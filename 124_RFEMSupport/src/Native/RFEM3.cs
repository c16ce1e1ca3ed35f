namespace RFEM3
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The host's structure interface as the link's native code holds it (the program's type library
    /// imported into C++): an <c>IrfStructure*</c> points at this cell, which holds the handle of the
    /// COM object behind it (a <see cref="Zennefen.RFEM3.IrfStructure"/>). The link reads the
    /// structure through that object.
    /// </summary>
    public struct IrfStructure
    {
        private IntPtr handle;

        /// <summary>
        /// A native pointer to the given structure object; free it with <see cref="Release"/>.
        /// </summary>
        public static unsafe IrfStructure* Attach(Zennefen.RFEM3.IrfStructure structure)
        {
            IrfStructure* pointer = (IrfStructure*)Marshal.AllocHGlobal(sizeof(IrfStructure));
            pointer->handle = GCHandle.ToIntPtr(GCHandle.Alloc(structure));
            return pointer;
        }

        /// <summary>
        /// The structure object the pointer holds (null for a null pointer).
        /// </summary>
        public static unsafe Zennefen.RFEM3.IrfStructure GetObject(IrfStructure* pointer)
        {
            if (pointer == null)
            {
                return null;
            }
            return (Zennefen.RFEM3.IrfStructure)GCHandle.FromIntPtr(pointer->handle).Target;
        }

        public static unsafe void Release(IrfStructure* pointer)
        {
            if (pointer != null)
            {
                GCHandle.FromIntPtr(pointer->handle).Free();
                Marshal.FreeHGlobal((IntPtr)pointer);
            }
        }
    }
}
