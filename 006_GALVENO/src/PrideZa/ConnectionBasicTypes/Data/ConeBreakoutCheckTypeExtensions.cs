/*
 * Converts cone breakout check kinds in both directions between the SyneLin.OpenModel enum and the
 * enum of the same name in this namespace. Each of Both, Tension, Shear and None maps to the
 * member with the same name.
 */
using System;
using SyneLin.OpenModel;

namespace PrideZa.ConnectionBasicTypes.Data
{
	public static class ConeBreakoutCheckTypeExtensions
	{
		public static ConeBreakoutCheckType ConvertFromIom(this SyneLin.OpenModel.ConeBreakoutCheckType type)
		{
			switch (type)
			{
				case SyneLin.OpenModel.ConeBreakoutCheckType.Both:
					return ConeBreakoutCheckType.Both;
				case SyneLin.OpenModel.ConeBreakoutCheckType.Tension:
					return ConeBreakoutCheckType.Tension;
				case SyneLin.OpenModel.ConeBreakoutCheckType.Shear:
					return ConeBreakoutCheckType.Shear;
				case SyneLin.OpenModel.ConeBreakoutCheckType.None:
					return ConeBreakoutCheckType.None;
				default:
					// Any value outside the four named members, such as an integer cast to the
					// enum, throws here and is never passed on unmapped.
					throw new InvalidOperationException($"Unexpected ConeBreakoutCheckType {type}");
			}
		}

		/// <summary>
		/// Inverse of ConvertFromIom: for the four named values, converting one way and then back
		/// returns the starting value.
		/// </summary>
		public static SyneLin.OpenModel.ConeBreakoutCheckType ConvertToIom(this ConeBreakoutCheckType type) 	
		{
			switch (type)
			{
				case ConeBreakoutCheckType.Both:
					return SyneLin.OpenModel.ConeBreakoutCheckType.Both;
				case ConeBreakoutCheckType.Tension:
					return SyneLin.OpenModel.ConeBreakoutCheckType.Tension;
				case ConeBreakoutCheckType.Shear:
					return SyneLin.OpenModel.ConeBreakoutCheckType.Shear;
				case ConeBreakoutCheckType.None:
					return SyneLin.OpenModel.ConeBreakoutCheckType.None;
				default:
					throw new InvalidOperationException($"Unexpected ConeBreakoutCheckType {type}");
			}
		}

	}

}
