/*
 * Bar size source: 0 takes the default, 1 a user value.
 */
namespace SelteDex
{
    public enum E_BARSIZE_OPTION
    {
        BarSizeUseDefault = 0,
        BarSizeUserDefined = 1
    }
}
