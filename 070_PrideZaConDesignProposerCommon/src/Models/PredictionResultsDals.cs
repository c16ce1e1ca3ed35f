using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common.Models
{
    /// <summary>
    /// result of prediction
    /// </summary>
    public class PredictionResultsDals : List<PredictionResultsDal>
    {
    }
}
