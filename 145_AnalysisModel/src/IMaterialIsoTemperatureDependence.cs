namespace AnalysisModel
{
    /// <summary>
    /// The temperature dependence of an isotropic material (MaterialIsoTemperatureDependence).
    /// </summary>
    public interface IMaterialIsoTemperatureDependence : IAnalysisElemBase
    {
        int AId { get; set; }
    }
}
