using PrideZa.ConnectionBasicTypes.SharedSettings.Converters;
using Newtonsoft.Json;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
    /// <summary>
    /// Class <see cref="SteelConvertersHelper"/> represents helpers with steel converters.
    /// </summary>
    public static class SteelConvertersHelper
    {
        /// <summary>
        /// Method <see cref="GetSteelConverters"/> returns steel json converters.
        /// </summary>
        /// <returns>Array of json converters.</returns>
        public static JsonConverter[] GetSteelConverters()
        {
            // A new array and converters on each call, so callers may change the array without
            // affecting others.
            return new JsonConverter[] { new BoltDiameterCostConverter(), new PlateThicknessWeldCostConverter(), new SteelGradeUnitCostConverter() };
        }
    }
}
