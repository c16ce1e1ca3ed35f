using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// Arc length dimension
	/// </summary>
	[Guid("97688564-DD19-4A9A-97A5-7C60C199E60A")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct ArcLengthDimension
	{
	   /// <summary>
	   /// Object No
	   /// </summary>
	   public int No;
	   /// <summary>
	   /// Object ID
	   /// </summary>
	   [MarshalAs(UnmanagedType.BStr)]
	   public string ID;
	   /// <summary>
	   /// User defined tag
	   /// </summary>
	   [MarshalAs(UnmanagedType.BStr)]
	   public string Tag;
	   /// <summary>
	   /// Determins whether object is valid
	   /// </summary>
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool IsValid;
	   /// <summary>
	   /// Objects list for line dimension
	   /// </summary>
	   public int LineNo;
	   /// <summary>
	   /// User defined nodes list for dimension
	   /// </summary>
	   [MarshalAs(UnmanagedType.BStr)]
	   public string NodeList;
	   /// <summary>
	   /// Placement and Offset position the dimension line relative to the measured line.
	   /// </summary>
	   public DimensionPlacement Placement;
	   /// <summary>
	   /// Stays after Placement because the struct is marshalled sequentially with Pack 8;
	   /// reordering fields changes the layout the application expects.
	   /// </summary>
	   public double Offset;
	   /// <summary>
	   /// Array with two dimensions (autonomously allocated only)
	   /// </summary>
	   public double[] Lengths;
	   /// <summary>
	   /// Dimension symbol
	   /// </summary>
	   [MarshalAs(UnmanagedType.BStr)]
	   public string Symbol;
	}
}
