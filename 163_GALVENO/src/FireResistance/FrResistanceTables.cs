/*
 * Maps a resistance class enum value to fixed table values. One method gives a single rate for the
 * F7 to F12 classes. The other gives a pair of coefficients for the axial, A, Bt and B classes,
 * chosen by a load-ratio band and a boolean support condition. Both methods are static and keep no
 * state, so they can be called in any order. Any class outside a method's own cases throws
 * NotSupportedException.
 */
using System;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using GALVENO;

namespace FireResistance
{
	internal static class FrResistanceTables
	{
		/// <summary>
		/// The rate rises with the class number, from 0.06 for Class_F7 to 0.175 for Class_F12.
		/// </summary>
		public static double GetResistanceRate(FrResistanceType resistanceType)
		{
			switch (resistanceType)
			{
				case FrResistanceType.Class_F7:
					return 0.06;
				case FrResistanceType.Class_F8:
					return 0.08;
				case FrResistanceType.Class_F9:
					return 0.1;
				case FrResistanceType.Class_F10:
					return 0.12;
				case FrResistanceType.Class_F11:
					return 0.15;
				case FrResistanceType.Class_F12:
					return 0.175;
				// Every class not listed above lands here, including the axial, A, Bt and B
				// classes that GetResistanceCoefficients handles, so passing Class_A throws.
				default:
				{
					throw new NotSupportedException("The friction resistance not supported");
				}
			}
		}
		/// <summary>
		/// The bands are tested in order, ratio up to 0.35 first and then up to 0.7, with 1e-10
		/// passed to each IsLesserOrEqual call. For example, Class_A with loadRatio 0.5 and
		/// supportCondition true fails both 0.35 tests and returns (0.14, 0.025). There is no lower
		/// bound, so zero or negative ratios fall in the first band.
		/// </summary>
		public static Tuple<double, double> GetResistanceCoefficients(FrResistanceType resistanceType, bool supportCondition, double loadRatio)
		{
			switch (resistanceType)
			{
				case FrResistanceType.Class_Axial_Limit_Low:
					if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && supportCondition)
					{
						// Only this combination differs for Class_Axial_Limit_Low; the other three
						// branches all return (0.12, 0.01).
						return Tuple.Create(0.1, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.12, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.12, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.12, 0.01);	
					}
					else
					{
						// A ratio above 0.7 reaches this branch in every class, since both band
						// tests have failed.
						throw new NotSupportedException("The combination of friction resistance type and the cross-section and support conditions is not supported.");
					}
				// Within this class the first value grows from 0.11 to 0.14 across the four
				// combinations, while the second stays at 0.01.
				case FrResistanceType.Class_Axial_Limit_High:
					if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.11, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.12, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.13, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.14, 0.01);						
					}
					else
					{
						throw new NotSupportedException("The combination of friction resistance type and the cross-section and support conditions is not supported.");
					}
				// For Class_A, the second value at ratios up to 0.35 is 0.02 when supportCondition
				// is true and 0.01 when it is false.
				case FrResistanceType.Class_A:
					if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.12, 0.02);
					}
					else if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.14, 0.01);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.14, 0.025);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.17, 0.025);
					}
					else
					{
						throw new NotSupportedException("The combination of friction resistance type and the cross-section and support conditions is not supported.");
					}
				// For Class_Bt_Limit_Low, the second value depends only on the band: 0.025 in the
				// low band and 0.035 in the high band.
				case FrResistanceType.Class_Bt_Limit_Low:
					if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.15, 0.025);
					}
					else if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.16, 0.025);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.16, 0.035);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.22, 0.035);
					}
					else
					{
						throw new NotSupportedException("The combination of friction resistance type and the cross-section and support conditions is not supported.");
					}
				// For Class_Bt_Limit_High, both values rise across the four combinations, from
				// (0.18, 0.04) to (0.27, 0.055).
				case FrResistanceType.Class_Bt_Limit_High:
					if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.18, 0.04);
					}
					else if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.2, 0.045);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.21, 0.05);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.27, 0.055);
					}
					else
					{
						throw new NotSupportedException("The combination of friction resistance type and the cross-section and support conditions is not supported.");
					}
				// Class_B holds the largest pairs in the table, up to (0.35, 0.06) for the upper
				// band with supportCondition false.
				case FrResistanceType.Class_B:
					if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.23, 0.055);
					}
					else if (loadRatio.IsLesserOrEqual(0.35, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.25, 0.055);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && supportCondition)
					{
						return Tuple.Create(0.27, 0.06);
					}
					else if (loadRatio.IsLesserOrEqual(0.7, 1e-10) && !supportCondition)
					{
						return Tuple.Create(0.35, 0.06);
					}
					else
					{
						throw new NotSupportedException("The combination of friction resistance type and the cross-section and support conditions is not supported.");
					}
				// The F7 to F12 classes land here, because they only have a single rate in
				// GetResistanceRate.
				default:
					throw new NotSupportedException("The friction resistance not supported");
			}
		}
	}
}
