namespace PrideZa.ConDesignProposer.Common.Models
{
    /// <summary>
    /// Profile dimensions and material values for one column–beam sample. The trailing notes give
    /// example magnitudes, and BeamAngleDeg is in degrees.
    /// </summary>
    public class MemberParameters
    {
        public double ColumnProfileD { get; set; } //   - example value: 160
        public double ColumnProfileB { get; set; } //   - example value: 160
        public double ColumnProfileTw { get; set; } //  - example value: 9
        public double ColumnProfileTf { get; set; } //  - example value: 13
        public double ColumnProfileRw { get; set; }
        public double BeamProfileD { get; set; } //     - example value: 145
        public double BeamProfileB { get; set; } //     - example value: 145
        public double BeamProfileTw { get; set; } //    - example value: 9
        public double BeamProfileTf { get; set; } //    - example value: 12
        public double BeamProfileRw { get; set; }
        public double MaterialFy { get; set; } //       - example value: 235
        public double MaterialFu { get; set; } //       - example value: 360
        public double MaterialE { get; set; } //        - example value: 210000
        public double BeamAngleDeg { get; set; } //  - example value: 90
    }
}
