/*
 * Window contract that switches an overlay on or off by flag.
 */
namespace GALVENO.UI.Common.Shared
{
    public interface IOverlayableWindow
    {
        void SetWindowOverlay(bool enable);
    }
}
