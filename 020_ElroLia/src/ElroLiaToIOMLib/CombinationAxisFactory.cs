/*
 * Picks and drives the code-specific builder that turns ElroLia load combinations into open-model
 * combinations. CreateFactory is the only public way in and returns the Eurocode builder.
 * Subclasses supply CreateInternal, and GetCombinationName gives every combination a non-empty
 * name. Dispose(true) runs ReleaseResources and stops finalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
	public abstract partial class CombinationAxisFactory : IDisposable
	{
		/// <summary>
		/// The version numbers, the ElroLia combination pointer and the load case list all go
		/// unchanged to the Eurocode builder.
		/// </summary>
		unsafe public static CombinationAxisFactory CreateFactory(CountryCode countryCode, int avmMajorVersion, int avmMinorVersion, IElroLiaLoadCombinations* avmCombinations, IList<LoadCase> loadCases)
		{
			// Only the Eurocode is handled; every other code fails here before any ElroLia data is
			// read.
			if (countryCode != CountryCode.ECEN)
			{
				throw new ArgumentException(string.Format("{0} is not supported code", countryCode), "countryCode");
			}

			return new CombinationAxisFactoryEc(avmMajorVersion, avmMinorVersion, avmCombinations, loadCases);
		}

		/// <summary>
		/// Create IDEA combination.
		/// </summary>
		/// <param name="id">combination ID</param>
		/// <param name="avmCombinationType">combination type from ElroLia</param>
		/// <returns>IDEA combination</returns>
		protected unsafe abstract CombiInput CreateInternal(int id, ECombinationType avmCombinationType);

		/// <summary>
		/// Create combination name.
		/// </summary>
		/// <param name="name">name from ElroLia</param>
		/// <param name="uid">unique identifier</param>
		/// <param name="avmCombinationType">type of combination</param>
		/// <returns>combitaion name</returns>
		unsafe private string GetCombinationName(_bstr_t* name, int uid, ECombinationType avmCombinationType)
		{

			string nameResult = null;
			// The first eight bytes at name are read as a pointer to the text; a zero pointer
			// leaves nameResult null and so falls through to the generated name.
			if ((IntPtr)(void*)(*(long*)name) != IntPtr.Zero)
			{
				nameResult = new string((sbyte*)(*(long*)name));
				// A name that is only a NUL character becomes "CB" plus the uid, for example
				// "CB12".
				if (nameResult.Length == 1 && nameResult[0] == '\0')
				{
					nameResult = string.Format("CB{0}", uid);
				}
			}

			// Null, empty or blank names are replaced by "CO" plus uid plus a type suffix, so uid
			// 7 of type ecomb_SLSQuasi gives "CO7 /SLS quasi".
			if (string.IsNullOrWhiteSpace(nameResult))
			{
				string type;

				switch (avmCombinationType)
				{
					case ECombinationType.ecomb_ULSFundam:
						type = "/ULS";
						break;
					case ECombinationType.ecomb_SLSFreq:
						type = "/SLS freq";
						break;
					case ECombinationType.ecomb_SLSQuasi:
						type = "/SLS quasi";
						break;
					case ECombinationType.ecomb_ULSSeism:
						type = "/ULS seism";
						break;
					case ECombinationType.ecomb_ULSAcc:
						type = "/ULS acc";
						break;
					case ECombinationType.ecomb_SLSChar:
						type = "/SLS char";
						break;
					// The default type and any unlisted type both get the "/ULS" suffix.
					case ECombinationType.ecomb_typeDefault:
						type = "/ULS";
						break;
					default:
						type = "/ULS";
						break;
				}
				nameResult = string.Format("CO{0} {1}", uid, type);
			}
			return nameResult;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			// SuppressFinalize means a finalizer never runs a second release after an explicit
			// Dispose.
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		unsafe private IElroLiaLoadCombinations* m_avmCombinations;

		private int m_avmMajorVersion;
		private int m_avmMinorVersion;

		IList<LoadCase> m_loadCases;
	}
}
