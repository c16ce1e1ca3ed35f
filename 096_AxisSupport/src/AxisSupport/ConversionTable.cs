/*
 * Holds two ConversionDictionaryInt tables, one for cross-sections and one for materials. Init
 * replaces both with new empty instances, so calling it again drops all earlier entries.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using PrideZa.Plugin;

namespace AxisSupport
{
    public class ConversionTable
    {
        private ConversionDictionaryInt tableCrossSection;
        public ConversionDictionaryInt TableCrossSection { get => tableCrossSection; set => tableCrossSection = value; }

        private ConversionDictionaryInt tableMaterials;
        public ConversionDictionaryInt TableMaterials { get => tableMaterials; set => tableMaterials = value; }

        public ConversionTable()
        {            
            Init();
        }

        public void Init()
        {
            TableCrossSection = new ConversionDictionaryInt();
            TableMaterials = new ConversionDictionaryInt();
        }
    }
}
