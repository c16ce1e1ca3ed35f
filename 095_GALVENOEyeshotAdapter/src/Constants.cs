/*
 * Shared line widths, coordinate offsets and byte-array colours for default, highlighted and
 * selected drawing.
 */
namespace GALVENO.EyeshotAdapter;

public static class Constants
{
    public const float HighlightLineWidth = 2;
    public const float SelectedLineWidth = 3;
    public const float DefaultLineWidth = 1;

    public const double HighlightOffsetX = 0.01, HighlightOffsetY = 0.01;

    public const double HighlightOffsetZ = 0.0;
    public const double SelectionOffsetZ = 0.03;

    /// <summary>
    /// Each getter returns a new array, so callers may change it freely.
    /// </summary>
    public static byte[] HighlightColor { get { return new byte[] { 255, 0, 0 }; } }
    public static byte[] SelectionColor { get { return new byte[] { 255, 0, 0 }; } }
    public static byte[] DefaultColor { get { return new byte[] { 0, 0, 0 }; } }
}
