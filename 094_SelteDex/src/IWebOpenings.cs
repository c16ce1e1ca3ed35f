/*
 * Declares the dual COM interface for the list of web openings: count them, read each by position,
 * add one with its starting values, or delete by position.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IWebOpenings Interface
    /// </summary>
    [ComImport()]
    [GuidAttribute("53FF8137-F10B-4DEB-BE65-131B066FA32A")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IWebOpenings {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWebOpening GetAt([In] int lIndex);
        
        /// <summary>
        /// Add fixes distance, shape and two size values at creation; properties such as
        /// ePositionInWeb and dDistFromTop are set afterwards on the returned IWebOpening.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWebOpening Add([In] double dDistFromStartOfBeam, [In] EWebOpenShape eShape, [In] double dHOrDiam, [In] double dB);
        
        /// <summary>
        /// Unlike the other collections' Delete, this one takes a position and returns an int.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int Delete([In] int lIndex);
    }
}
