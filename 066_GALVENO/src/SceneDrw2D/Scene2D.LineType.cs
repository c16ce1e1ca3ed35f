namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// The kind of line a pen draws: solid (no pattern, the default) or one of the dash
        /// patterns PenPresentation turns into a pen's pattern.
        /// </summary>
        public enum LineType
        {
            Solid,
            Dash,
            Dot,
            DashDot,
            DashDotDot
        }
    }
}
