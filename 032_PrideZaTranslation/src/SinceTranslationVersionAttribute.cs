using System;

namespace PrideZa.Translation
{
	/// <summary>
	/// Marks a property with the translation version from which its text exists (185's shapes:
	/// <c>[property: SinceTranslationVersion(3)]</c>).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class SinceTranslationVersionAttribute : Attribute
	{
		public SinceTranslationVersionAttribute(int version)
		{
			Version = version;
		}

		public int Version { get; }
	}
}
