/*
 * Stands in wherever an IAnchorageCalcLogger is required but no trace is wanted: every Log
 * overload and SaveOutput do nothing, so no text is kept and no file is written. AnchorId and
 * SegIndex still store whatever is assigned to them.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger
{
    /// <summary>
    /// Logger which doesnt write anything empty logger to preserve API
    /// </summary>
    public class NullAnchorageCalcLogger : IAnchorageCalcLogger
    {
        public int AnchorId { get; set; }
        public int SegIndex { get; set; }

        public void Log(string message)
        {
        }

        public void Log(string header, string body)
        {
        }

        public void Log(string header, double value, bool condition = true)
        {
        }

        public void Log(string header, IEnumerable<double> list, bool condition = true)
        {
        }

        public void Log(string header, IMatrix44 lcs)
        {
        }

        public void SaveOutput(string dirPath, string filename)
        {
        }
    }
}
