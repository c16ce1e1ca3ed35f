using System;

namespace PrideZa.Translation
{
	/// <summary>
	/// Gives a property its XML name and the number of its text (185's shapes:
	/// <c>[property: XmlProperty("web_thickness", 2272)]</c>).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class XmlPropertyAttribute : Attribute
	{
		public XmlPropertyAttribute(string name, int textId)
		{
			Name = name;
			TextId = textId;
		}

		public string Name { get; }

		public int TextId { get; }
	}
}
