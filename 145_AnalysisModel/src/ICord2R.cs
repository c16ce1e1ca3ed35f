namespace AnalysisModel
{
    using GALVENO.Geometry3D;

    /// <summary>
    /// A rectangular coordinate system given by three points (CORD2R card, Cord2R).
    /// </summary>
    public interface ICord2R : IAnalysisElemBase
    {
        IPoint3D PointOrigin { get; set; }

        IPoint3D PointZX { get; set; }

        IPoint3D PointZ { get; set; }
    }
}
