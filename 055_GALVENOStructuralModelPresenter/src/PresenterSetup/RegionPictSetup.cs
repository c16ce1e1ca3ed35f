using System.Windows.Media;

namespace GALVENO.PresenterSetup
{
    /// <summary>
    /// How a region is pictured: its fill colour and its outline pen (Transparent: not drawn).
    /// </summary>
    public class RegionPictSetup
    {
        public Color Brush { get; set; }

        public PenPictSetup Outline { get; set; }
    }

    /// <summary>
    /// Pen of a picture: its colour and thickness (Value).
    /// </summary>
    public class PenPictSetup
    {
        public Color Color { get; set; }

        public double Value { get; set; }
    }
}
