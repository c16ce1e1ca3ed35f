using System;
using SyneLin.WsLibCssService;

namespace PrideZa.BasicTypes.StructModel.DesignCodes
{
	/// <summary>
	/// Reads a design code from its name, so that a new code is known by every service as soon as
	/// it is added to <see cref="CodeType"/>.
	/// </summary>
	public static class CodeTypeParser
	{
		/// <summary>
		/// Parses the name of a design code (case is ignored); throws ArgumentException for a name
		/// that is not a code.
		/// </summary>
		public static CodeType ParseCodeType(string designCode)
		{
			if (!TryParseCodeType(designCode, out CodeType code))
			{
				throw new ArgumentException($"Unknown design code '{designCode}'.", nameof(designCode));
			}

			return code;
		}

		/// <summary>
		/// Parses the name of a design code (case is ignored); false for an empty string, a number
		/// or a name that is not a code.
		/// </summary>
		public static bool TryParseCodeType(string designCode, out CodeType code)
		{
			code = default(CodeType);
			if (string.IsNullOrWhiteSpace(designCode) || char.IsDigit(designCode.Trim()[0]) || designCode.Trim()[0] == '-')
			{
				return false;
			}

			return Enum.TryParse(designCode.Trim(), true, out code) && Enum.IsDefined(typeof(CodeType), code);
		}
	}
}
