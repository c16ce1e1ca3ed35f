/*
 * Records which steel code edition a project uses, per country, as serializable subclasses of an
 * abstract base, and turns those editions into display labels. The helper builds a record for
 * projects saved without one, casts a base record to its country subclass, and maps a code type
 * through that subclass's steel edition to a label; an unhandled country gives null and an
 * unhandled code type or edition gives an empty string.
 */
using SyneLin.WsLibCssService;
using GALVENO.StructModel.CodeEditions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GALVENO
{
	/// <summary>
	/// KnownType and XmlInclude let the data contract and XML serializers recognise both subclasses
	/// behind a CodeEditionData reference.
	/// </summary>
	[KnownType(typeof(CodeEditionDataAmerica))]
	[KnownType(typeof(CodeEditionDataCanada))]
	[XmlInclude(typeof(CodeEditionDataCanada))]
	[XmlInclude(typeof(CodeEditionDataAmerica))]
	public abstract class CodeEditionData
	{
	}

	public class CodeEditionDataAmerica : CodeEditionData
	{
		/// <summary>
		/// Builds a new instance on each access, so a caller changing it does not alter later
		/// defaults.
		/// </summary>
		public static CodeEditionDataAmerica Default
		{
			get
			{
				return new CodeEditionDataAmerica()
				{
					SteelCodeEdition = AmericanSubcode.LRFD16
				};
			}
		}

		public AmericanSubcode SteelCodeEdition { get; set;}

		public Enum ConcreteCodeEdition { get; set; }
		
	}

	public class CodeEditionDataCanada : CodeEditionData
	{
		public static CodeEditionDataCanada Default
		{
			get
			{
				return new CodeEditionDataCanada()
				{
					SteelCodeEdition = CanadianCodeEdition.CSA14
				};
			}
		}

		public CanadianCodeEdition SteelCodeEdition { get; set; }

		public Enum ConcreteCodeEdition { get; set; }
	}

	public static class CodeEditionDataHelper
	{
		/// <summary>
		/// Create CodeEditionData for oldProject that has not CodeEditionData
		/// </summary>
		public static CodeEditionData CreateCodeEditionDataForOldProject(CountryCode countryCode, AmericanSubcode subcode)
		{
			if (countryCode == CountryCode.American)
			{
				return new CodeEditionDataAmerica()
				{
					SteelCodeEdition = subcode
				};
			}

			// The subcode argument is not used here; Canadian projects always get CSA14.
			if (countryCode == CountryCode.Canada)
			{
				return new CodeEditionDataCanada()
				{
					SteelCodeEdition = CanadianCodeEdition.CSA14
				};
			}

			// Any other country yields null, so callers must handle a missing record.
			return null;
		}

		public static CodeEditionDataAmerica GetCodeEditionDataAmerica(this CodeEditionData data)
		{
			// The as cast gives null when data is null or belongs to another country.
			return data as CodeEditionDataAmerica;
		}

		public static CodeEditionDataCanada GetCodeEditionDataCanada(this CodeEditionData data)
		{
			return data as CodeEditionDataCanada;
		}

		public static bool ExistSteelCodeEditionDataForCodeType(CodeType codeType)
		{
			if (codeType == CodeType.American ||
				codeType == CodeType.Canada)
			{
				return true;
			}

			return false;
		}

		public static string GetCodeEditionStringByCodeType(CodeEditionData codeEditionData, CodeType codeType)
		{
			if (codeType == CodeType.American)
			{
				// codeEditionData must be a CodeEditionDataAmerica here, since a null cast result
				// makes the property access throw.
				return GetCodeEditionString((codeEditionData as CodeEditionDataAmerica).SteelCodeEdition);
			}

			if (codeType == CodeType.Canada)
			{
				return GetCodeEditionString((codeEditionData as CodeEditionDataCanada).SteelCodeEdition);
			}

			return string.Empty;
		}

		public static string GetCodeEditionString(Enum codeEdition)
		{
			// The is test checks the boxed value's runtime enum type, so LRFD16, for example,
			// enters this branch and returns "AISC 360-16 (LRFD)".
			if (codeEdition is AmericanSubcode)
			{
				switch (codeEdition)
				{
					case AmericanSubcode.ASD10:
						return "AISC 360-10 (ASD)";
					case AmericanSubcode.LRFD10:
						return "AISC 360-10 (LRFD)";
					case AmericanSubcode.ASD16:
						return "AISC 360-16 (ASD)";
					case AmericanSubcode.LRFD16:
						return "AISC 360-16 (LRFD)";
					case AmericanSubcode.ASD22:
						return "AISC 360-22 (ASD)";
					case AmericanSubcode.LRFD22:
						return "AISC 360-22 (LRFD)";
					default: break;
				}

				return string.Empty;
			}

			if (codeEdition is CanadianCodeEdition)
			{
				switch (codeEdition)
				{
					case CanadianCodeEdition.CSA14:
						return "CSA S16-14";
					case CanadianCodeEdition.CSA19:
						return "CSA S16:19";
					default: break;
				}

				return string.Empty;
			}

			// Null or any other enum type also yields an empty string.
			return string.Empty;
		}
	}
}
