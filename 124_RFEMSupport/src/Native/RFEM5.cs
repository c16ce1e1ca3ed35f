namespace RFEM5
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The host's model interface as the link's native code holds it (the program's type library
    /// imported into C++): an <c>IModel*</c> points at this cell, which holds the handle of the
    /// COM object behind it (a <see cref="Zennefen.RFEM5.IModel"/>). The link reads the
    /// model through that object.
    /// </summary>
    public struct IModel
    {
        private IntPtr handle;

        /// <summary>
        /// A native pointer to the given model object; free it with <see cref="Release"/>.
        /// </summary>
        public static unsafe IModel* Attach(Zennefen.RFEM5.IModel model)
        {
            IModel* pointer = (IModel*)Marshal.AllocHGlobal(sizeof(IModel));
            pointer->handle = GCHandle.ToIntPtr(GCHandle.Alloc(model));
            return pointer;
        }

        /// <summary>
        /// The model object the pointer holds (null for a null pointer).
        /// </summary>
        public static unsafe Zennefen.RFEM5.IModel GetObject(IModel* pointer)
        {
            if (pointer == null)
            {
                return null;
            }
            return (Zennefen.RFEM5.IModel)GCHandle.FromIntPtr(pointer->handle).Target;
        }

        public static unsafe void Release(IModel* pointer)
        {
            if (pointer != null)
            {
                GCHandle.FromIntPtr(pointer->handle).Free();
                Marshal.FreeHGlobal((IntPtr)pointer);
            }
        }
    }
}
