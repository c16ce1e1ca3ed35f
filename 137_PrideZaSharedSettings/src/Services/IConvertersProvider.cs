using System;
using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Services
{
	/// <summary>
	/// The JSON converters of the settings values and which types are stored as one value.
	/// </summary>
	public interface IConvertersProvider
	{
		JsonConverter[] Converters { get; }

		bool IsFinalType(Type type);
	}
}
