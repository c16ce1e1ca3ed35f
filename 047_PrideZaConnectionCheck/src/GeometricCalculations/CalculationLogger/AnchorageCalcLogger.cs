/*
 * Builds a plain-text calculation trace in memory and writes it to a text file on request. Each
 * constructor adds a header to the buffer: a separator, the anchor id, the segment index and the
 * local time. Each Log overload then appends one labelled line, or four lines for a matrix.
 * SaveOutput adds a closing separator and appends the whole buffer to the file, with writes
 * throttled by a static timestamp shared by every instance.
 */
using GALVENO.Geometry3D;
using System;
using System.Linq;
using MathNet.Numerics;
using System.Text;

namespace PrideZa.ConnectionCheck.GeometricCalculations.CalculationLogger
{
    /// <summary>
    /// This class is simple logger utility used in situation where one need to obtain trace from web calculation or investigate some 
    /// calculation IssueX which is imposible to debug on desktop
    /// </summary>
    public class AnchorageCalcLogger : IAnchorageCalcLogger
    {
        /// <summary>
        /// Ticks of the last successful write, shared across instances; it starts at zero, so the
        /// first save in the process writes.
        /// </summary>
        public static long LastOutputTimeStamp;

        /// <summary>
        /// Never cleared, so each save writes everything since construction, including text an
        /// earlier save already wrote.
        /// </summary>
        StringBuilder sb = new StringBuilder();

        public int AnchorId { get; set; }
        public int SegIndex { get; set; }

        public AnchorageCalcLogger()
        {
            AnchorId = 1;
            SegIndex = 0;
            SetHeader();
        }

        public AnchorageCalcLogger(int anchorId, int segIndex)
        {
            AnchorId = anchorId;
            SegIndex = segIndex;
            SetHeader();
        }

        private void SetHeader()
        {
            Log(new string('*', 40));
            Log("Anchor UniqueId", AnchorId);
            Log("Crt Segment Index", SegIndex);
            Log("Calc timestamp", DateTime.Now.ToString());
        }

        public void Log(string message)
        {
            sb.AppendLine(message);   
        }

        public void Log(string header, double body, bool condition = true)
        {
            // With condition false nothing is appended.
            if (condition)
            {
                sb.AppendLine($"{header}:\t{body}");
            }
        }

        public void Log(string header, string body)
        {
            sb.AppendLine($"{header}:\t{body}");
        }

        public void Log(string header, System.Collections.Generic.IEnumerable<double> list, bool condition = true)
        {
            if (condition)
            {
                sb.AppendLine($"{header}:\t{string.Join(",", list.ToArray())}");
            }
        }

        /// <summary>
        /// The header line is followed by one tab-separated row per axis, rounded to two decimals.
        /// </summary>
        public void Log(string header, IMatrix44 lcs)
        {
            sb.AppendLine(header);
            sb.AppendLine(FormatAxisString(lcs.AxisX));
            sb.AppendLine(FormatAxisString(lcs.AxisY));
            sb.AppendLine(FormatAxisString(lcs.AxisZ));
        }

        public void SaveOutput(string dirPath, string fileName)
        {
            // The footer enters the buffer even when the throttle below skips the write.
            Log(new string('*', 40));
            Log("");
            var path = System.IO.Path.Combine(dirPath, fileName + ".txt");
            // write at most once per 3 seconds
            if (DateTime.Now.Ticks - LastOutputTimeStamp > 30000000)
            {
                System.IO.File.AppendAllText(path, this.sb.ToString());
                // The timestamp moves only after a write; a skipped save leaves it unchanged.
                LastOutputTimeStamp = DateTime.Now.Ticks;
            }
        }

        private string FormatAxisString(Vector3D vec, int precision = 2)
        {
            return $"{Precision.Round(vec.DirectionX, precision)}\t{Precision.Round(vec.DirectionY, precision)}\t{Precision.Round(vec.DirectionZ, precision)}";
        }
    }
}
