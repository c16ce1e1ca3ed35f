/*
 * Wall face exposure codes, interior 0 and exterior 1, declared without a COM Guid.
 */
namespace SelteDex
{
    public enum EWallFaceExposure
    {
        InteriorExposure = 0,
        ExteriorExposure = 1
    }
}
