namespace AnalysisModel
{
    /// <summary>
    /// An isotropic heat transfer material (MaterialHeatTransferIsotropic).
    /// </summary>
    public interface IMaterialHeatTransferIsotropic : IAnalysisElemBase
    {
        double K { get; set; }

        double Cp { get; set; }

        double Rho { get; set; }
    }
}
