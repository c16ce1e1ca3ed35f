/*
 * Builds the ordered key parts for a settings property: the declaring type's KeyPrefix value if
 * one is set, then the property name, then the property's own KeySuffix value if one is set.
 */
using System.Collections.Generic;
using System.Reflection;

using PrideZa.SharedSettings.Attributes;

namespace PrideZa.SharedSettings.Helpers
{
	internal static class PropertyKeyPartsGenerator
	{
		internal static IEnumerable<string> GetKeyPartsOfProperty(this PropertyInfo property)
		{
			var keyPrefixAttribute =
				property.DeclaringType.GetCustomAttribute<KeyPrefixAttribute>();
			if (keyPrefixAttribute != null)
			{
				yield return keyPrefixAttribute.Prefix;
			}

			yield return property.Name;

			var keySuffixAttribute =
				property.GetCustomAttribute<KeySuffixAttribute>();
			if (keySuffixAttribute != null)
			{
				yield return keySuffixAttribute.Suffix;
			}
		}
	}
}
