namespace AnalysisModel
{
    /// <summary>
    /// The property of a nonlinear bush element with bending (PBush21).
    /// </summary>
    public interface IPBush21 : IAnalysisElemBase
    {
        double KT { get; set; }

        double KS { get; set; }

        double KB { get; set; }

        double KTOR { get; set; }

        double FLT { get; set; }

        double KTN { get; set; }

        double FLC { get; set; }

        double KTC { get; set; }

        double FLS { get; set; }

        double KSN { get; set; }

        bool Ucrit { get; set; }

        double Ult { get; set; }

        double Uls { get; set; }

        double Ulc { get; set; }

        double MLB { get; set; }

        double KBN { get; set; }

        double Ulb { get; set; }

        bool Lin { get; set; }
    }
}
