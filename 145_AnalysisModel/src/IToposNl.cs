namespace AnalysisModel
{
    /// <summary>
    /// The parameters of a nonlinear topology optimization (TOPOSNL card, ToposNl).
    /// </summary>
    public interface IToposNl
    {
        double Rf { set; }

        double Vs { set; }
    }
}
