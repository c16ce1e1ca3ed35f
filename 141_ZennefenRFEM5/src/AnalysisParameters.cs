/*
 * Carries the settings for one analysis run as a value struct laid out sequentially with 8-byte
 * packing. The field order and the field types fix the interop layout, so fields must not be
 * reordered.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// Analysis parameters
	/// </summary>
	[Guid("72CC4B25-F78B-45A1-BCD3-DE7EAF595E9E")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct AnalysisParameters
	{
	   public Loading Loading;
	   public AnalysisMethodType Method;
	   public SolvingSystemMethodType SolvingSystemMethod;
	   /// <summary>
	   /// Each bool here is marshalled as a 16-bit VARIANT_BOOL rather than a 4-byte BOOL. Changing
	   /// a MarshalAs attribute shifts every later field.
	   /// </summary>
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool ModifyLoadingByFactor;
	   public double LoadingFactor;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool DivideResultsByFactor;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool StiffnessFactorsMaterials;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool StiffnessFactorsCrossSections;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool StiffnessFactorsMembers;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool ConsiderFavorableEffects;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool ReferIF;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool ReferIFForNormalForces;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool ReferIFForShearForces;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool ReferIFForMoments;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool CalculateKinematicMechanism;
	   /// <summary>
	   /// These are plain 32-bit integers, and no range is checked on this side.
	   /// </summary>
	   public int LoadIncrements;
	   [MarshalAs(UnmanagedType.VariantBool)]
	   public bool SaveResults;
	   public int SaveResultsIteration;
	}
}
