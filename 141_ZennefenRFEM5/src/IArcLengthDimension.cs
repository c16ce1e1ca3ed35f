/*
 * Exposes one arc length dimension object of the native model. Its record is read and written
 * through GetData and SetData, and the object is removed with Delete.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Interface Zennefen.RFEM5.IArcLengthDimension
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("08AC565F-2F29-467B-8E0D-B6791A537FA0")]
    [ComImport]
    public interface IArcLengthDimension
    {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.ArcLengthDimension GetData();
        
        /// <summary>
        /// [In] ref sends the record one way, so changes made by the callee are not copied back
        /// into the caller's struct.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetData(
                    [In()]
                    ref Zennefen.RFEM5.ArcLengthDimension Dimension);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
