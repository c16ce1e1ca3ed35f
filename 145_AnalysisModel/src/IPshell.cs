namespace AnalysisModel
{
    /// <summary>
    /// The property of shell elements (PSHELL card, Pshell).
    /// </summary>
    public interface IPshell : IAnalysisElemBase
    {
        int IdMaterialMembrane { get; set; }

        int IdMaterialBending { get; set; }

        double Thickness { get; set; }

        double BendingMomentInertiaRatio { get; set; }

        double TransverseInertiaRatio { get; set; }

        int IdMaterialFoundation { get; set; }

        bool Weld { get; set; }

        double Clw { get; set; }
    }
}
