using System;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Line2 metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PLLConverter : StraightConverter
    {
        public PLLConverter()
        {
            Key = GALVENO.Units.UnitsEnum.Length;
        }

        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">Value in metric units</param>
        /// <returns>Value converted to selected unit.</returns>
        protected override double ConvertValue(double value)
        {
            // The conversion factor for 1 metre is squared and used as an area factor. Example: a
            // factor of 1000 for mm gives 1e6, so 2 m² becomes 2,000,000 mm².
            return Math.Pow(UnitDataControler.Instance.Convert(Key, 1), 2) * value;
        }

        /// <summary>
        /// Converts the specified value back.
        /// </summary>
        /// <param name="value">Value in selected units.</param>
        /// <returns>Value converted to metric.</returns>
        protected override double ConvertValueBack(double value)
        {
            // The inverse factor is squared the same way, which keeps ConvertValueBack the inverse
            // of ConvertValue.
            double divider = Math.Pow(UnitDataControler.Instance.ConvertBack(Key, 1), 2);
            return value * divider;
        }

        /// <summary>
        /// Gets the sign from selected unit.
        /// </summary>
        /// <param name="udi">An IUnitsDataItem.</param>
        /// <returns>The sign.</returns>
        protected override string GetSign(IUnitsDataItem udi)
        {
            // Plain-text signs use a literal "2" after the unit, not a superscript.
            return udi.SelectedUnit.Sign + "2";
        }

        /// <summary>
        /// Converts the HTML sign from selected unit.
        /// </summary>
        /// <param name="udi">An IUnitsDataItem.</param>
        /// <returns>The HtmlSign parsed to string.</returns>
        protected override string GetHtmlSign(IUnitsDataItem udi)
        {
            var unit = udi.SelectedUnit;
            // The HTML sign is preferred, with the plain sign as fallback. Only the exponent is
            // wrapped in sup.
            return (unit.HtmlSign ?? unit.Sign) + "<sup>2</sup>";
        }
    }
}
