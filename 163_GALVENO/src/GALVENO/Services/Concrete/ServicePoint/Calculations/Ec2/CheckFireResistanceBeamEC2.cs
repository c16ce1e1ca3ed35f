/*
 * Supplies lookup values by fire resistance class for checking beams: lists of width and
 * axis-distance pairs, and single distances that for some classes depend on the web kind. Each
 * lookup is a switch on the class that builds a fresh list or returns a constant, so the methods
 * share no state and may be called in any order. An unsupported class throws
 * NotSupportedException. TableB and TableC only hold pair lists and an eccentricity and have no
 * logic of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	/// <summary>
	/// Holds four lists of pairs and a result list but computes nothing, so whoever fills it
	/// decides how InterpolationResult relates to the other four lists.
	/// </summary>
	internal class TableB
	{
		public IList<Tuple<double, double>> R0C0 { get; set; }
		public IList<Tuple<double, double>> R0C1 { get; set; }
		public IList<Tuple<double, double>> R1C0 { get; set; }
		public IList<Tuple<double, double>> R1C1 { get; set; }
		public IList<Tuple<double, double>> InterpolationResult { get; set; }
	}

	/// <summary>
	/// Adds only an Eccentricity value to the lists it inherits from TableB.
	/// </summary>
	internal class TableC : TableB
	{
		public double Eccentricity { get; set; }
	}

	internal static class CheckFireResistanceBeamEC2
	{
		#region Table 5.5a

		/// <summary>
		/// Minimum width and axis distance pairs for each fire resistance class.
		/// </summary>
		/// <param name="resistanceType">The resistance type.</param>
		/// <returns></returns>
		public static IList<Tuple<double, double>> Table55a(FrResistanceType resistanceType)
		{
			// Each call allocates a new list, so a caller may change the returned list without
			// affecting later calls. Every row has four pairs; within a row the first value rises
			// and the second never rises, e.g. Rto60 goes from (0.12, 0.04) to (0.3, 0.025).
			switch (resistanceType)
			{
				case FrResistanceType.Rto30:
					return new List<Tuple<double, double>>() { Tuple.Create(0.08, 0.025), Tuple.Create(0.12, 0.02), Tuple.Create(0.16, 0.015), Tuple.Create(0.2, 0.015) };
				case FrResistanceType.Rto60:
					return new List<Tuple<double, double>>() { Tuple.Create(0.12, 0.04), Tuple.Create(0.16, 0.035), Tuple.Create(0.2, 0.03), Tuple.Create(0.3, 0.025) };
				case FrResistanceType.Rto90:
					return new List<Tuple<double, double>>() { Tuple.Create(0.15, 0.055), Tuple.Create(0.2, 0.045), Tuple.Create(0.3, 0.04), Tuple.Create(0.4, 0.035) };
				case FrResistanceType.Rto120:
					return new List<Tuple<double, double>>() { Tuple.Create(0.2, 0.065), Tuple.Create(0.24, 0.06), Tuple.Create(0.3, 0.055), Tuple.Create(0.5, 0.05) };
				case FrResistanceType.Rto180:
					return new List<Tuple<double, double>>() { Tuple.Create(0.24, 0.08), Tuple.Create(0.3, 0.07), Tuple.Create(0.4, 0.065), Tuple.Create(0.6, 0.06) };
				case FrResistanceType.Rto240:
					return new List<Tuple<double, double>>() { Tuple.Create(0.28, 0.09), Tuple.Create(0.35, 0.08), Tuple.Create(0.5, 0.075), Tuple.Create(0.7, 0.07) };
				// Reached by any enum value not listed above, including values cast from integers.
				default:
					throw new NotSupportedException("Bad type of resistance.");
			}
		}

		/// <summary>
		/// Distance "b".
		/// </summary>
		/// <param name="resistanceType">The resistance type.</param>
		/// <param name="web">The web.</param>
		/// <returns></returns>
		public static double Table55b(FrResistanceType resistanceType, WallWeb web)
		{
			// Returns the same value as Table56b for every class and web kind.
			switch (resistanceType)
			{
				case FrResistanceType.Rto30:
					return 0.08;
				case FrResistanceType.Rto60:
					// Only Double gets the smaller value here; Single and any other web kind get
					// 0.1.
					if (web == WallWeb.Double)
						return 0.08;
					else
						return 0.1;
				// Here the test switches to Single, which gets the larger value; Double and any
				// other kind get 0.1.
				case FrResistanceType.Rto90:
					if (web == WallWeb.Single)
						return 0.11;
					else
						return 0.1;
				case FrResistanceType.Rto120:
					if (web == WallWeb.Single)
						return 0.13;
					else
						return 0.12;
				case FrResistanceType.Rto180:
					// From Rto180 up the test is on Multiple, which gets the smaller value, e.g.
					// Rto240 gives 0.16 for Multiple and 0.17 for Single or Double.
					if (web == WallWeb.Multiple)
						return 0.14;
					else
						return 0.15;
				case FrResistanceType.Rto240:
					if (web == WallWeb.Multiple)
						return 0.16;
					else
						return 0.17;
				default:
					throw new NotSupportedException("Bad type of resistance.");
			}
		}
		#endregion

		#region Table 5.6a

		/// <summary>
		/// Minimum width and axis distance pairs for each fire resistance class.
		/// </summary>
		/// <param name="resistanceType">The resistance type.</param>
		/// <returns></returns>
		public static IList<Tuple<double, double>> Table56a(FrResistanceType resistanceType)
		{
			// Rows for Rto30 to Rto90 hold two pairs and rows for Rto120 and up hold four, so
			// callers must not assume a fixed count. Within a row the first value rises and the
			// second never rises.
			switch (resistanceType)
			{
				case FrResistanceType.Rto30:
					return new List<Tuple<double, double>>() { Tuple.Create(0.08, 0.015), Tuple.Create(0.16, 0.012) };
				case FrResistanceType.Rto60:
					return new List<Tuple<double, double>>() { Tuple.Create(0.12, 0.025), Tuple.Create(0.2, 0.012) };
				case FrResistanceType.Rto90:
					return new List<Tuple<double, double>>() { Tuple.Create(0.15, 0.035), Tuple.Create(0.25, 0.025) };
				case FrResistanceType.Rto120:
					// Neighbouring pairs may share the second value, as widths 0.30 and 0.45 both
					// give 0.035.
					return new List<Tuple<double, double>>() { Tuple.Create(0.2, 0.045), Tuple.Create(0.30, 0.035), Tuple.Create(0.45, 0.035), Tuple.Create(0.5, 0.03) };
				case FrResistanceType.Rto180:
					return new List<Tuple<double, double>>() { Tuple.Create(0.24, 0.06), Tuple.Create(0.40, 0.05), Tuple.Create(0.55, 0.05), Tuple.Create(0.6, 0.04) };
				case FrResistanceType.Rto240:
					return new List<Tuple<double, double>>() { Tuple.Create(0.28, 0.075), Tuple.Create(0.50, 0.06), Tuple.Create(0.65, 0.06), Tuple.Create(0.7, 0.05) };
				default:
					throw new NotSupportedException("Bad type of resistance.");
			}
		}

		/// <summary>
		/// Distance"b".
		/// </summary>
		/// <param name="resistanceType">The resistance type.</param>
		/// <param name="web">The web.</param>
		/// <returns></returns>
		public static double Table56b(FrResistanceType resistanceType, WallWeb web)
		{
			switch (resistanceType)
			{
				case FrResistanceType.Rto30:
					return 0.08;
				case FrResistanceType.Rto60:
					if (web == WallWeb.Double)
						return 0.08;
					else
						return 0.1;
				case FrResistanceType.Rto90:
					if (web == WallWeb.Single)
						return 0.11;
					else
						return 0.1;
				case FrResistanceType.Rto120:
					if (web == WallWeb.Single)
						return 0.13;
					else
						return 0.12;
				case FrResistanceType.Rto180:
					if (web == WallWeb.Multiple)
						return 0.14;
					else
						return 0.15;
				case FrResistanceType.Rto240:
					if (web == WallWeb.Multiple)
						return 0.16;
					else
						return 0.17;
				default:
					throw new NotSupportedException("Bad type of resistance.");
			}
		}
		#endregion

		#region Table 5.7
		/// <summary>
		/// Returns the table 5.7
		/// </summary>
		/// <param name="resistanceType">The resistance type.</param>
		public static double Table57(FrResistanceType resistanceType)
		{
			// Only Rto120, Rto180 and Rto240 have a value. Rto30, Rto60 and Rto90 reach the
			// default and throw, so callers must handle those classes before calling.
			switch (resistanceType)
			{
				case FrResistanceType.Rto120:
					return 0.22;
				case FrResistanceType.Rto180:
					return 0.38;
				case FrResistanceType.Rto240:
					return 0.48;
				default:
					throw new NotSupportedException("Bad type of resistance.");
			}
		}
		#endregion
	}
}
