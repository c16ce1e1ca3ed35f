/*
 * Validates a currency text entry, which must not parse as a number, must not be empty and must be
 * at most four characters long; the checks run in that order and the first failure's message is
 * returned.
 */
using PrideZa.SettingsUI.Properties;
using System.Globalization;
using System.Windows.Controls;

namespace PrideZa.SettingsUI.Validators
{
    public class CostCurrencyValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double tmp;

            if (double.TryParse(value.ToString(), out tmp))
            {
                return new ValidationResult(false, Resources.CurrencyCantBeNum);
            }

            if (string.IsNullOrEmpty(value.ToString()))
            {
                return new ValidationResult(false, Resources.CurrencyCantBeEmtyMsg);
            }

            // Example: "ABCDE" fails here, while "ABCD" passes.
            if (value.ToString().Length > 4)
            {
                return new ValidationResult(false, Resources.MaxChar4Msg);
            }

            return ValidationResult.ValidResult;
        }
    }
}
