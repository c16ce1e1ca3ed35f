/*
 * Declares a COM interface that lets managed code call an object implemented outside .NET, reading
 * model settings, section and rebar tables, report defaults, directory paths and state values, and
 * writing some of them back. The runtime wraps the COM object and forwards each call through the
 * interface's vtable, converting strings to BSTRs and ref arguments to pointers. Results come back
 * through ref parameters rather than return values, except from the last two methods, which hand
 * out further interface pointers. Table data moves through raw IntPtr buffers that the caller
 * supplies, with counts passed by reference; separate getters report the column-section and rebar
 * counts.
 */
namespace SelteDex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no implementation is written here; the runtime binds the GUID to an existing
    /// COM type. With no InterfaceTypeAttribute the interface is treated as dual, so its vtable
    /// begins after the IUnknown and IDispatch slots and each method below takes the next slot in
    /// declaration order. Moving, inserting or deleting a method shifts every later slot, and
    /// early-bound calls then reach the wrong native function. ComConversionLoss marks that some
    /// native parameter types could not be expressed exactly, as the IntPtr parameters show.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("88475CB3-6D68-4188-97AC-44ABCB703C1D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IModelData1 {
        
        /// <summary>
        /// Returns a count through pnNum, and the variable's initial value is also sent to the
        /// callee, since ref marshals both ways. The interface doesn't set PreserveSig, so a
        /// failing HRESULT from any method here surfaces as an exception rather than a return code.
        /// Late-bound IDispatch callers use DispId 1 and the ids that follow it, and these are
        /// independent of vtable order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNumConcColSections(ref int pnNum);
        
        /// <summary>
        /// The IntPtr is passed as a bare address: the marshaler neither allocates, copies nor
        /// frees anything behind it. The caller must therefore own a block of unmanaged memory, for
        /// example from Marshal.AllocHGlobal, large enough for whatever the callee writes, and must
        /// release it afterwards. No size travels with the pointer other than pnNum, which goes by
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConcColSectionTable(ref int pnNum, System.IntPtr pSections);
        
        /// <summary>
        /// Same shape as the column-section table call: a count by reference and a caller-owned raw
        /// buffer. This interface has no separate count getter for beam sections, so pnNum is the
        /// only size exchanged with the callee.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConcBeamSectionTable(ref int pnNum, System.IntPtr pSections);
        
        /// <summary>
        /// BStr marshaling converts the managed string into a BSTR before the call and converts the
        /// returned BSTR into a new managed string afterwards, so the value the caller passes in is
        /// also visible to the callee. A null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReinforcementTableName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrReinTable);
        
        /// <summary>
        /// The single count getter for the rebar table; both rebar table getters below take a count
        /// and a raw buffer in the same way as the section tables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNumInRebarTable(ref int pnNum);
        
        /// <summary>
        /// Column variant of the rebar table read; the buffer behind pReinProp is caller-allocated
        /// unmanaged memory that the marshaler does not manage.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRebarTable_ConcCol(ref int pnNum, System.IntPtr pReinProp);
        
        /// <summary>
        /// Beam variant with the identical signature. The two differ only in dispatch id and vtable
        /// slot, so swapping their declaration order would silently swap which table is read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRebarTable_ConcBeam(ref int pnNum, System.IntPtr pReinProp);
        
        /// <summary>
        /// Units come back as a bare int; this interface defines no names for its values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetUnits(ref int pnUnits);
        
        /// <summary>
        /// Returns three outputs in one call: two texts and a numeric id. Each string makes a BSTR
        /// round trip, so a caller can pass empty strings and read the results after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLastError([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrShortError, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLongError, ref int plErrorID);
        
        /// <summary>
        /// [In] ref passes the address of one SREIN_PROP and tells the marshaler not to copy
        /// changes back, so edits the callee makes to the struct are not guaranteed to reach the
        /// caller. nNum travels by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRebarTable_ConcCol(int nNum, [System.Runtime.InteropServices.InAttribute()] ref SREIN_PROP pReinProp);
        
        /// <summary>
        /// Beam counterpart of the column setter, with the same in-only struct marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRebarTable_ConcBeam(int nNum, [System.Runtime.InteropServices.InAttribute()] ref SREIN_PROP pReinProp);
        
        /// <summary>
        /// Takes an index by value and returns a name as a BSTR through pbstrName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFrameType(int nNum, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrName);
        
        /// <summary>
        /// Both model-name getters share the same single-BSTR signature and differ only in which
        /// native method their vtable slot reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetModelNameWithPath([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrModelName);
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetModelNameWithOutPath([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrModelName);
        
        /// <summary>
        /// The four margins come back through separate ref doubles in top, bottom, left, right
        /// order. The native side sees only argument positions, so that order must be kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReportDefaultMargins(ref double pdTopMar, ref double pdBottomMar, ref double pdLeftMar, ref double pdRightMar);
        
        /// <summary>
        /// Page width and height come back as doubles, and a paper-size code comes back as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReportDefaultPaperSize(ref double pdPageWidth, ref double pdPageHeight, ref int plPaperSize);
        
        /// <summary>
        /// The logo setting comes back as an int, not a bool; the interface defines no named values
        /// for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReportDefaultUseLogo(ref int plLogo);
        
        /// <summary>
        /// The int and byte parameters follow the field order of the Win32 LOGFONT structure:
        /// height, width, escapement, orientation and weight, then italic through pitch-and-family
        /// as bytes, then the face name. The values can therefore be copied field by field into a
        /// LOGFONT. eWhich is passed by reference, so the selector itself can be read back after
        /// the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReportDefaultFont(ref EWhichFontAndColor eWhich, ref int plfHeight, ref int plfWidth, ref int plfEscapement, ref int plfOrientation, ref int plfWeight, ref byte pbyteItalic, ref byte pbyteUnderline, ref byte pbyteStrikeOut, ref byte pbyteCharSet, ref byte pbyteOutPrecision, ref byte pbyteClipPrecision, ref byte pbyteQuality, ref byte pbytePitchAndFamily, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrFontName);
        
        /// <summary>
        /// The color comes back as an unsigned 32-bit value; eWhich is again passed by reference,
        /// as in the font getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReportDefaultColor(ref EWhichFontAndColor eWhich, ref uint plTitleColor);
        
        /// <summary>
        /// Returns the destination setting as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetReportDefaultDestination(ref int plDestination);
        
        /// <summary>
        /// Job name, company name and time-date stamp each come back through one BSTR parameter,
        /// with the same round-trip conversion as the other string getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetJobName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrJobName);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCompanyName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrCompanyName);
        
        /// <summary>
        /// The stamp is read here as text. SetTimeDateStamp further down takes no arguments, so the
        /// value stored is chosen by the callee.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetTimeDateStamp([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrTimeDateStamp);
        
        /// <summary>
        /// Returns the concrete code as a string, next to GetBuildingCodeAsString further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConcreteCodeAsString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrConcCodep);
        
        /// <summary>
        /// Each path getter from here through GetPathToDXFDirectory returns one BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToCurrentModel([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrPath);
        
        /// <summary>
        /// Returns six directory strings in one call, in tables, data, DXF, reports, error, program
        /// order. This order differs from the order of the single-directory getters that follow, so
        /// positional mix-ups are easy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDirectoryPathsFromINI([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrTables, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrData, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDXF, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrReports, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrError, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrProg);
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToProgDirectory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDir);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToTableDirectory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDir);
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToDataDirectory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDir);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToErrorDirectory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDir);
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToReportsDirectory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDir);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPathToDXFDirectory([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDir);
        
        /// <summary>
        /// [In] on a ref BSTR means the string is marshaled to the callee but not copied back, so
        /// the caller's variable keeps its value even though it is passed by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetINIFileName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrFileName);
        
        /// <summary>
        /// Reads the file name back as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetINIFileName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrIniFileName);
        
        /// <summary>
        /// Three state getters and three matching setters follow. The getters return through ref
        /// ints, the setters take plain ints, and the interface assigns no names to the values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConcAnalysisState(ref int plAnalysisState);
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConcreteColumnState(ref int plColumnState);
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetConcreteBeamState(ref int plBeamState);
        
        /// <summary>
        /// The setters pass their argument by value, so nothing comes back except a possible
        /// exception from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConcAnalysisState(int lAnalysisState);
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConcreteColumnState(int lColumnState);
        
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConcreteBeamState(int lBeamState);
        
        /// <summary>
        /// Takes no arguments and returns nothing; what it clears is decided entirely by the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        
        /// <summary>
        /// Here the color selector is passed by value, unlike in the report color getter, and the
        /// color comes back as an unsigned 32-bit value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetMDFDrawingColor(EDRAWINGCOLOR eColor, ref uint pdwColor);
        
        /// <summary>
        /// Writes the color for the same selector that GetMDFDrawingColor reads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMDFDrawingColor(EDRAWINGCOLOR eColor, uint dwColor);
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBuildingCodeAsString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrCode);
        
        /// <summary>
        /// Takes no input, so the callee produces the stored stamp; GetTimeDateStamp reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTimeDateStamp();
        
        /// <summary>
        /// Returns a code string and two int settings in one call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLiveLoadReductionInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLLCode, ref int plOptions, ref int plRoofReducible);
        
        /// <summary>
        /// Returns nine table names in a fixed positional order. Each is a separate BSTR round
        /// trip, so the caller must supply nine string variables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSelectedTables([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrMasterTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDeckTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrColumnTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDefBeamTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrAltBeamTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrDefSmartTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrAltSmartTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrPanFormTable, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrReinforcementTable);
        
        /// <summary>
        /// riid is passed as [In] ref, which sends the address of the caller's Guid in the form
        /// native code expects for an interface id, without copying a changed value back. The
        /// result is marshaled as IUnknown and wrapped in a runtime callable wrapper. The caller
        /// casts the returned object to the managed interface that matches riid; the cast runs
        /// QueryInterface and throws InvalidCastException if the interface is not supported.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterfacePointer([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        
        /// <summary>
        /// Selects an interface by enum value instead of by Guid and marshals the result as
        /// IDispatch, so the returned object suits late-bound use through dispatch ids. Casting it
        /// to an early-bound interface still goes through QueryInterface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum(
                    [System.Runtime.InteropServices.InAttribute()] EINTERFACES nInterface);
    }
}
