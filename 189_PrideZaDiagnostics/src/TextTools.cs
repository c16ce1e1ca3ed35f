using System;

namespace PrideZa.Diagnostics
{
	public static class TextTools
	{
		/// <summary>Writes a version as major.minor.build.revision (the parts it has).</summary>
		public static string FormatData(this Version version)
		{
			return version == null ? string.Empty : version.ToString();
		}
	}
}
