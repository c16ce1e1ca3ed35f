/*
 * Supplies the design working life values to choose from: the EN country code gets a list that
 * depends on the national annex, and every other country gets only 100.
 */
using GALVENO.StructModel.Structure;
using System.Collections.Generic;

namespace GALVENO.Services.Setup
{
	public static class DesignWorkingLifeCollection
	{
		public static IList<int> GetDesignWorkingLife(CountryCode countryCode, NationalAnnexCode na)
        {
			if (countryCode == CountryCode.EN)
            {
				return GetDesignWorkingLifeEN(na);
			}

			return new List<int>() { 100 };
        }

		public static IList<int> GetDesignWorkingLifeEN(NationalAnnexCode na)
        {
			// Most annexes, and any annex not listed, give 50 and 100. Czech and Slovak add 80,
			// and Dutch adds 75. Each call builds a new list, so callers may change it freely.
			switch (na)
            {
				case NationalAnnexCode.EN:
				case NationalAnnexCode.Austria:
				case NationalAnnexCode.Belgium:
				case NationalAnnexCode.British:
				case NationalAnnexCode.Singapore:
				case NationalAnnexCode.Poland:
					return new List<int>() { 50, 100 };

				case NationalAnnexCode.Czech:
				case NationalAnnexCode.Slovak:
					return new List<int>() { 50, 80, 100 };

				case NationalAnnexCode.Dutch:
					return new List<int>() { 50, 75, 100 };

				default:
					return new List<int>() { 50, 100 };
			}
		}
	}
}
