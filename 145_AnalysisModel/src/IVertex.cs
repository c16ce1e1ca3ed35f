namespace AnalysisModel
{
    /// <summary>
    /// A vertex of polygonal shell elements (Vertex).
    /// </summary>
    public interface IVertex : IAnalysisElemBase
    {
        double X { get; set; }

        double Y { get; set; }

        double Z { get; set; }

        int McID { get; set; }

        bool LongFormat { get; set; }

        bool Equals(double x, double y, double z, double tolerance = 0.0001);
    }
}
