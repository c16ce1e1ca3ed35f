using System;
using System.Collections.Generic;
using PrideZa.Plugin;

namespace PrideZa.PluginsTools.CrossSectionConversions
{
	/// <summary>Collects the converters of a plug-in, in the order they are to be tried.</summary>
	public class CssConversionBuilder
	{
		private readonly IPluginLogger logger;
		private readonly List<ICssConverter> converters = new List<ICssConverter>();

		public CssConversionBuilder(IPluginLogger logger)
		{
			this.logger = logger;
		}

		public CssConversionBuilder Register(ICssConverter converter)
		{
			converters.Add(converter ?? throw new ArgumentNullException(nameof(converter)));
			return this;
		}

		public CssConversions Build()
		{
			return new CssConversions(converters, logger);
		}
	}

	/// <summary>The converters of a plug-in: a name goes to the first converter whose family it is.</summary>
	public class CssConversions
	{
		private readonly IReadOnlyList<ICssConverter> converters;
		private readonly IPluginLogger logger;

		internal CssConversions(IEnumerable<ICssConverter> converters, IPluginLogger logger)
		{
			this.converters = new List<ICssConverter>(converters);
			this.logger = logger;
		}

		/// <summary>The library's name of the section, or the name as it is when no converter knows it.</summary>
		public string ConvertCrossSectionName(string name)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				return name;
			}
			foreach (ICssConverter converter in converters)
			{
				if (converter.TryConvert(name, out string converted))
				{
					logger?.LogDebug($"Cross-section '{name}' converted to '{converted}' by {converter.GetType().Name}");
					return converted;
				}
			}
			logger?.LogDebug($"Cross-section '{name}' kept: no converter knows it");
			return name;
		}
	}
}
