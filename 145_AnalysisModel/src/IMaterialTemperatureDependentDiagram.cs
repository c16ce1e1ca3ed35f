namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A material diagram that depends on the temperature (MaterialTemperatureDependentDiagram).
    /// </summary>
    public interface IMaterialTemperatureDependentDiagram : IAnalysisElemBase
    {
        int TID { get; set; }

        IList<ITemperatureMaterialDiagram> Values { get; set; }
    }
}
