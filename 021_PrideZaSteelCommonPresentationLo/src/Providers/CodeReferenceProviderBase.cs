/*
 * Holds the lookup shared by the providers: it finds a reference text by key in an edition's
 * dictionary. It then replaces each {Name} placeholder in that text with the string of that name
 * from the localized resources.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text.RegularExpressions;
using PrideZa.SteelCommon.PresentationLogic.Properties;
using JetBrains.Annotations;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers
{
    public abstract class CodeReferenceProviderBase
    {
        protected static string GetReference<T>([NotNull] T key, Dictionary<T, string> resource)
            where T : Enum
        {
            // A null dictionary from an unsupported edition, or an absent key, gives an empty
            // string instead of an error.
            if (resource == null || !resource.TryGetValue(key, out string value))
            {
                return string.Empty;
            }

            return GetTranslatedReference(value);
        }

        public static string GetTranslatedReference(string input)
        {
            if (string.IsNullOrWhiteSpace(input) || !input.Contains("{"))
            {
                return input;
            }

            var resourceManager = Resources.ResourceManager;

            // matches reference keys in brackets like {Connection} and substitutes them with localized resources
            var regex = new Regex(@"\{(.*?)\}");
            // The lazy pattern stops at the first closing brace, so "Table {A} and {B}" looks up A
            // and B separately; an unknown name throws ArgumentException rather than leaving the
            // braces in place.
            return regex.Replace(
                input,
                match =>
                {
                    var key = match.Groups[1].Value;

                    // get translated reference
                    string translatedReference = resourceManager.GetString(key);

                    if (translatedReference == null)
                    {
                        throw new ArgumentException($"Given name ({key}) was not found within resources.");
                    }

                    return translatedReference;
                });
        }
    }
}
