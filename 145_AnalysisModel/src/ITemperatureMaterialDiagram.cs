namespace AnalysisModel
{
    /// <summary>
    /// A material diagram valid at a temperature (TemperatureMaterialDiagram).
    /// </summary>
    public interface ITemperatureMaterialDiagram
    {
        double Temperature { get; }

        int DiagramId { get; }
    }
}
