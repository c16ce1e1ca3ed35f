namespace GALVENO.Common.Prestress
{
	using System;

	using GALVENO.Geometry2D;
	using GALVENO.Services.Concrete;
	using GALVENO.Services.Concrete.ReinforcedSection;
	using GALVENO.Services.Concrete.SectionModel;

	using SectionModel = GALVENO.Services.Concrete.SectionModel;

	/// <summary>
	/// PrimaryForcesSupport - all static methods for calculation of primary forces
	/// </summary>
	public class PrimaryForcesSupport
	{
		/// <summary>
		/// Primary forces on the build-in tendon
		/// </summary>
		public static InternalForce PrimaryForces( SectionModel.ITendonComponent tendon, double stress )
		{
			// Both overloads just unpack tendon area, centroid and inclinations; the sign
			// convention lives in the scalar overload.
			return PrimaryForces( stress, tendon.As, tendon.CenterPoint.X, tendon.CenterPoint.Y, tendon.InclinationXY, tendon.InclinationXZ );
		}

		/// <summary>
		/// Primary forces on the user defined tendon
		/// </summary>
		public static InternalForce PrimaryForces( ITendonBar tendon, double stress )
		{
			return PrimaryForces( stress, tendon.As, tendon.CentrePoint.X, tendon.CentrePoint.Y, tendon.BarInclXY, tendon.BarInclXZ );
		}

		/// <summary>
		/// Primary forces on the single tendon
		/// </summary>
		public static InternalForce PrimaryForces( double stress, double area, double pointX, double pointY, double inclinationXY, double inclinationXZ )
		{
		  double area_stress = stress * area;
		  // The resultant |stress·area| is split along the tendon direction: force_x = F / sqrt(1
		  // + tan²αxy + tan²αxz). E.g. F = 100, both angles 0 gives force_x = 100; αxy = 45° and
		  // αxz = 0 gives about 70.7 and force_y 70.7.
		  double force_x = Math.Sqrt( (area_stress * area_stress) / ( 1 + Math.Tan( inclinationXY ) * Math.Tan( inclinationXY ) + Math.Tan( inclinationXZ ) * Math.Tan( inclinationXZ ) ) );
		  double force_y = force_x * Math.Tan( inclinationXY );
		  double force_z = force_x * Math.Tan( inclinationXZ );

		  // The axial force takes the opposite sign of stress·area, while shears and moments take
		  // its sign; zero stress or area gives all zero. Moments use the centroid as lever arm.
		  return new InternalForce() { N = Math.Sign( -area_stress ) * force_x, Qy = Math.Sign( area_stress ) * force_y, Qz = Math.Sign( area_stress ) * force_z,
			 Mx = -( Math.Sign( area_stress ) * force_y * pointY - Math.Sign( area_stress ) * force_z * pointX ), My = Math.Sign( area_stress ) * force_x * pointY,
			 Mz = Math.Sign( area_stress ) * force_x * pointX };
		}
	}
}
