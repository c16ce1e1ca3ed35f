using PrideZa.ConDesignProposer.Common.Models;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Predicts the capacity of a design item's connection for given members and loads.
    /// </summary>
    public interface ICapacityPredictorMachineLearningService
    {
        /// <summary>
        /// Prepares the service for the model of the given name (null: the default model).
        /// </summary>
        Task Init(string modelName, CancellationToken cancellationToken);

        Task<PredictionResultsDals> Predict(PredictorParametersDal predictorParameters, CancellationToken cancellationToken);
    }
}
