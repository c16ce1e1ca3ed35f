/*
 * For the EN country code, returns every FireResistanceClassType value, ordered by underlying
 * value as Enum.GetValues gives them; any other country gets only R90, in a new list each call.
 */
using GALVENO.StructModel.Structure.FireExposure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Services.Setup
{
	public static class FireResistanceClassCollection
	{
		public static IList<FireResistanceClassType> GetFireResistanceClassCollection(CountryCode countryCode)
        {
			if (countryCode == CountryCode.EN)
			{
				return Enum.GetValues(typeof(FireResistanceClassType)).Cast<FireResistanceClassType>().ToList();
			}

			return new List<FireResistanceClassType> { FireResistanceClassType.R90 };
		}
    }
}
