/*
 * Splits text into lines and drops empty ones, so "a\r\n\r\nb" yields two entries.
 */
namespace GALVENO.UI.Common
{
	using System;

	public class StringHelper
	{
		public static string[] ParseLine(string source)
		{
			char[] separator = new char[] { '\n', '\r' };

			var values = source.Split(separator, StringSplitOptions.RemoveEmptyEntries);

			return values;
		}
	}
}
