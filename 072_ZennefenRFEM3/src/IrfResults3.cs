/*
 * Declares a COM dual interface that adds four calculation methods returning arrays of
 * RF_CALC_ERROR to everything in IrfResults2. As with its parent, the native vtable comes only
 * from the members declared here, so the members of IrfResults and then those of IrfResults2 are
 * repeated with new in their original order, and the four new methods follow them. A caller
 * holding this interface can therefore call any older method through it, while a cast from a COM
 * object succeeds only when the object answers the query for this Guid.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Results interface.
    /// </summary>
    [ComImport, Guid("2A786E4F-050F-4CB6-A6AE-5416DE791841"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IrfResults3 : IrfResults2
    {
        /// <summary>
        /// This first block repeats IrfResults member for member; its order must match that
        /// interface exactly, since a shifted line would move every later vtable slot and send
        /// calls to the wrong native method.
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
        /// These calculate methods return nothing, unlike the later variants ending in 2 that hand
        /// back RF_CALC_ERROR arrays for the same kinds of calculation.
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
        /// Interface returns are marshaled as COM interface pointers and wrapped by the runtime
        /// before the caller sees them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfLoadResults rfGetLoadResults([In] RF_LOAD_TYPE type, [In] int iLoadNo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfDeleteResults();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfExportIsolines rfExportIsolines();
        /// <summary>
        /// From here the members added by IrfResults2 are repeated in the order that interface
        /// declares them, so the mesh, FE node result and solver version slots stay where
        /// IrfResults2 put them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfGenerateFEMesh();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfDeleteFEMesh();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfMesh rfGetFEMesh();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IrfLoadResults rfGetLoadResultsInFENodes([In] RF_LOAD_TYPE type, [In] int iLoadNo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new RF_SOLVER_VERSION rfGetSolverVersion();
        /// <summary>
        /// rfSetSolverVersion is the last inherited slot; rfCalculate2, rfCalculateAll2,
        /// rfCalculateApp2 and rfCalculateModules2 come after it, and any further method has to be
        /// appended at the end to keep their slots unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new void rfSetSolverVersion([In] RF_SOLVER_VERSION solver);

        /// <summary>Calculates model.</summary>
        /// <param name="type">Type of calculation load case, load combination, solid combination or combination of relationship. </param>
        /// <param name="iLoadNo">The number of load case, load combination or combination of relationship.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_ERROR[] rfCalculate2(RF_LOAD_TYPE type, int iLoadNo);

        /// <summary>Calculates model.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_ERROR[] rfCalculateAll2();

        /// <summary>Calculates active calculation diagrams in all load cases and load combinations.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_ERROR[] rfCalculateApp2();
        
        /// <summary>Calculates active calculation modules that are not dependent on currently selected load case or load combination.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_ERROR[] rfCalculateModules2();
    }
}
