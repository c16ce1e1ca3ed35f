namespace AnalysisModel
{
    /// <summary>
    /// The time steps of a transient temperature analysis (TSTEPN5 card, TsTepn5).
    /// </summary>
    public interface ITsTepn5
    {
        double Tend { set; }

        double Tso { set; }

        int Miter { set; }
    }
}
