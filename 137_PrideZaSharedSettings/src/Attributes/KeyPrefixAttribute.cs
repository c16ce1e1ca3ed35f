using System;

namespace PrideZa.SharedSettings.Attributes
{
	/// <summary>
	/// Key part put before the name of each property of the class in the settings keys.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class KeyPrefixAttribute : Attribute
	{
		public KeyPrefixAttribute(string prefix)
		{
			Prefix = prefix;
		}

		public string Prefix { get; }
	}
}
