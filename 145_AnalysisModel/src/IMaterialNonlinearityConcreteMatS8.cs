namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// The nonlinear behaviour of concrete at the serviceability limit state with creep (MaterialNonlinearityConcreteMatS8).
    /// </summary>
    public interface IMaterialNonlinearityConcreteMatS8 : IAnalysisElemBase
    {
        double Rt { get; set; }

        List<double> FI { get; set; }
    }
}
