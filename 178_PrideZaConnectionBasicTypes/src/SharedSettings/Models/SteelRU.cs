using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// The SteelRU class is sealed and inherits from the Steel class. 
    /// SteelRU class represents the steel settings for a specific project, including project identification, code settings, check settings, cost settings, design settings, fire design settings, load settings, material settings, model settings, calculation common settings, calculation settings, and output settings.
    /// </summary>
    public sealed class SteelRU : Steel
    {
        /// <inheritdoc />
        [KeySuffix("RU")]
        public override Materials Materials { get; set; }

        /// <summary>
        /// Calculation setting.
        /// </summary>
        public CalculationRU Calculation { get; set; }

        /// <inheritdoc />
        [KeySuffix("RU")]
        public override Cost Cost { get; set; }

        /// <inheritdoc />
        [KeySuffix("RU")]
        public override Design Design { get; set; }
    }
}
