/*
 * Declares two dual COM interfaces through which managed code reads and writes state held by an
 * unmanaged object. Neither interface has a managed implementation: the runtime supplies every
 * method body and forwards each call to the COM object. The first interface carries settings and
 * per-beam values keyed by lBeamID, and the second carries settings, bar groups and per-column
 * results keyed by lColID. Most values travel in Get/Set pairs of matching shape, where Set passes
 * values in and Get returns them through ref or pointer parameters. Both interfaces expose
 * GetLastError for error text and an id, plus GetInterfacePointer and
 * GetDispInterfacePointerByEnum for obtaining further interface pointers.
 */
namespace SelteDex
{
    /// <summary>
    /// ComImport together with the Guid makes a cast of a COM object to this type a QueryInterface
    /// for that IID, so the Guid must match the one the unmanaged object implements, or the cast
    /// throws InvalidCastException. Because the interface is dual, early-bound calls go through
    /// vtable slots that follow declaration order. Inserting, removing or reordering members shifts
    /// every later slot and sends calls to the wrong method, even though the DispIds stay the same.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComConversionLoss]
    [System.Runtime.InteropServices.Guid("319CBFE6-3608-4E28-AFC3-014E294D7F8F")]
    public interface IConcCntlrCommon1
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Because the signature is not marked PreserveSig,
        /// the runtime turns a failing HRESULT into an exception, and the same holds for every
        /// member below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// The first two values come back through ref ints, which the caller must assign first
        /// because C# requires ref arguments to be definitely assigned. The third is a raw IntPtr
        /// passed by value, so the caller must supply the address of writable unmanaged memory (for
        /// example from Marshal.AllocHGlobal) and read the value from it afterwards.
        /// SetFrameTypeCriteria takes that same value as a ref int instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFrameTypeCriteria([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plFrameRadioSel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr pbIncludeCheck);

        /// <summary>
        /// All three arguments are by reference but marked In only, so the declaration promises
        /// nothing flowing back. Pass the values in the order GetFrameTypeCriteria returns them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFrameTypeCriteria([System.Runtime.InteropServices.In] ref int plFrameRadioSel, [System.Runtime.InteropServices.In] ref int plNum, [System.Runtime.InteropServices.In] ref int pbIncludeCheck);

        /// <summary>
        /// Returns a selector int and three doubles through in/out refs. Each local must be
        /// initialized before the call, and the unmanaged side's writes replace those values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSMFLoadComboFactors([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plSMFRadioSel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdDead, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdLive, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdSnow);

        /// <summary>
        /// Mirrors GetSMFLoadComboFactors in the same order: the selector first, then pdDead,
        /// pdLive and pdSnow. The three doubles share one type, so swapping them compiles and
        /// stores them under the wrong names.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSMFLoadComboFactors([System.Runtime.InteropServices.In] ref int plSMFRadioSel, [System.Runtime.InteropServices.In] ref double pdDead, [System.Runtime.InteropServices.In] ref double pdLive, [System.Runtime.InteropServices.In] ref double pdSnow);

        /// <summary>
        /// Takes the frame type by value, unlike SetFrameTypeCriteria, which takes its ints by
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFrameTypeUsedInDesign([System.Runtime.InteropServices.In] int lFrameType);

        /// <summary>
        /// Reads the frame type back through a single in/out ref int, which the caller must
        /// initialize.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFrameTypeUsedInDesign([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plFrameType);

        /// <summary>
        /// Stores the I-end and J-end shear for the beam given by lBeamID, all by value. Unlike the
        /// matching Get, it returns no result code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpecialProvEndShears([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In] double dIEndSPShear, [System.Runtime.InteropServices.In] double dJEndSPShear);

        /// <summary>
        /// Returns the two end shears for lBeamID together with plResult, all through in/out refs.
        /// Read the result code together with the doubles; its values are defined by the unmanaged
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpecialProvEndShears([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdIEndSPShear, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdJEndSPShear, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plResult);

        /// <summary>
        /// Takes eight doubles in a fixed order. The first four are Mn values for I-end positive,
        /// I-end negative, J-end positive and J-end negative, and the last four are Mpr values in
        /// the same order. GetSpecialProvEndMomentCap returns them in that identical order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpecialProvEndMomentCap([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In] double dMnIEndPos, [System.Runtime.InteropServices.In] double dMnIEndNeg, [System.Runtime.InteropServices.In] double dMnJEndPos, [System.Runtime.InteropServices.In] double dMnJEndNeg, [System.Runtime.InteropServices.In] double dMprIEndPos, [System.Runtime.InteropServices.In] double dMprIEndNeg, [System.Runtime.InteropServices.In] double dMprJEndPos, [System.Runtime.InteropServices.In] double dMprJEndNeg);

        /// <summary>
        /// Returns the eight moment values in the order SetSpecialProvEndMomentCap accepts them,
        /// followed by plResult. That makes eleven arguments in all, and each ref local must be
        /// initialized beforehand.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpecialProvEndMomentCap([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMnIEndPos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMnIEndNeg, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMnJEndPos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMnJEndNeg, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMprIEndPos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMprIEndNeg, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMprJEndPos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdMprJEndNeg, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plResult);

        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpecialProvDsnEndShear([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In] double dVuORVeIEnd, [System.Runtime.InteropServices.In] double dVuORVeJEnd, [System.Runtime.InteropServices.In] double dVuAnalysisIEnd, [System.Runtime.InteropServices.In] double dVuAnalysisJEnd);

        /// <summary>
        /// Same layout as SetSpecialProvDsnEndShear, with each double as an in/out ref and a
        /// trailing in/out plResult.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpecialProvDsnEndShear([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdVuORVeIEnd, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdVuORVeJEnd, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdVuAnalysisIEnd, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdVuAnalysisJEnd, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plResult);

        /// <summary>
        /// The only Set method in this interface that also hands back plResult. The four areas go
        /// in by value in the order start top, start bottom, end top, end bottom, and a result code
        /// returns through the final ref.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpecialProvReinAreaAtSupportFace([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In] double dStartTopReinArea, [System.Runtime.InteropServices.In] double dStartBotReinArea, [System.Runtime.InteropServices.In] double dEndTopReinArea, [System.Runtime.InteropServices.In] double dEndBotReinArea, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plResult);

        /// <summary>
        /// Returns the four areas in the order SetSpecialProvReinAreaAtSupportFace takes them,
        /// followed by plResult.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpecialProvReinAreaAtSupportFace([System.Runtime.InteropServices.In] int lBeamID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdStartTopReinArea, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdStartBotReinArea, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdEndTopReinArea, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdEndBotReinArea, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plResult);

        /// <summary>
        /// Takes no arguments, so anything it acts on must already be held by the unmanaged object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveSPData();

        /// <summary>
        /// Takes only lBeamID and returns no result code, unlike the per-beam Get methods, which
        /// report plResult.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearSPDataForBeam([System.Runtime.InteropServices.In] int lBeamID);

        /// <summary>
        /// Takes an interface ID by reference and returns the resulting pointer marshaled as
        /// IUnknown, which the runtime wraps in a runtime callable wrapper. To make early-bound
        /// calls, cast the returned object to a ComImport interface whose Guid matches riid.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterfacePointer([System.Runtime.InteropServices.In] ref System.Guid riid);

        /// <summary>
        /// Selects the interface by an EINTERFACES value instead of an IID and returns it marshaled
        /// as IDispatch. The result therefore supports late-bound calls, for example through
        /// dynamic, which go by DispId rather than by vtable order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([System.Runtime.InteropServices.In] EINTERFACES nInterface);

        /// <summary>
        /// Returns the code as the method's return value rather than through a ref parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EDA_CONC_CODE GetCriteriaCode();

        /// <summary>
        /// Passes the enum by value. Together with GetCriteriaCode, this is the only pair in this
        /// interface whose Get side returns its value directly instead of through a parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCriteriaCode([System.Runtime.InteropServices.In] EDA_CONC_CODE eCode);

        /// <summary>
        /// Returns two strings as BSTRs and an int id through in/out refs. The marshaler converts
        /// each managed string to a BSTR on the way in and back to a new managed string on the way
        /// out, so all three locals must be assigned before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLastError([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrShortError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLongError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plErrorID);

        /// <summary>
        /// The only getter in this interface that uses out rather than an in/out ref. The caller
        /// therefore need not assign plSDC first, and no input value is sent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSDCForConcrete(out int plSDC);

        /// <summary>
        /// Takes the value by value, while GetSDCForConcrete returns it through an out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSDCForConcrete([System.Runtime.InteropServices.In] int lSDC);
    }

    /// <summary>
    /// A second dual interface with its own IID, whose DispIds start again at 1, since DispIds only
    /// need to be unique within one interface. Members must stay in this order here too, because
    /// each declaration fixes a vtable slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3830BCC7-E81F-4820-AB2B-21BA008AB01E")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComConversionLoss]
    public interface IConcColModState1
    {
        /// <summary>
        /// Returns seven ints and two BSTR strings. SetAssignGeometry accepts only the seven ints,
        /// so bstrGblMajor and bstrGblMinor can be read but not written through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetAssignGeometry([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbAssignSize, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbAssignLegs, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnMajor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnMinor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnUserMajor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnUserMinor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnSizeIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrGblMajor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string bstrGblMinor);

        /// <summary>
        /// Takes the first seven parameters of GetAssignGeometry in the same order, each passed by
        /// reference but marked In only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAssignGeometry([System.Runtime.InteropServices.In] ref int pbAssignSize, [System.Runtime.InteropServices.In] ref int pbAssignLegs, [System.Runtime.InteropServices.In] ref int pnMajor, [System.Runtime.InteropServices.In] ref int pnMinor, [System.Runtime.InteropServices.In] ref int pnUserMajor, [System.Runtime.InteropServices.In] ref int pnUserMinor, [System.Runtime.InteropServices.In] ref int pnSizeIndex);

        /// <summary>
        /// For column lColID, returns an SBAR_PATTERN and an int through in/out refs, and writes
        /// into two buffers passed as raw IntPtrs. The caller allocates and owns that unmanaged
        /// memory and must keep it valid for the whole call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFinalBarData([System.Runtime.InteropServices.In] int lColID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SBAR_PATTERN pBarPattern, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumSegments, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr pSegInfo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr pReinPlace);

        /// <summary>
        /// Returns two lap doubles, an int and a BSTR string. Every parameter is an in/out ref, so
        /// the numbers and the string all need assigned locals.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCriteriaLapSplice([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdLap1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdLap2, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumRebar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrSelSize);

        /// <summary>
        /// Takes the same four values in the same order as GetCriteriaLapSplice, now In only; the
        /// string is marshaled to a BSTR for the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCriteriaLapSplice([System.Runtime.InteropServices.In] ref double pdLap1, [System.Runtime.InteropServices.In] ref double pdLap2, [System.Runtime.InteropServices.In] ref int pnNumRebar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrSelSize);

        /// <summary>
        /// Returns two increments through in/out ref doubles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCriteriaBarSelection([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdSegIncr, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdTransIncr);

        /// <summary>
        /// Takes the same two doubles as GetCriteriaBarSelection, in the same order, marked In
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCriteriaBarSelection([System.Runtime.InteropServices.In] ref double pdSegIncr, [System.Runtime.InteropServices.In] ref double pdTransIncr);

        /// <summary>
        /// Same parameter shape as IConcCntlrCommon1.GetLastError, with two BSTR texts and an int
        /// id coming back through in/out refs. It is a separate member with its own vtable slot and
        /// DispId 8.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLastError([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrShortError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLongError, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plErrorID);

        /// <summary>
        /// Passes a whole BAR_SPACING by in/out reference; after the call, the struct's fields hold
        /// the values the unmanaged side wrote.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCriteriaBarSpacing([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref BAR_SPACING pBarSpacing);

        /// <summary>
        /// Takes the same struct type as GetCriteriaBarSpacing, marked In only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCriteriaBarSpacing([System.Runtime.InteropServices.In] ref BAR_SPACING pBarSpacing);

        /// <summary>
        /// Returns three ints through in/out refs. SetBarPatternData takes them back by value in
        /// the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBarPatternData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNextPatternID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNextGroupID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnLastGroupSelected);

        /// <summary>
        /// Takes the three values by value, in the order GetBarPatternData returns them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBarPatternData([System.Runtime.InteropServices.In] int nNextPatternID, [System.Runtime.InteropServices.In] int nNextGroupID, [System.Runtime.InteropServices.In] int nLastGroupSelected);

        /// <summary>
        /// Reads the bar group at nIndex: five BSTR strings followed by seven ints, all as in/out
        /// refs that need assigned locals. GetNumBarGroups returns a group count through its ref.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBarGroup([System.Runtime.InteropServices.In] int nIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrListBoxLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrMaxBar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrMinBar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrTieBar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnGroupID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumLong, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumAdd, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumPatternsInGroup, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbUse, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbValid);

        /// <summary>
        /// Writes the group at nIndex with the same five strings and seven ints as GetBarGroup, the
        /// strings by In-only ref and the ints by value, and also takes an SBAR_PATTERN. That last
        /// parameter has no In or Out attribute, so as a plain ref it is marshaled both ways by
        /// default.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBarGroup([System.Runtime.InteropServices.In] int nIndex, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrListBoxLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrMaxBar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrMinBar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrTieBar, [System.Runtime.InteropServices.In] int nGroupID, [System.Runtime.InteropServices.In] int nNumLong, [System.Runtime.InteropServices.In] int nNumAdd, [System.Runtime.InteropServices.In] int nNumPatternsInGroup, [System.Runtime.InteropServices.In] int nType, [System.Runtime.InteropServices.In] int bUse, [System.Runtime.InteropServices.In] int bValid, ref SBAR_PATTERN pBarPattern);

        /// <summary>
        /// Returns the count through a single in/out ref int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNumBarGroups([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pnNumGroups);

        /// <summary>
        /// Takes a group index and nNumPatterns by value and returns one SBAR_PATTERN through an
        /// in/out ref.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBarPattern([System.Runtime.InteropServices.In] int nGroupIndex, [System.Runtime.InteropServices.In] int nNumPatterns, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref SBAR_PATTERN pBarPattern);

        /// <summary>
        /// Same parameter shape as GetBarPattern, with the struct marked In only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBarPattern([System.Runtime.InteropServices.In] int nGroupIndex, [System.Runtime.InteropServices.In] int nNumPatterns, [System.Runtime.InteropServices.In] ref SBAR_PATTERN pBarPattern);

        /// <summary>
        /// Returns plNumSLMajor and plNumSLMinor through in/out refs. SetCriteriaShearLegs takes
        /// them by value in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCriteriaShearLegs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumSLMajor, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumSLMinor);

        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCriteriaShearLegs([System.Runtime.InteropServices.In] int lNumSLMajor, [System.Runtime.InteropServices.In] int lNumSLMinor);

        /// <summary>
        /// Takes one SCOL_RES, then one pattern-result struct and its BSTR variant, then one
        /// transverse-result struct and its BSTR variant, all by In-only ref, followed by
        /// lTransBarSize by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetColumnResults([System.Runtime.InteropServices.In] ref SCOL_RES pColRes, [System.Runtime.InteropServices.In] ref SCOL_PATRES paPatRes, [System.Runtime.InteropServices.In] ref SCOL_PATRES_BSTR paPatResStr, [System.Runtime.InteropServices.In] ref SCOL_TRANSRES paTransBarRes, [System.Runtime.InteropServices.In] ref SCOL_TRANSRES_BSTR paTransBarResStr, [System.Runtime.InteropServices.In] int lTransBarSize);

        /// <summary>
        /// For lColID, takes five raw IntPtr buffers in the same order of kinds as
        /// SetColumnResults, and returns plNumPat and plNumTrans through in/out refs. The caller
        /// must allocate every buffer, keep it valid during the call and free it afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetColumnResults([System.Runtime.InteropServices.In] int lColID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr pColRes, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr paPatRes, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr paPatResStr, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr paTransBarRes, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] System.IntPtr paTransBarResStr, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumPat, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int plNumTrans);

        /// <summary>
        /// Parameterless, and it shares its name with IConcCntlrCommon1.Reset. It has its own
        /// DispId and vtable slot, so the interface a call goes through decides which member runs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// Parameterless and takes no lColID, unlike GetColumnResults, so its signature does not
        /// scope it to one column.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearColumnResults();

        /// <summary>
        /// Parameterless; unlike SetBarGroup and SetBarPattern, it takes no index or count.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetZeroBarGroups();

        /// <summary>
        /// Returns pdKx and pdKy for lColID through in/out refs. GetSlendernessResults also returns
        /// a pdKx and pdKy among its values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetColDesignEffLengthFactors([System.Runtime.InteropServices.In] int lColID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdKx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdKy);

        /// <summary>
        /// For lColID, returns seven values through in/out refs: an int flag, pdLux and pdLuy, pdKx
        /// and pdKy, then two int flags. SetSlendernessResults takes the same seven by value in
        /// that order after lColID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSlendernessResults([System.Runtime.InteropServices.In] int lColID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbUserSelSlnd, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdLux, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdLuy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdKx, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref double pdKy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbBracedSideSwayX, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int pbBracedSideSwayY);

        /// <summary>
        /// All values are passed by value in the order GetSlendernessResults uses. The four doubles
        /// share a type, so a swap would not be caught at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSlendernessResults([System.Runtime.InteropServices.In] int lColID, [System.Runtime.InteropServices.In] int bUserSelSlnd, [System.Runtime.InteropServices.In] double dLux, [System.Runtime.InteropServices.In] double dLuy, [System.Runtime.InteropServices.In] double dKx, [System.Runtime.InteropServices.In] double dKy, [System.Runtime.InteropServices.In] int bBracedSideSwayX, [System.Runtime.InteropServices.In] int bBracedSideSwayY);

        /// <summary>
        /// Same shape and marshaling as IConcCntlrCommon1.GetInterfacePointer, but reached through
        /// this interface's own vtable slot and DispId 28.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object GetInterfacePointer([System.Runtime.InteropServices.In] ref System.Guid riid);

        /// <summary>
        /// The attributes appear in a different order than on the other members, but attribute
        /// order has no effect. The return value is still marshaled as IDispatch, and the runtime
        /// still supplies the body.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetDispInterfacePointerByEnum([System.Runtime.InteropServices.In] EINTERFACES nInterface);
    }
}
