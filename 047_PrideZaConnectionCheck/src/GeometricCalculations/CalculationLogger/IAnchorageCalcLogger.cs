using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger
{
    /// <summary>
    /// Trace of the anchorage geometry calculation for one anchor (AnchorId) and one segment of its
    /// concrete block outline (SegIndex).
    /// </summary>
    public interface IAnchorageCalcLogger
    {
        int AnchorId { get; set; }
        int SegIndex { get; set; }

        void Log(string message);
        void Log(string header, string body);
        void Log(string header, double value, bool condition = true);
        void Log(string header, IEnumerable<double> list, bool condition = true);
        void Log(string header, IMatrix44 lcs);
        void SaveOutput(string dirPath, string fileName);
    }
}
