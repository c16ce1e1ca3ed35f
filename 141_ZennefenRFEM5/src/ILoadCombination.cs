/*
 * Declares the COM interface for one load combination. It gets and sets the combination's data,
 * analysis parameters and incremental loading settings, reports whether results exist, deletes the
 * combination, and reads or replaces its combination loadings as one array. Like ILoadCase, it is
 * IUnknown-based, so the member order fixes the vtable slots.
 */
namespace Zennefen.RFEM5
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;


  /// <summary>
  /// The Guid must match the native interface ID, or casts to ILoadCombination fail.
  /// </summary>
  [Guid("5D1B5D52-03EC-47C1-883D-95D7C6C9D86C")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport]
  public interface ILoadCombination
  {
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    LoadCombination GetData();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetData([In] ref LoadCombination Combination);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void Delete();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    bool HasResults();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    AnalysisParameters GetAnalysisParameters();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetAnalysisParameters([In] ref AnalysisParameters Analysis);

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    IncrementallyIncreasingLoading GetIncrementallyIncreasingLoading();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetIncrementallyIncreasingLoading([In] ref IncrementallyIncreasingLoading Loading);

    /// <summary>
    /// Loadings move as a whole SAFEARRAY in both directions, with no access to a single item.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    CombinationLoading[] GetLoadings();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    void SetLoadings([In] ref CombinationLoading[] Loadings);

  }
}
