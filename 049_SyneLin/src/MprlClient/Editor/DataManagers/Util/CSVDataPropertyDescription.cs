/*
 * Describes one CSV column: its quoted name and value type, plus the unit label and scale
 * coefficient that the constructor derives once from that type. Only Stress gets a coefficient
 * other than 1, formatted with the separators set in application settings; Enum columns use the
 * caller's text as their unit.
 */
using System.Globalization;
using SyneLin.MprlClient.Properties;

namespace SyneLin.MprlClient.Editor.DataManagers.Util
{
    public class CSVDataPropertyDescription
    {
        public string Name { get; set; }

        public CSVDataPropertyType CSVDataPropertyType { get; set; }

        //header data
        public string Unit { get; set; }

        public string CustomUnitText { get; set; }

        //value data
        public string UnitCoef { get; set; }

        public CSVDataPropertyDescription(string name, CSVDataPropertyType csvDataPropertyType, string customUnitText = "")
        {
            Name = name;
            CSVDataPropertyType = csvDataPropertyType;
            CustomUnitText = customUnitText;
            // Unit and UnitCoef are set only here; changing CSVDataPropertyType or CustomUnitText
            // later does not refresh them.
            GetStrData();
        }

        /// <summary>
        /// The "G" format never inserts group separators, so only the configured decimal separator
        /// can appear; 1e6 formats as "1000000".
        /// </summary>
        private string Double(double input)
        {
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = Settings.Default.DecimalSeparator;
            provider.NumberGroupSeparator = Settings.Default.NumberGroupSeparator;
            return input.ToString("G", provider);
        }

        private void GetStrData()
        {
            switch (CSVDataPropertyType)
            {
                case CSVDataPropertyType.Stress:
                    Unit = "\"MPa\"";
                    UnitCoef = Double(1e6);
                    break;
                case CSVDataPropertyType.UnitMass:
                    Unit = "\"kg/m3\"";
                    UnitCoef = "1";
                    break;

                case CSVDataPropertyType.Number:
                case CSVDataPropertyType.Boolean:
                    Unit = "-";
                    UnitCoef = "1";
                    break;

                // Enum columns show the caller's text, such as the list of allowed names, in place
                // of a unit.
                case CSVDataPropertyType.Enum:
                    Unit = CustomUnitText;
                    UnitCoef = "1";
                    break;
                // Any other type gets empty unit and coefficient strings.
                default:
                    Unit = "";
                    UnitCoef = "";
                    break;
            }
        }
    }
}
