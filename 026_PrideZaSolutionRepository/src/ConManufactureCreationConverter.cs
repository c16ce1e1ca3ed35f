using PrideZa.ConDesignProposer.Common;
using Newtonsoft.Json.Converters;
using System;

namespace PrideZa.SolutionRepository
{
    /// <summary>
    /// Newtonsoft converter for <see cref="IConManufacture"/>
    /// </summary>
    internal class ConManufactureCreationConverter : CustomCreationConverter<IConManufacture>
    {
        private ITemplateStorage myTemplateStorage;

        public ConManufactureCreationConverter(ITemplateStorage templateStorage)
        {
            this.myTemplateStorage = templateStorage;
        }

        /// <summary>
        /// Create a new instance of ConManufactureTemplateProvider that loads template content from template storage
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public override IConManufacture Create(Type objectType)
        {
            // Every IConManufacture in the local JSON becomes a provider bound to the shared
            // storage, so GUID template references can be resolved lazily.
            return new ConManufactureTemplateProvider(myTemplateStorage);
        }
    }

    /// <summary>
    /// Load template from ITemplateStorage
    /// </summary>
    internal class ConManufactureTemplateProvider : ConManufacture
    {
        private ITemplateStorage myTemplStorage;

        public ConManufactureTemplateProvider(ITemplateStorage templStorage)
        {
            myTemplStorage = templStorage;
        }

        override public string GetTemplate()
        {
            // A ConnectionTemplate that parses as a GUID is a reference to storage; any other
            // non-null value is treated as the template content itself and returned unchanged.
            if (ConnectionTemplate != null && Guid.TryParse(ConnectionTemplate, out Guid guid))
            {
                // The resolved content overwrites the GUID, so storage is read at most once per
                // instance and later calls return the cached content.
                ConnectionTemplate = myTemplStorage.GetTemplate(guid);
            }
            return ConnectionTemplate;
        }
    };
}
