/*
 * Implements the capacity-prediction service with no work: Init completes at once and Predict
 * returns an empty result list, whatever model name, parameters or token are given.
 */
using PrideZa.ConDesignProposer.Common.Models;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common.Impl
{
    /// <summary>
    /// Dummy
    /// </summary>
    public class DummyCapacityPredictorMachineLearningService : ICapacityPredictorMachineLearningService
    {
        public Task Init(string modelName, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public Task<PredictionResultsDals> Predict(PredictorParametersDal predictorParameters, CancellationToken cancellationToken)
        {
            return Task.FromResult(new PredictionResultsDals());
        }
    }
}
