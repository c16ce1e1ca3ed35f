namespace DotNetKit
{
	/// <summary>
	/// A language of the host application, named by its code (the "enu" of "lang_enu.dll").
	/// </summary>
	public class TeklaLanguage
	{
		private TeklaLanguage(string name)
		{
			Name = name;
		}

		public string Name { get; }

		/// <summary>Null for an empty code.</summary>
		public static TeklaLanguage CreateLanguage(string code)
		{
			if (string.IsNullOrWhiteSpace(code))
			{
				return null;
			}
			return new TeklaLanguage(code.Trim());
		}
	}
}
