/*
 * Manages the collection of average regions through COM. Three methods with modification names
 * take no arguments, and Clean and a list-based DeleteObjects remove regions. Single regions are
 * addressed by number together with an ItemAt value, and the whole set is read or written as an
 * array.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Interface Zennefen.RFEM5.IAverageRegions
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5FF02A5F-7980-407D-A406-BC249FD2E337")]
    [ComImport]
    public interface IAverageRegions
    {
        
        /// <summary>
        /// PrepareModification, FinishModification and CancelModification are declared together and
        /// take no arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PrepareModification();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FinishModification();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CancelModification();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Clean();
        
        /// <summary>
        /// Objects are named in one BSTR list string rather than an array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeleteObjects(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string List);
        
        /// <summary>
        /// The region is picked by No together with the ItemAt value, and the new ID is sent as a
        /// BSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetObjectID(
                    [In()]
                    int No,
                    [In()]
                    Zennefen.RFEM5.ItemAt At,
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string ID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetAverageRegionCount();
        
        /// <summary>
        /// Uses the same No and ItemAt addressing as SetObjectID and returns an interface pointer
        /// for the region found.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IAverageRegion GetAverageRegion(
                    [In()]
                    int No,
                    [In()]
                    Zennefen.RFEM5.ItemAt At);
        
        /// <summary>
        /// Sends the record one way by reference and returns an interface pointer for the resulting
        /// region object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IAverageRegion SetAverageRegion(
                    [In()]
                    ref Zennefen.RFEM5.AverageRegion Region);
        
        /// <summary>
        /// The array crosses COM as a SAFEARRAY by default, so the caller receives a managed copy.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.AverageRegion[] GetAverageRegions();
        
        /// <summary>
        /// Ref with [In] sends the array as a SAFEARRAY one way, so the callee cannot replace the
        /// caller's array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetAverageRegions(
                    [In()]
                    ref Zennefen.RFEM5.AverageRegion[] Regions);
    }
}
