/*
 * Exposes one average region object. Its record is read and written whole through GetData and
 * SetData, and the object is removed with Delete.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Interface Zennefen.RFEM5.IAverageRegion
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5C73E405-ADA4-478F-937F-9C85DC6B74E9")]
    [ComImport]
    public interface IAverageRegion
    {
        
        /// <summary>
        /// Binds to the first vtable slot after IUnknown, so member order must not change.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.AverageRegion GetData();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData(
                    [In()]
                    ref Zennefen.RFEM5.AverageRegion Region);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
