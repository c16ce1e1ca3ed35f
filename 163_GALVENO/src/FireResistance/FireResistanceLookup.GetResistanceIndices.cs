/*
 * Converts a fire resistance class, a cracking age at first load and a strain ratio into a pair of
 * integer indices, kl and kvc. Unsupported classes or ratios throw NotSupportedException instead
 * of returning a fallback.
 */
using GALVENO.Geometry2D;
using CI.Math;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using System;

namespace FireResistance
{
	static partial class FireResistanceLookup
	{
		/// <summary>
		/// Gets the kl and kvc
		/// </summary>
		/// <param name="resistanceType">Type of the resistance.</param>
		/// <param name="CrackingAgeAtFirstLoad">The cracking age at first load.</param>
		/// <param name="Epsilon_cm_eps_cm">The epsilon cm eps cm.</param>
		/// <returns>Tuple&lt;System.Int32, System.Int32&gt;.</returns>
		/// <exception cref="System.NotSupportedException"></exception>
		static Tuple<int, int> GetResistanceIndices(GALVENO.ServiceTypes.Concrete.MemberData.Ec2.FrResistanceType resistanceType, int CrackingAgeAtFirstLoad, double Epsilon_cm_eps_cm)
		{
			int kl;
			int kvc;
			int j = MapCodeToLevel(CrackingAgeAtFirstLoad);
			// Each resistance class takes a block of six kl values offset by the level from
			// MapCodeToLevel, so R90 with level 3 gives 3 + 12 - 1 = 14.
			if (resistanceType == FrResistanceType.R30) kl = j - 1;
			else if (resistanceType == FrResistanceType.R60) kl = j + 6 - 1;
			else if (resistanceType == FrResistanceType.R90) kl = j + 2 * 6 - 1;
			else if (resistanceType == FrResistanceType.R120) kl = j + 3 * 6 - 1;
			else if (resistanceType == FrResistanceType.R180) kl = j + 4 * 6 - 1;
			else if (resistanceType == FrResistanceType.R240) kl = j + 5 * 6 - 1;
			else throw new System.NotSupportedException(ErrorMessages.GetString(773));

			// The ratio must match one of four discrete values within 1e-10, so 0.5 gives kvc 2
			// while 0.45 throws.
			if (GALVENO.Extension.IsEqual(Epsilon_cm_eps_cm, 0.15, 1e-10))
				kvc = 0;
			else if (GALVENO.Extension.IsEqual(Epsilon_cm_eps_cm, 0.3, 1e-10))
				kvc = 1;
			else if (GALVENO.Extension.IsEqual(Epsilon_cm_eps_cm, 0.5, 1e-10))
				kvc = 2;
			else if (GALVENO.Extension.IsEqual(Epsilon_cm_eps_cm, 0.7, 1e-10))
				kvc = 3;
			else
				throw new System.NotSupportedException(ErrorMessages.GetString(820));

			// Item1 holds kl and Item2 holds kvc.
			return Tuple.Create(kl, kvc);
		}
	}
}
