namespace AnalysisModel
{
    using System;

    /// <summary>
    /// A temperature load in time of a thermal analysis: the temperature of the ambient node
    /// GridId follows the temperature curve TId (a material diagram of the model: time against
    /// temperature).
    /// </summary>
    public interface ITload1
    {
        int GridId { get; set; }

        int TId { get; set; }
    }

    /// <summary>
    /// A temperature load in time (data only: no line of the project shows its card).
    /// </summary>
    public class Tload1 : ITload1, ICloneable
    {
        public int GridId { get; set; }

        public int TId { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
