namespace AnalysisModel
{
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// A material diagram given by points (MaterialDiagram).
    /// </summary>
    public interface IMaterialDiagram : IAnalysisElemBase
    {
        List<Point> Values { get; set; }

        bool LongFormat { get; set; }
    }
}
