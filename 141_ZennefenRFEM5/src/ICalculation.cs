/*
 * Declares the managed view of an unmanaged COM calculation object. Its methods read and write
 * calculation parameters, build or delete the finite element mesh, and start calculations either
 * synchronously or asynchronously. They also hand back result, isoline and sub-combination objects
 * as wrapped interface pointers. The runtime calls each method through the object's vtable in
 * declaration order, so the order of these members is part of the binary contract. No method sets
 * PreserveSig, so a failing HRESULT surfaces as an exception instead of a return code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks for in QueryInterface. InterfaceIsIUnknown
    /// places the first declared method right after the three IUnknown slots, with no IDispatch
    /// slots. ComImport marks the type as implemented by the COM object rather than in managed
    /// code.
    /// </summary>
    [Guid("FF91D5AC-B232-415C-B276-FB5957FAF40E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ICalculation
    {
        /// <summary>
        /// Each Get/Set pair uses one type, so a value read with Get can be edited and passed back
        /// through Set. Set takes it by reference but marshals it in only, so any change the callee
        /// makes does not flow back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        CalculationSettings GetSettings();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSettings(
            [In] ref CalculationSettings Settings);

        [MethodImpl(MethodImplOptions.InternalCall)]
        CalculationOptions GetOptions();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOptions(
            [In] ref CalculationOptions Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        PrecisionAndTolerance GetPrecisionAndTolerance();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPrecisionAndTolerance(
            [In] ref PrecisionAndTolerance Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        CalculationNonlinearities GetNonlinearities();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetNonlinearities(
            [In] ref CalculationNonlinearities Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        ReactivationOfFailingMembers GetReactivation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetReactivation(
            [In] ref ReactivationOfFailingMembers Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        InternalPressure GetInternalPressure();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInternalPressure(
            [In] ref InternalPressure Parameters);

        /// <summary>
        /// Solver method, bending theory and solver version are passed as single enum values by
        /// value, not as structures by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        SolverMethodType GetSolverMethod();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSolverMethod(
            [In] SolverMethodType Method);

        [MethodImpl(MethodImplOptions.InternalCall)]
        BendingTheoryType GetBendingTheory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBendingTheory(
            [In] BendingTheoryType Theory);

        [MethodImpl(MethodImplOptions.InternalCall)]
        SolverVersionType GetSolverVersion();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSolverVersion(
            [In] SolverVersionType Solver);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GenerateFeMesh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteFeMesh();

        /// <summary>
        /// Interface-returning methods hand back a COM pointer that the runtime wraps, so the
        /// caller works with the returned mesh object directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeMesh GetFeMesh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeMeshSettings GetFeMeshSettings();

        /// <summary>
        /// The synchronous calculations return an ErrorInfo array describing reported problems.
        /// Calculate selects a single loading with a LoadingType plus a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ErrorInfo[] Calculate(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        ErrorInfo[] CalculateAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        ErrorInfo[] CalculateApp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        ErrorInfo[] CalculateModules();

        /// <summary>
        /// The batch form takes the Loading array by reference, but it is marshalled in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ErrorInfo[] CalculateBatch(
            [In] ref Loading[] Loadings);

        /// <summary>
        /// The async variants mirror the synchronous ones but return nothing, so no ErrorInfo array
        /// comes back from these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalculateAsync(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalculateAsyncAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalculateAsyncApp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalculateAsyncModules();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CalculateAsyncBatch(
            [In] ref Loading[] Loadings);

        /// <summary>
        /// Results are requested with the same LoadingType and number pair that Calculate uses,
        /// either at raster points or at FE nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IResults GetResultsInRasterPoints(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IResults GetResultsInFeNodes(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clean();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IIsolines ExportIsolines();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISubCombinations GetSubCombinations();
    }
}
