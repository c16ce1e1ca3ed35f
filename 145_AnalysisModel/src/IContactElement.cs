namespace AnalysisModel
{
    /// <summary>
    /// A contact between two element lists (ContactElement).
    /// </summary>
    public interface IContactElement : IAnalysisElemBase
    {
        int Elist1 { get; set; }

        int Elist2 { get; set; }

        double Kc { get; set; }

        double Ro { get; set; }

        bool Glue { get; set; }

        bool Fric { get; set; }

        double Ks { get; set; }

        double Uls { get; set; }

        double Mu { get; set; }

        double Beta { get; set; }

        bool Ucrit { get; set; }

        double S { get; set; }
    }
}
