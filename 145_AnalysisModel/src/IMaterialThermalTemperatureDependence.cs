namespace AnalysisModel
{
    /// <summary>
    /// The temperature dependence of a heat transfer material (MaterialThermalTemperatureDependence).
    /// </summary>
    public interface IMaterialThermalTemperatureDependence : IAnalysisElemBase
    {
        int KtId { get; set; }

        int CptId { get; set; }
    }
}
