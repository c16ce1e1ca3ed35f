namespace AnalysisModel
{
    /// <summary>
    /// The property of a nonlinear bush element of a bolt (PBush20).
    /// </summary>
    public interface IPBush20 : IAnalysisElemBase
    {
        double KT { get; set; }

        double KS { get; set; }

        double FLT { get; set; }

        double KTN { get; set; }

        double FLC { get; set; }

        double KTC { get; set; }

        double FLS { get; set; }

        double KSN { get; set; }

        bool Ucrit { get; set; }

        double Ult { get; set; }

        double Uls { get; set; }

        double Mmm { get; set; }

        int Mtype { get; set; }

        bool Prestr { get; set; }

        bool Fric { get; set; }

        double Fpre { get; set; }

        double Mu { get; set; }

        double Alpha { get; set; }

        double Beta { get; set; }

        double Rft { get; set; }
    }
}
