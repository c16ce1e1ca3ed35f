/*
 * Holds three lookup dictionaries for an import: cross-sections and load cases keyed by string,
 * materials keyed by int. Init builds them, and the constructor calls it, so each property holds a
 * fresh empty dictionary until a setter replaces it.
 */
using SyneLin.OpenModel;
using PrideZa.Plugin;

namespace ElroLiaToIOMLib
{
    public class ConversionTable
    {
        private ConversionDictionaryString tableCrossSection;
        private ConversionDictionaryString tableLoadCases;
        private ConversionDictionaryInt tableMaterials;

        public ConversionDictionaryString TableCrossSection
        {
            get{ return tableCrossSection;}
            set{ tableCrossSection = value;}
        }
        public ConversionDictionaryString TableLoadCases
        {
            get{ return tableLoadCases;}
            set{ tableLoadCases = value;}
        }
        public ConversionDictionaryInt TableMaterials
        {
            get{ return tableMaterials;}
            set{ tableMaterials = value;}
        }

        public ConversionTable()
        {
            Init();
        }

        /// <summary>
        /// Swaps all three tables for new empty ones, dropping any earlier entries. Holders of the
        /// old instances keep the old contents.
        /// </summary>
        public void Init()
        {
            tableCrossSection = new ConversionDictionaryString();
            tableLoadCases = new ConversionDictionaryString();
            tableMaterials = new ConversionDictionaryInt();
        }
    }
}
