using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// The SteelUS class is a sealed class that inherits from the Steel class. 
    /// The SteelUS class represents the steel settings for a specific project, including project identification, code settings, check settings, cost settings, design settings, fire design settings, imperfection details settings, load settings, material settings, model settings, calculation common settings, calculation settings, and output settings.
    /// </summary>
    public sealed class SteelUS : Steel
    {
        /// <summary>
        /// Calculation setting.
        /// </summary>
        public CalculationUS Calculation { get; set; }

        /// <inheritdoc />
        [KeySuffix("US")]
        public override Cost Cost { get; set; }

        /// <summary>
        /// Seismic setting.
        /// </summary>
        public SeismicityUS Seismicity { get; set; }

        /// <inheritdoc />
        [KeySuffix("US")]
        public override Design Design { get; set; }

        /// <inheritdoc />
        [KeySuffix("US")]
        public override Materials Materials { get; set; }
    }
}
