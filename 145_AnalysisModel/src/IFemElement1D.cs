namespace AnalysisModel
{
    using GALVENO.Geometry3D;

    /// <summary>
    /// A 1D element between two nodes (CBAR or CROD card, FemElement1D; a bush, CBush).
    /// </summary>
    public interface IFemElement1D : IAnalysisElemBase
    {
        FemElement1DType Type { get; set; }

        int IdBeginNode { get; set; }

        int IdEndNode { get; set; }

        int IdPhysicalType1D { get; set; }

        double DirectionX { get; set; }

        double DirectionY { get; set; }

        double DirectionZ { get; set; }

        double DirectionXPrinciple { get; set; }

        double DirectionYPrinciple { get; set; }

        double DirectionZPrinciple { get; set; }

        double EccentricityBeginX { get; set; }

        double EccentricityBeginY { get; set; }

        double EccentricityBeginZ { get; set; }

        double EccentricityEndX { get; set; }

        double EccentricityEndY { get; set; }

        double EccentricityEndZ { get; set; }

        Vector3D EccentricityBegin { get; set; }

        Vector3D EccentricityEnd { get; set; }

        double Length { get; set; }

        double Alpha { get; set; }

        PrestressingType TypeOfPrestressing { get; set; }
    }
}
