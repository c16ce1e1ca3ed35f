/*
 * Maps a fire-resistance class to fixed lookup values for slabs through static switch tables. The
 * methods share no state and can be called in any order. Each one throws NotSupportedException for
 * any value outside the six REI cases it handles. Table58_Thickness returns one value per class,
 * Table58_Direction also chooses by direction and ratio, and the two Table59 methods return a pair
 * per class.
 */
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	static class CheckFireResistanceSlabEC2
	{


		/// <summary>
		/// Returns a single value that rises with the class, e.g. REI_120 gives 0.10 and REI_360
		/// gives 0.175.
		/// </summary>
		public static double Table58_Thickness( FrResistanceType resistanceType )
		{
			switch ( resistanceType )
			{
				case FrResistanceType.REI_60: return 0.06;
				case FrResistanceType.REI_90: return 0.08;
				case FrResistanceType.REI_120: return 0.10;
				case FrResistanceType.REI_180: return 0.12;
				case FrResistanceType.REI_240: return 0.15;
				case FrResistanceType.REI_360: return 0.175;
			}
			throw new NotSupportedException( "Bad type of resistance." );
		}
		/// <summary>
		/// When oneDirection is true, l_xy is ignored and the first value of the case is returned.
		/// Otherwise l_xy picks a band: up to 1.5, above 1.5 up to 2, or 0 beyond 2. For example,
		/// REI_90 with oneDirection false gives 0.015 at l_xy 1.8 and 0 at l_xy 2.5.
		/// </summary>
		public static double Table58_Direction( FrResistanceType resistanceType, bool oneDirection, double l_xy = Double.NaN )
		{
			switch ( resistanceType )
			{
				case FrResistanceType.REI_60:
					// For REI_60 every band up to 2 yields 0.01, so only l_xy above 2 changes the
					// result.
					if ( oneDirection )
						return 0.01;
					else if ( l_xy.IsLesserOrEqual( 1.5 ) )
						return 0.01;
					else if ( l_xy.IsGreater( 1.5 ) && l_xy.IsLesserOrEqual( 2 ) )
						return 0.01;
					else
						return 0;
				case FrResistanceType.REI_90:
					if ( oneDirection )
						return 0.02;
					else if ( l_xy.IsLesserOrEqual( 1.5 ) )
						return 0.01;
					else if ( l_xy.IsGreater( 1.5 ) && l_xy.IsLesserOrEqual( 2 ) )
						return 0.015;
					else
						return 0;
				case FrResistanceType.REI_120:
					if ( oneDirection )
						return 0.03;
					else if ( l_xy.IsLesserOrEqual( 1.5 ) )
						return 0.015;
					else if ( l_xy.IsGreater( 1.5 ) && l_xy.IsLesserOrEqual( 2 ) )
						return 0.02;
					else
						return 0;
				case FrResistanceType.REI_180:
					if ( oneDirection )
						return 0.04;
					else if ( l_xy.IsLesserOrEqual( 1.5 ) )
						return 0.02;
					else if ( l_xy.IsGreater( 1.5 ) && l_xy.IsLesserOrEqual( 2 ) )
						return 0.025;
					else
						return 0;
				case FrResistanceType.REI_240:
					if ( oneDirection )
						return 0.055;
					else if ( l_xy.IsLesserOrEqual( 1.5 ) )
						return 0.03;
					else if ( l_xy.IsGreater( 1.5 ) && l_xy.IsLesserOrEqual( 2 ) )
						return 0.04;
					else
						return 0;
				case FrResistanceType.REI_360:
					if ( oneDirection )
						return 0.065;
					else if ( l_xy.IsLesserOrEqual( 1.5 ) )
						return 0.04;
					else if ( l_xy.IsGreater( 1.5 ) && l_xy.IsLesserOrEqual( 2 ) )
						return 0.05;
					else
						return 0;
			}
			throw new NotSupportedException( "Bad type of resistance." );
		}

		/// <summary>
		/// Item1 is 0.20 from REI_120 upward, while Item2 keeps growing with the class.
		/// </summary>
		public static Tuple< double, double > Table59a( FrResistanceType resistanceType )
		{
			switch ( resistanceType )
			{
				case FrResistanceType.REI_60: return Tuple.Create( 0.15, 0.01 );
				case FrResistanceType.REI_90: return Tuple.Create( 0.18, 0.015 );
				case FrResistanceType.REI_120: return Tuple.Create( 0.20, 0.025 );
				case FrResistanceType.REI_180: return Tuple.Create( 0.20, 0.035 );
				case FrResistanceType.REI_240: return Tuple.Create( 0.20, 0.045 );
				case FrResistanceType.REI_360: return Tuple.Create( 0.20, 0.05 );
			}
			throw new NotSupportedException( "Bad type of resistance." );
		}
		/// <summary>
		/// Same Item1 values as Table59a, but Item2 is larger from REI_90 upward, e.g. 0.03 instead
		/// of 0.025 for REI_120.
		/// </summary>
		public static Tuple< double, double > Table59b( FrResistanceType resistanceType )
		{
			switch ( resistanceType )
			{
				case FrResistanceType.REI_60: return Tuple.Create( 0.15, 0.01 );
				case FrResistanceType.REI_90: return Tuple.Create( 0.18, 0.02 );
				case FrResistanceType.REI_120: return Tuple.Create( 0.2, 0.03 );
				case FrResistanceType.REI_180: return Tuple.Create( 0.2, 0.04 );
				case FrResistanceType.REI_240: return Tuple.Create( 0.2, 0.055 );
				case FrResistanceType.REI_360: return Tuple.Create( 0.2, 0.065 );
			}
			throw new NotSupportedException( "Bad type of resistance." );
		}

	}
}
