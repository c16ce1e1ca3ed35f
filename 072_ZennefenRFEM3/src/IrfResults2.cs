/*
 * Declares a COM dual interface that extends the results interface with finite element mesh
 * generation, deletion and access, results read at FE nodes, and reading or choosing the solver
 * version. A ComImport interface lays out its native vtable only from the members it declares
 * itself, so every inherited member is declared again with new, in the base order, before the
 * added methods. Casting a COM object to this type makes the runtime query it for the interface by
 * its Guid, and the cast fails if the object does not support it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Results interface.
    /// </summary>
    [ComImport, Guid("215F0066-9D84-4590-9D26-9081FAEB618B"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfResults2 : IrfResults
    {
        /// <summary>
        /// Redeclared base members keep the exact order of the base interface so each one lands on
        /// the same vtable slot; moving, dropping or inserting a line here shifts every later slot
        /// and makes calls reach the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new RF_CALC_NL_EFFECTS rfGetCalcNLEffects();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfSetCalcNLEffects([In] ref RF_CALC_NL_EFFECTS pEffects);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new RF_CALC_OPTIONS rfGetCalcOptions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfSetCalcOptions([In] ref RF_CALC_OPTIONS pOptions);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new RF_CALC_REACTIVATION rfGetCalcReactivation();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfSetCalcReactivation([In] ref RF_CALC_REACTIVATION pReactivation);
        /// <summary>
        /// Each Start variant follows its counterpart just as in the base interface, so every pair
        /// of calculate methods keeps its two slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculate(RF_LOAD_TYPE type, int iLoadNo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateStart(RF_LOAD_TYPE type, int iLoadNo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateAllStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateApp();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateAppStart();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateModules();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfCalculateModulesStart();
        /// <summary>
        /// The returned load results come back as a COM interface pointer, which the runtime wraps
        /// for managed use; the load type and number travel to the native side by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfLoadResults rfGetLoadResults([In] RF_LOAD_TYPE type, [In] int iLoadNo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfDeleteResults();
        /// <summary>
        /// rfExportIsolines is the last inherited slot; the members below are new to this interface
        /// and take the slots after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfExportIsolines rfExportIsolines();

        /// <summary>Generates FE mesh.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfGenerateFEMesh();

        /// <summary>Deletes FE mesh.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDeleteFEMesh();

        /// <summary>Gets FE mesh.</summary>
        /// <returns>Finite element mesh accessing interface.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMesh rfGetFEMesh();

        /// <summary>Gets results in FE nodes of specific load case or load combination.</summary>
        /// <param name="type">Type of calculation load case, load combination, solid combination or combination of relationship.</param>
        /// <param name="iLoadNo">The number of load case, load combination or combination of relationship.</param>
        /// <returns>Results base access object.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadResults rfGetLoadResultsInFENodes([In] RF_LOAD_TYPE type, [In] int iLoadNo);
        /// <summary>
        /// rfGetSolverVersion and rfSetSolverVersion form a get and set pair on the solver choice,
        /// the setter taking the enum by value rather than by ref as the struct setters above do.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_SOLVER_VERSION rfGetSolverVersion();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetSolverVersion([In] RF_SOLVER_VERSION solver);
    }
}
