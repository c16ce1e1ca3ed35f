using System;
using ElroLia;
using PrideZa.Plugin.Messages;
using PrideZa.Plugin;
using ElroLiaToIOMLib;
using SyneLin.OpenModel;
using SyneLin.MprlModel;
using PrideZa_BIM_ConverterAxis_To_IOM;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts cross-sections into the open model, looking up existing ones in the element storage
    /// under the "ElroLia" source.
    /// </summary>
    class AxisCssToIdeaCssConverter
    {
        /// <summary>
        /// All dependencies are stored as given; none is checked for null here, so a null only
        /// fails at first use.
        /// </summary>
        public AxisCssToIdeaCssConverter(PrideZa.Plugin.ModelBIM modelBIM, ConversionTable conversionTable, SyneLin.OpenModel.CountryCode countryCode, ICrossSectionParameterFactory cspf, IGeneralCrossSectionService generalCssService, SyneLin.MprlModel.IStorage storage)
        {
            m_ModelBIM = modelBIM;
            m_ConversionTable = conversionTable;
            m_CountryCode = countryCode;
            m_crossSectionFactory = cspf;
            m_generalCrossSectionService = generalCssService;
            m_storage = storage;
        }

        /// <summary>
        /// Find cross-section in element storage.
        /// </summary>
        /// <param name="cssName">cross-section name</param>
        /// <returns>true if the cross-section was found</returns>
        bool IsUniqueName(String cssName)
        {
            // Returns true when a match exists, so a true result means the name is already taken,
            // not that it is unique.
            return m_storage.SearchElement(new MprlFilter(), cssName, new string[1] { "ElroLia" }) != null;
        }

        /// <summary>
        /// Element storage with generated elements.
        /// </summary>
        private SyneLin.MprlModel.IStorage m_storage;

        /// <summary>
        /// Factory for parametric cross-sections.
        /// </summary>
        private ICrossSectionParameterFactory m_crossSectionFactory;

        /// <summary>
        /// Factory for general cross-sections.
        /// </summary>
        private IGeneralCrossSectionService m_generalCrossSectionService;

        /// <summary>
        /// The BIM model.
        /// </summary>
        private PrideZa.Plugin.ModelBIM m_ModelBIM;

        /// <summary>
        /// A conversion table between axis and IDEA IDs.
        /// </summary>
        private ConversionTable m_ConversionTable;

        /// <summary>
        /// Valid country code.
        /// </summary>
        private SyneLin.OpenModel.CountryCode m_CountryCode;
    }
}
