using ConDesignBrowserUI.Properties;
using PrideZa.ConDesignProposer.Common;

namespace ConDesignBrowserUI.Helpers
{
	/// <summary>
	/// Provides mapping between different types.
	/// </summary>
	public static class Mapper
	{
		/// <summary>
		/// Maps <see cref="ConDesignSetType"/> to displayed name.
		/// </summary>
		/// <param name="designSetType">Design proposal type.</param>
		/// <returns>Name of <paramref name="designSetType"/> type.</returns>
		public static string MapDesignSetTypeToName(ConDesignSetType designSetType)
		{
			// Undefined values, such as casts from unlisted integers, get the invalid-set label
			// instead of throwing.
			switch (designSetType)
			{
				case ConDesignSetType.PrideZa:
					return Resources.PrideZa;
				case ConDesignSetType.Company:
					return Resources.Company;
				case ConDesignSetType.Private:
					return Resources.Private;
				case ConDesignSetType.Public:
					return Resources.Publish_PublicSet;
				default:
					return Resources.Publish_InvalidDesignSet;
			}
		}

		/// <summary>
		/// Maps code type to readable displayed name.
		/// </summary>
		/// <param name="codeType">Code type.</param>
		/// <returns>Name of <paramref name="codeType"/> type.</returns>
		public static string MapCodeTypeToName(string codeType)
		{
			// Matching is exact and case-sensitive, so null, empty or "en" return "Unknown".
			// Aliases collapse to one name; for example, "American" and "AISC" both give "AISC".
			var finalCodeName = "Unknown";
			switch (codeType)
			{
				case "EN":
				case "ECEN":
					finalCodeName = "EN";
					break;
				case "SIA":
					finalCodeName = "SIA";
					break;
				case "AISC":
				case "American":
					finalCodeName = "AISC";
					break;
				case "CSA":
				case "Canada":
					finalCodeName = "CSA";
					break;
				case "AUS":
				case "AS":
					finalCodeName = "AS";
					break;
				case "RUS":
				case "SP":
					finalCodeName = "SP";
					break;
				case "CHN":
				case "GB":
					finalCodeName = "GB";
					break;
				case "India":
				case "IS":
					finalCodeName = "IS";
					break;
				case "HKG":
					finalCodeName = "HKG";
					break;
				default:
					break;
			}

			return finalCodeName;
		}
	}
}
