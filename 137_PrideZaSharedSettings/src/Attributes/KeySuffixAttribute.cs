using System;

namespace PrideZa.SharedSettings.Attributes
{
	/// <summary>
	/// Key part put after the name of the property in its settings keys.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class KeySuffixAttribute : Attribute
	{
		public KeySuffixAttribute(string suffix)
		{
			Suffix = suffix;
		}

		public string Suffix { get; }
	}
}
