using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using ElroLia;
using PrideZa.Plugin;


namespace ElroLiaToIOMLib
{
    class AxisCssToIdeaCssConverter
    {
        private ConversionTable m_ConversionTable;
        private CountryCode m_CountryCode;
        private ModelBIM m_ModelBIM;
        ICrossSectionParameterFactory m_crossSectionFactory;
        IGeneralCrossSectionService m_generalCrossSectionService;

        SyneLin.MprlModel.IStorage m_storage;

        /// <summary>
        /// Convert an Axis cross-section to IDEA cross-section
        /// </summary>
        /// <param name="modelBIM">Model in IDEA BIM format</param>
        /// <param name="conversionTable">Conversion table</param>
        /// <param name="countryCode">Country</param>
        public AxisCssToIdeaCssConverter(ModelBIM modelBIM, ConversionTable conversionTable, CountryCode countryCode, ICrossSectionParameterFactory cspf, IGeneralCrossSectionService generalCssService, SyneLin.MprlModel.IStorage storage)
        {
            m_ModelBIM = modelBIM;
            m_ConversionTable = conversionTable;
            m_CountryCode = countryCode;
            m_crossSectionFactory = cspf;
            m_generalCrossSectionService = generalCssService;
            m_storage = storage;
        }


        /// <summary>
        /// Returns true when a section with this name is found in the library under the "ElroLia"
        /// extension, and false when no match is found.
        /// </summary>
        private bool IsUniqueName(string cssName)
        {
            string[] mprlFileExtensions = { "ElroLia" };

            SyneLin.MprlModel.IMprlElementHeader mprlElementHeader = m_storage.SearchElement(new SyneLin.MprlModel.MprlFilter(), cssName, mprlFileExtensions);
            if (mprlElementHeader == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


    }
}
