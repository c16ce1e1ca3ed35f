namespace AnalysisModel
{
    /// <summary>
    /// The nonlinear (elastic-plastic) behaviour of a material (MaterialNonlinearity).
    /// </summary>
    public interface IMaterialNonlinearity : IAnalysisElemBase
    {
        int TID { get; set; }

        double Hardening { get; set; }

        double Limit { get; set; }

        bool Ucrit { set; }

        double Epmax { get; set; }

        double Epmin { set; }

        double Wsmax { set; }

        int Wtype { set; }

        double WtypeC1 { set; }

        double WtypeC2 { set; }

        bool WeldMat { get; set; }

        bool Dissipative { get; set; }

        bool IsHighStrengthSteel { get; set; }
    }
}
