/*
 * Eurocode builder created by CombinationAxisFactory.CreateFactory for CountryCode.ECEN. It
 * translates each ElroLia combination type into a TypeOfCombiEC value.
 */
using System.Collections.Generic;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
	internal partial class CombinationAxisFactoryEc : CombinationAxisFactory
	{
		/// <summary>
		/// Nothing is added here; all four arguments are kept by the base class.
		/// </summary>
		unsafe internal CombinationAxisFactoryEc(int avmMajorVersion, int avmMinorVersion, IElroLiaLoadCombinations* avmCombinations, IList<LoadCase> loadCases)
			:base(avmMajorVersion,avmMinorVersion,avmCombinations,loadCases)
		{

		}

		/// <summary>
		/// Maps ElroLia combination types to Eurocode types; the default and unknown types both
		/// become the fundamental ULS type CM.
		/// </summary>
		private TypeOfCombiEC GetCombinationType(ECombinationType avmCombinationType)
		{
			switch (avmCombinationType)
			{
				case ECombinationType.ecomb_ULSFundam:
					return TypeOfCombiEC.CM;
				case ECombinationType.ecomb_SLSFreq:
					return TypeOfCombiEC.CZBF;
				case ECombinationType.ecomb_SLSQuasi:
					return TypeOfCombiEC.CZBQ;
				// Seismic ULS maps to SPEC and accidental ULS maps to Accidental; both SLS kinds,
				// frequent and quasi-permanent, get their own CZB variants.
				case ECombinationType.ecomb_ULSSeism:
					return TypeOfCombiEC.SPEC;
				case ECombinationType.ecomb_ULSAcc:
					return TypeOfCombiEC.Accidental;
				case ECombinationType.ecomb_SLSChar:
					return TypeOfCombiEC.CZB;
				case ECombinationType.ecomb_typeDefault:
					return TypeOfCombiEC.CM;
				default:
					return TypeOfCombiEC.CM;
			}
		}

	}
}
