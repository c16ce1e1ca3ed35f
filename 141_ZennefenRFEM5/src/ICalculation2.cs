/*
 * Extends the COM calculation interface with a query for member divisions. Every ICalculation
 * method is declared again with new, in the same order as in ICalculation. This places all of them
 * in the vtable slots that precede GetMemberDivisions. COM interop does not lay out inherited
 * slots for an IUnknown-based derived interface, so without these redeclarations
 * GetMemberDivisions would map to the wrong slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// This Guid identifies the extended interface, so a caller gets it by casting or querying the
    /// same object for ICalculation2. Objects that implement only ICalculation will fail that cast.
    /// </summary>
    [Guid("9C53F211-E774-42AA-ABDF-2E1B8056247F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ICalculation2 : ICalculation
    {
        /// <summary>
        /// The redeclared members must keep exactly the order and signatures of ICalculation.
        /// Inserting, removing or reordering any of them shifts every later slot, so calls would
        /// reach the wrong native method without any compile-time error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new CalculationSettings GetSettings();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetSettings([In] ref CalculationSettings Settings);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new CalculationOptions GetOptions();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetOptions([In] ref CalculationOptions Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new PrecisionAndTolerance GetPrecisionAndTolerance();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetPrecisionAndTolerance(
            [In] ref PrecisionAndTolerance Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new CalculationNonlinearities GetNonlinearities();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetNonlinearities(
            [In] ref CalculationNonlinearities Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new ReactivationOfFailingMembers GetReactivation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetReactivation(
            [In] ref ReactivationOfFailingMembers Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new InternalPressure GetInternalPressure();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetInternalPressure(
            [In] ref InternalPressure Parameters);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new SolverMethodType GetSolverMethod();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetSolverMethod(
            [In] SolverMethodType Method);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new BendingTheoryType GetBendingTheory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetBendingTheory(
            [In] BendingTheoryType Theory);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new SolverVersionType GetSolverVersion();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetSolverVersion(
            [In] SolverVersionType Solver);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void GenerateFeMesh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void DeleteFeMesh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFeMesh GetFeMesh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IFeMeshSettings GetFeMeshSettings();

        /// <summary>
        /// The calculation, result and cleanup members below keep their ICalculation signatures
        /// unchanged, including the ErrorInfo array returns and the LoadingType and number pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new ErrorInfo[] Calculate(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new ErrorInfo[] CalculateAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new ErrorInfo[] CalculateApp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new ErrorInfo[] CalculateModules();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new ErrorInfo[] CalculateBatch(
            [In] ref Loading[] Loadings);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CalculateAsync(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CalculateAsyncAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CalculateAsyncApp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CalculateAsyncModules();

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void CalculateAsyncBatch(
            [In] ref Loading[] Loadings);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IResults GetResultsInRasterPoints(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IResults GetResultsInFeNodes(
            [In] LoadingType Type,
            [In] int No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Clean();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IIsolines ExportIsolines();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ISubCombinations GetSubCombinations();

        /// <summary>
        /// GetMemberDivisions is the only member new to this interface, so it must stay last. It
        /// takes a member number by value and returns an array of doubles for that member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double[] GetMemberDivisions([In] int No);
    }
}
