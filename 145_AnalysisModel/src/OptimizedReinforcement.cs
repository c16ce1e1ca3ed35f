using System.Collections.Generic;

namespace AnalysisModel
{
    /// <summary>
    /// Optimized reinforcement
    /// </summary>
    public class OptimizedReinforcement : IOptimizedReinforcement
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operationId"></param>
        /// <param name="origNoOfLayers"></param>
        /// <param name="origNoInLayer"></param>
        /// <param name="origDiamName"></param>
        /// <param name="origAreaTot"></param>
        /// <param name="originalReinforcementList"></param>
        public OptimizedReinforcement(int operationId, int origNoOfLayers, int origNoInLayer, string origDiamName, double origAreaTot, IList<object> originalReinforcementList)
        {
            // All values are captured once; the properties are get-only, so an instance is
            // immutable apart from the list contents.
            this.OperationId = operationId;
            this.OriginalNumberOfLayers = origNoOfLayers;
            this.OriginalNumberInLayer = origNoInLayer;
            this.OriginalDiameterName = origDiamName;
            this.OriginalAreaTot = origAreaTot;
            // The list reference is stored as given, so later changes made by the caller remain
            // visible through this property.
            this.OriginalReinforcementList = originalReinforcementList;
        }

        /// <summary>
        /// Gets the operationId.
        /// </summary>
        public int OperationId { get; }

        /// <summary>
        /// Gets the original number of layers.
        /// </summary>
        public int OriginalNumberOfLayers { get; }

        /// <summary>
        /// Gets the original number in layer.
        /// </summary>
        public int OriginalNumberInLayer { get; }

        /// <summary>
        /// Gets the original diameter name.
        /// </summary>
        public string OriginalDiameterName { get; }

        /// <summary>
        /// Gets the original area of reinforcement.
        /// </summary>
        public double OriginalAreaTot { get; }

        /// <summary>
        /// Gets the original reinforcement list.
        /// </summary>
        public IList<object> OriginalReinforcementList { get; }
    }
}
