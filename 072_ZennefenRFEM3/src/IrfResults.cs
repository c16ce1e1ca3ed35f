using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Results interface.
    /// </summary>
    [ComImport, Guid("27396994-5065-45C0-BDF7-1E9783EDCFFC"),
        InterfaceType(ComInterfaceType.InterfaceIsDual)]    
    public interface IrfResults
    {
        /// <summary>Gets nonlinear effects iteration settings.</summary>
        /// <returns>Nonlinear effects.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_NL_EFFECTS rfGetCalcNLEffects();

        /// <summary>Sets nonlinear effects.</summary>
        /// <param name="pEffects">Nonlinear effects settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetCalcNLEffects([In] ref RF_CALC_NL_EFFECTS pEffects);

        /// <summary>Gets calculation options.</summary>
        /// <returns>Calculation options.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_OPTIONS rfGetCalcOptions();

        /// <summary>Sets calculation options.</summary>
        /// <param name="pOptions">Calculation options settings.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetCalcOptions([In] ref RF_CALC_OPTIONS pOptions);

        /// <summary>Gets calculation settings related to reactivation of nonlinearities.</summary>
        /// <returns>Calculation settings related to reactivation of nonlinearities.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        RF_CALC_REACTIVATION rfGetCalcReactivation();

        /// <summary>Sets calculation settings related to reactivation of nonlinearities.</summary>
        /// <param name="pReactivation">Calculation settings related to reactivation of nonlinearities.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfSetCalcReactivation([In] ref RF_CALC_REACTIVATION pReactivation);

        /// <summary>Calculates model.</summary>
        /// <param name="type">Type of calculation load case, load combination, solid combination or combination of relationship. </param>
        /// <param name="iLoadNo">The number of load case, load combination or combination of relationship.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculate(RF_LOAD_TYPE type, int iLoadNo);

        /// <summary>Starts calculation of model.</summary>
        /// <param name="type">Type of calculation load case or load combination.</param>
        /// <param name="iLoadNo">The number of load case or load combination.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateStart(RF_LOAD_TYPE type, int iLoadNo);

        /// <summary>Calculates model.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateAll();

        /// <summary>Starts calculation of model.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateAllStart();

        /// <summary>Calculates active calculation diagrams in all load cases and load combinations.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateApp();

        /// <summary>Starts calculation of active calculation diagrams in all load cases and load combinations.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateAppStart();
        
        /// <summary>Calculates active calculation modules that are not dependent on currently selected load case or load combination.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateModules();

        /// <summary>Starts calculation of active calculation modules that are not dependent on currently selected load case or load combination.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfCalculateModulesStart();

        /// <summary>Gets results of specific load case or load combination.</summary>
        /// <param name="type">Type of calculation load case, load combination, solid combination or combination of relationship.</param>
        /// <param name="iLoadNo">The number of load case, load combination or combination of relationship.</param>
        /// <returns>Results base access object.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLoadResults rfGetLoadResults([In] RF_LOAD_TYPE type, [In] int iLoadNo);

        /// <summary>Deletes results.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void rfDeleteResults();

        /// <summary>Gets isolines export interface.</summary>
        /// <returns>Results export isolines interface.</returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfExportIsolines rfExportIsolines();
    }
}
