using System;

namespace PrideZa.SharedSettings.Attributes
{
	/// <summary>
	/// Version of the stored form of a setting, written into its key ("...@02").
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CurrentVersionAttribute : Attribute
	{
		public CurrentVersionAttribute(int version)
		{
			Version = version;
		}

		public int Version { get; }
	}
}
