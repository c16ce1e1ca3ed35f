using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// Xml class for storage of the user steel settings paprameters for Indonesia code
    /// </summary>
    public sealed class SteelIND : Steel
    {
        /// <inheritdoc />
        [KeySuffix("IND")]
        public override Design Design { get; set; }

        /// <inheritdoc />
        [KeySuffix("IND")]
        public override Cost Cost { get; set; }

        /// <inheritdoc />
        [KeySuffix("IND")]
        public override Materials Materials { get; set; }

        /// <summary>
        /// Calculation setting
        /// </summary>
        public CalculationIND Calculation { get; set; }
    }
}
