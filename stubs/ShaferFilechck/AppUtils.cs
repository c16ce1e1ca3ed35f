// Stands in for AppUtils, the helper class of the licence library's SDK that 001's
// SyneLin.LTools.Shafer calls: it builds the library's open parameters and the security offset of
// its return codes. The stand-in library (ShaferFilechck.c) shifts no codes, so its offset is 0.
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace SyneLin.LTools
{
	public static class AppUtils
	{
		/// <summary>
		/// The parameters as XML: one element per parameter, named by its key, inside an element
		/// named <paramref name="tagName"/>.
		/// </summary>
		public static string ConstructXMLVariableTag(Dictionary<string, string> parameters, string tagName)
		{
			var xml = new StringBuilder();
			xml.Append('<').Append(tagName).Append('>');
			foreach (KeyValuePair<string, string> parameter in parameters)
			{
				xml.Append('<').Append(parameter.Key).Append('>')
					.Append(SecurityElement.Escape(parameter.Value ?? string.Empty))
					.Append("</").Append(parameter.Key).Append('>');
			}
			xml.Append("</").Append(tagName).Append('>');
			return xml.ToString();
		}

		/// <summary>The offset the stand-in library adds to its return codes: none.</summary>
		public static uint CalculateSecurityOffSet(uint transactionId, uint x, uint y, uint z)
		{
			return 0;
		}
	}
}
