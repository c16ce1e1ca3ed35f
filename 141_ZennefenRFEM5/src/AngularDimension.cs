using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// From itemName="API Object Model" subitemName="Angular dimension" file="api_cso_angular_dimension;
	/// </summary>
	[Guid("2537B553-D6DE-49AE-AFE7-D077AB0F47CF")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct AngularDimension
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
	   /// Reference object given by a type and a number.
	   /// </summary>
	   public ModelObjectType ReferenceObjectType;
	   public int ReferenceObjectNo;
	   /// <summary>
	   /// Type of the objects named in ObjectList.
	   /// </summary>
	   public ModelObjectType ObjectType;
	   /// <summary>
	   /// Object string list
	   /// </summary>
	   [MarshalAs(UnmanagedType.BStr)]
	   public string ObjectList;
	   /// <summary>
	   /// Placement and Offset position the angle dimension.
	   /// </summary>
	   public DimensionPlacement Placement;
	   public double Offset;
	   /// <summary>
	   /// Field order is part of the marshalled layout.
	   /// </summary>
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool AngleGreater180;
     /// <summary>
     /// From itemName="API Object Model" subitemName="Array with two dimensions (autonomously allocated only)" file="api_cso_angular_dimension;
     /// </summary>
     public double[] Angles;
	   /// <summary>
	   /// Dimension symbol
	   /// </summary>
	   [MarshalAs(UnmanagedType.BStr)]
	   public string Symbol;
  }
}
