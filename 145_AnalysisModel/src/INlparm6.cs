namespace AnalysisModel
{
    /// <summary>
    /// The parameters of a nonlinear analysis (NLPARM card, Nlparm6).
    /// </summary>
    public interface INlparm6
    {
        bool Ucrit { get; set; }

        double Ftol { set; }

        double Fmax { set; }

        int Miter { set; }

        int Mdiv { set; }

        int Mbis { set; }

        int NumIn { get; set; }

        bool NLAcalculation { set; }

        bool ArcLength { set; }

        int ID { set; }

        bool Excon { set; }

        bool CheckShape { set; }

        double EpsP { set; }

        double EpsW { set; }
    }
}
