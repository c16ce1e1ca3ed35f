using GALVENO;
using SyneLin.OpenModel;
using CountryCode = SyneLin.OpenModel.CountryCode;
using System.Collections.Generic;

namespace PrideZa.Store.Services
{
    /// <summary>
    /// Interface of service for conversion between old internal format that uses to save BIM file and new one (PrideZa.Store)
    /// </summary>
    public interface IConversionService
    {
        /// <summary>
        /// Initialize a singleton instance with Open model inside. The class contain static variable Instance
        /// </summary>
        /// <param name="openModel">Open model from BIM file. If openModel is null then a new model is created with CountryCode set to countryCode</param>
        /// <param name="appName">Unique app name</param>
        /// <param name="countryCode">If openModel is null then a new model is created with CountryCode set to countryCode</param>
        void InitInstanceForModel(OpenModel openModel, string appName, CountryCode countryCode);

        /// <summary>
        /// Create new OpenModel as external one to use it in JoinTool and fill it with data from HilightedConnections
        /// </summary>
        void InitInstanceForEdit(CountryCode countryCode);

        /// <summary>
        /// Get list of connection that are influence by conversion
        /// </summary>
        List<IConversionItem> GetConversionReport();

        /// <summary>
        /// Convert all items and returns converted OpenModel
        /// </summary>
        OpenModel Converse();

        /// <summary>
        /// Open a table of connection to edit
        /// </summary>
        void EditTable();
    }
}
