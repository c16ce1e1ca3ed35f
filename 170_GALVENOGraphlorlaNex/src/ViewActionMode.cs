/*
 * Enumerates view interaction modes; None is explicitly zero, so a default-initialized value means
 * no mode.
 */
namespace GALVENO.GraphlorlaNex
{
    public enum ViewActionMode
    {
        None = 0,
        Zoom,
        Pan,
        Rotate,
        ZoomWindow,
        SelectByPick,
        SelectByBox,
        SelectVisibleByPick,
        SelectVisibleByPickDynamic,
        SelectVisibleByBox,
        SelectByBoxEnclosed,
        MagnifyingGlass,
    }
}
