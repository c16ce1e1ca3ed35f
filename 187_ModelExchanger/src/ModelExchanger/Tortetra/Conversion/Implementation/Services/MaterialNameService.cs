/*
 * Splits and joins material names that carry a quality in a trailing brace suffix, so "Mat{Q}"
 * gives name "Mat" and quality "Q". Both getters share one compiled regex and return the input
 * unchanged when there is no non-blank suffix. The third method joins a name and a quality back
 * into one string.
 */
using System.Text.RegularExpressions;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Services {
    public sealed class MaterialNameService : IMaterialNameService {
        /// <summary>
        /// The name group is greedy, so only the last brace pair is the quality: "A{x}{y}" gives
        /// name "A{x}" and quality "y".
        /// </summary>
        public static Regex NameWithQualityRegex = new Regex(@"^(?<name>.+)(\{(?<quality>.*?)\})$", RegexOptions.Compiled);

        public string GetAdmMaterialNameFromSenMaterialName(string senMaterialName) {
            if (string.IsNullOrWhiteSpace(senMaterialName)) {
                return senMaterialName;
            }

            Match match = NameWithQualityRegex.Match(senMaterialName);

            // A blank quality such as "A{}" or "A{ }" counts as no quality, so the whole string
            // comes back.
            if (!match.Success || string.IsNullOrWhiteSpace(match.Groups["quality"].Value)) {
                return senMaterialName;
            }

            return match.Groups["name"].Value;
        }

        public string GetAdmMaterialQualityFromSenMaterialName(string senMaterialName) {
            if (string.IsNullOrWhiteSpace(senMaterialName)) {
                return senMaterialName;
            }

            Match match = NameWithQualityRegex.Match(senMaterialName);

            // Without a quality the full input is returned rather than an empty string, so the
            // quality then equals the name.
            if (!match.Success || string.IsNullOrWhiteSpace(match.Groups["quality"].Value)) {
                return senMaterialName;
            }

            return match.Groups["quality"].Value;
        }

        public string GetSenMaterialNameFromAdmMaterial(string admMaterialName, string admMaterialQuality) {
            // A name equal to its quality is written plainly, which matches what the getters
            // return for a string with no suffix, so "A" round-trips as "A".
            return admMaterialName != admMaterialQuality
                             ? admMaterialName + "{" + admMaterialQuality + "}"
                             : admMaterialName;
        }
    }
}
