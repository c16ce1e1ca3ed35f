/*
 * Declares a COM dual interface through which .NET code reads and writes a set of double values on
 * an external COM object. Each double has a matching int flag, and a single call resets them all.
 * Each value has separate Get_ and Set_ methods rather than a property, so a caller writes through
 * the setter and reads back through the matching getter. The runtime sends early-bound calls
 * through the vtable slot given by declaration order, and late-bound calls through the DispId.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport marks the interface as one defined by the external COM type. The Guid must equal
    /// that interface's IID, or casting the COM object to it fails with InvalidCastException.
    /// InterfaceIsDual lets the same members be reached through the vtable or through IDispatch.
    /// </summary>
    [ComImport, Guid("5ECE0E14-2FB5-42C4-9C50-4B31F699013F"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDuraFuse
    {
        /// <summary>
        /// InternalCall means there is no managed body, and the runtime forwards the call to the
        /// COM object. Keep members in this order, because each member's vtable slot comes from its
        /// position in the declaration.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_CoverPlateC3();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlateC3([In] double newVal);
        /// <summary>
        /// Flag values travel as 32-bit ints, not bool, so the marshaler passes them as plain
        /// numbers.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_CoverPlateC3Flag();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlateC3Flag([In] int newVal);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_CoverPlateC6Top();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlateC6Top([In] double newVal);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_CoverPlateC6TopFlag();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlateC6TopFlag([In] int newVal);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_CoverPlateC6Bot();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlateC6Bot([In] double newVal);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_CoverPlateC6BotFlag();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlateC6BotFlag([In] int newVal);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_CoverPlatetcp();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlatetcp([In] double newVal);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_CoverPlatetcpFlag();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_CoverPlatetcpFlag([In] int newVal);
        /// <summary>
        /// The Major and Minor groups repeat one layout of Left and Right values for C8 and Beta,
        /// each with its own flag pair. A change to one side therefore goes through that side's own
        /// setter.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MajorC8Left();
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorC8Left([In] double newVal);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MajorC8LeftFlag();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorC8LeftFlag([In] int newVal);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MajorC8Right();
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorC8Right([In] double newVal);
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MajorC8RightFlag();
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorC8RightFlag([In] int newVal);
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MajorBetaLeft();
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorBetaLeft([In] double newVal);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MajorBetaLeftFlag();
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorBetaLeftFlag([In] int newVal);
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MajorBetaRight();
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorBetaRight([In] double newVal);
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MajorBetaRightFlag();
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MajorBetaRightFlag([In] int newVal);
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MinorC8Left();
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorC8Left([In] double newVal);
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MinorC8LeftFlag();
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorC8LeftFlag([In] int newVal);
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MinorC8Right();
        [DispId(39), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorC8Right([In] double newVal);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MinorC8RightFlag();
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorC8RightFlag([In] int newVal);
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MinorBetaLeft();
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorBetaLeft([In] double newVal);
        [DispId(44), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MinorBetaLeftFlag();
        [DispId(45), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorBetaLeftFlag([In] int newVal);
        [DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
        double Get_MinorBetaRight();
        [DispId(47), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorBetaRight([In] double newVal);
        [DispId(48), MethodImpl(MethodImplOptions.InternalCall)]
        int Get_MinorBetaRightFlag();
        [DispId(49), MethodImpl(MethodImplOptions.InternalCall)]
        void Set_MinorBetaRightFlag([In] int newVal);
        /// <summary>
        /// This member sits in the final vtable slot, so adding a member above it would shift the
        /// slot and break early-bound calls against the existing COM object.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void SetDefaultValues();
    }
}
