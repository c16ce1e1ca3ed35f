using Newtonsoft.Json;

namespace SolverM
{
    /// <summary>
    /// This class represents solver progress message.
    /// </summary>
    public class SolverSoilinProgress
        : SolverMessage
    {
        /// <summary>
        /// Same name string as SoilinProgress, and like it, excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public const string name = "soilin_calc_progress";
        public int iteration;

        public SolverSoilinProgress() { }
    }
}
