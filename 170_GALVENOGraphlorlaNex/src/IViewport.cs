namespace GALVENO.GraphlorlaNex
{
  /// <summary>
  /// The 3D view that shows the scene: its view commands and the present interaction mode.
  /// </summary>
  public interface IViewport
  {
    /// <summary>
    /// The interaction the mouse does now (zoom, pan, selecting ...).
    /// </summary>
    ViewActionMode ViewActionMode { get; }

    void SetViewToHome();

    void ZoomFit();

    /// <summary>
    /// Sets the view to the clipping box (on) or back to the whole model (off).
    /// </summary>
    void SetViewToClippingBox(bool value);

    /// <summary>
    /// Redraws the viewport.
    /// </summary>
    void Invalidate();
  }
}
