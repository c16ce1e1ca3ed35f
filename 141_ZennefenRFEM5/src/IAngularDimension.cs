/*
 * Exposes one angular dimension object of the native model through COM. GetData returns its
 * record, SetData sends an edited record back, and Delete removes the object.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Interface Zennefen.RFEM5.IAngularDimension
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5F29416C-C2A2-4C90-A5DB-A1CE94B1A44F")]
    [ComImport]
    public interface IAngularDimension
    {
        
        /// <summary>
        /// Methods bind to vtable slots in declaration order after IUnknown, so reordering them
        /// breaks the calls. A failing HRESULT surfaces as a .NET exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.AngularDimension GetData();
        
        /// <summary>
        /// [In] with ref passes the struct by reference but marshals it one way only, so changes
        /// made by the callee are not copied back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData(
                    [In()]
                    ref Zennefen.RFEM5.AngularDimension Dimension);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
