/*
 * Extension that reports whether a solver analysis type is frame NLA or frame GMNIA.
 */
using SyneLin.OpenModel.Model;

namespace AnalysisModel
{
    public static class SolverAnalysisTypeExtensions
    {
        public static bool IsNLAorGMNIAnalysis(this SolverAnalysisType analysisType)
        {
            return analysisType == SolverAnalysisType.FrameNLA || analysisType == SolverAnalysisType.FrameGMNIA;
        }
    }
}
