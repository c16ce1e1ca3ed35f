namespace AnalysisModel
{
    /// <summary>
    /// The tension stiffening parameters of a set of 1D elements (the model keeps them by id for
    /// the run, MapTensionStiffeningParametersData).
    /// </summary>
    public class TensionStiffeningParameters
    {
    }
}
