namespace GALVENO.Common
{
	using System;

	/// <summary>
	/// UnitTestSupport - various stuff for testing purposes
	/// </summary>
	public class UnitTestSupport
	{
		/// <summary>
		/// Absolute precission of the stresses
		/// </summary>
		public static double StressPrecissionAbs		= 10.0;

		/// <summary>
		/// Relative precission of the stresses
		/// </summary>
		public static double StressPrecissionRel		= 0.001;

		/// <summary>
		/// Absolute precission of the strains
		/// </summary>
		public static double StrainPrecissionAbs		= 1e-9;

		/// <summary>
		/// Relative precission of the strains
		/// </summary>
		public static double StrainPrecissionRel		= 0.001;

		/// <summary>
		/// Input forces precission
		/// </summary>
		public static double InputForcePrecission		= 0.0;

		/// <summary>
		/// Changed forces absolute precission
		/// </summary>
		public static double ChangedForcePrecission_Abs	= 0.1;

		/// <summary>
		/// Changed forces relative precission
		/// </summary>
		public static double ChangedForcePrecission_Rel = 0.001;

		/// <summary>
		/// Cross-section properties
		/// </summary>
		public static double CS_Length_Abs				= 1e-5;
		/// <summary>
		/// Each quantity pairs an absolute tolerance for a zero reference with a relative one
		/// passed to RelativeEvaluation as a percentage.
		/// </summary>
		public static double CS_Length_Rel				= 0.001;
		public static double CS_A_Abs					= 1e-4;
		public static double CS_A_Rel					= 0.001;
		public static double CS_S_Abs					= 1e-4;
		public static double CS_S_Rel					= 0.001;
		public static double CS_I_Abs					= 1e-8;
		public static double CS_I_Rel					= 0.001;
		public static double Theta_Abs					= 1e-5;
		public static double Theta_Rel					= 0.001;
		public static double EA_Abs						= 1e-1;
		public static double EA_Rel						= 0.001;
		public static double EI_Abs						= 1e-1;
		public static double EI_Rel						= 0.001;

		/// <summary>
		/// Check values
		/// </summary>
		public static double CheckValue_Abs				= 1e-3;
		public static double CheckValue_Rel				= 1e-4;

		/// <summary>
		/// Nodes
		/// </summary>
		public static double DeflectionTranslation_Abs	= 1e-3;
		public static double DeflectionRotation_Rel	    = 1e-4;

		/// <summary>
		/// Evaluates old value vs. new value relativelly
		/// </summary>
		public static bool RelativeEvaluation( double oldValue, double newValue, double absPrecission, double relPrecission )
		{
			// A zero old value cannot be compared relatively, so only the absolute tolerance
			// applies to the new value.
			if ( oldValue.IsZero() && Math.Abs( newValue ).IsLesserOrEqual( absPrecission ) )
				return true;

			// The relative tolerance is read as a percentage and divided by 100, so 0.001 allows a
			// 0.001 % deviation (e.g. old 1000, new 1000.01 passes). A zero old value with a new
			// value above the absolute tolerance divides by zero and fails.
			if ( Math.Abs( ( oldValue - newValue ) / oldValue ).IsLesserOrEqual( relPrecission / 100d ) )
				return true;

			return false;
		}

		/// <summary>
		/// Tests planes
		/// </summary>
		public static bool TestPlane( PlaneDeformation planeSource, PlaneDeformation planeCompared )
		{
			// Plane strains use a fixed 1e-12 absolute and 0.001 relative tolerance instead of the
			// strain fields; every component must pass.
			if ( !RelativeEvaluation( planeSource.EpsX, planeCompared.EpsX, 1e-12, 0.001 ) )
				return false;

			if ( !RelativeEvaluation( planeSource.EpsY, planeCompared.EpsY, 1e-12, 0.001 ) )
				return false;

			if ( !RelativeEvaluation( planeSource.EpsZ, planeCompared.EpsZ, 1e-12, 0.001 ) )
				return false;

			return true;
		}

		/// <summary>
		/// Tests forces
		/// </summary>
		public static bool TestForces( InternalForce forcesSource, InternalForce forcesCompared )
		{
			// Shear forces and torsion are not compared, only N, My and Mz.
			if ( !RelativeEvaluation( forcesSource.N, forcesCompared.N, ChangedForcePrecission_Abs, ChangedForcePrecission_Rel ) )
				return false;

			if ( !RelativeEvaluation( forcesSource.My, forcesCompared.My, ChangedForcePrecission_Abs, ChangedForcePrecission_Rel ) )
				return false;

			if ( !RelativeEvaluation( forcesSource.Mz, forcesCompared.Mz, ChangedForcePrecission_Abs, ChangedForcePrecission_Rel ) )
				return false;

			return true;
		}

	}

}
