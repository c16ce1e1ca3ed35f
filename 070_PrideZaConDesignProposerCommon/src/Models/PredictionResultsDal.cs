using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common.Models
{
    public class PredictionResultsDal
    {
        /// <summary>
        /// list of condition
        /// </summary>
        public List<Condition> Conditions { get; set; }

        /// <summary>
        /// true if all conditions valid
        /// </summary>
        public bool AllConditionsValid { get; set; }

        /// <summary>
        /// UserLoadCoefCapacity
        /// </summary>
        public double? UserLoadCoefCapacity { get; set; }
    }
}
