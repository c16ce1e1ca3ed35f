using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn.DataContract.CostEstimationData
{
    /// <summary>
    /// Cost estimation results of a connection; a new (or cloned) contract starts with empty
    /// results. What the results hold is shown by no caller.
    /// </summary>
    [DataContract]
    public class CostEstimationResults
    {
    }
}
