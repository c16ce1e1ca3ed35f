using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	/// <summary>
	/// Represents part of isoband between two isolines.
	/// </summary>
	internal readonly struct IsobandPart
	{
		/// <summary>
		/// The ratios list is stored as passed, not copied.
		/// </summary>
		public IsobandPart(IPoint3D first, IPoint3D second, IList<double> ratios)
		{
			First = first;
			Second = second;
			Ratios = ratios;
		}

		/// <summary>
		/// Gets first point
		/// </summary>
		public IPoint3D First { get; }

		/// <summary>
		/// Gets second point
		/// </summary>
		public IPoint3D Second { get; }

		/// <summary>
		/// Gets segment ratios on element sides.
		/// </summary>
		public IList<double> Ratios { get; }

		/// <summary>
		/// Gets if the <see cref="IsobandPart"/> is inside of <see cref="IsobandElement"/>.
		/// </summary>
		public bool IsInternal()
		{
			// A part inside an element needs exactly two ratios; any other count is treated as not
			// internal.
			if (Ratios.Count != 2)
			{
				return false;
			}

			// Ratios that are close enough to 0 or 1 are considered boundary segments
			if (Extension.IsZero(Ratios[0], 1e-09) || Extension.IsEqual(Ratios[1], 1d, 1e-10))
			{
				return false;
			}

			// For example, ratios 0.3 and 0.7 are internal. The first ratio is tested against 0
			// and the second against 1, with different tolerances.
			return true;
		}
	}
}
