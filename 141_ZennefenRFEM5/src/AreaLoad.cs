/*
 * Holds the data of an area load as a sequential struct with 8-byte packing, with its strings
 * marshalled as BSTRs.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Area load
  /// </summary>
  [StructLayout(LayoutKind.Sequential,Pack=8)]
  public struct AreaLoad
  {
	 public int LoadCaseNo;
    public LoadDirectionType Direction;
    public DirectionType MemberLoadDirection;
    public AreaLoadApplicationType Application;
    public AreaLoadDistributionType DistributionType;
    public LoadDistributionType Distribution;
    /// <summary>
    /// Node numbers and magnitudes alternate in pairs, so their order is part of the layout.
    /// </summary>
    public int Node1No;
    public double Magnitude1;
    public int Node2No;
    public double Magnitude2;
    public int Node3No;
    public double Magnitude3;
    public double[,] LoadArray;
    [MarshalAs(UnmanagedType.BStr)]
    public string CornerNodes;

    [MarshalAs(UnmanagedType.BStr)]
    public string InfluenceSingle;

    [MarshalAs(UnmanagedType.BStr)]
    public string InfluenceParallel;

  };
}
