using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common.Models
{
    public class PredictorParametersDal
    {
        /// <summary>
        /// Template uuid
        /// </summary>
        public string TemplateUuid { get; set; }

        /// <summary>
        /// template name - can be use as file name
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// Each sample pairs member data, template parameters and a load for one prediction
        /// request.
        /// </summary>
        public List<Sample> Samples { get; set; }
    }
}
