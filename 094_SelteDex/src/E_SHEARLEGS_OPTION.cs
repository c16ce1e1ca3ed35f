/*
 * Shear legs source: 0 takes the default, 1 a user value.
 */
namespace SelteDex
{
    public enum E_SHEARLEGS_OPTION
    {
        ShearLegsUseDefault = 0,
        ShearLegsUserDefined = 1
    }
}
