/*
 * Cover source: 0 takes the default, 1 a user value.
 */
namespace SelteDex
{
    public enum E_COVER_OPTION
    {
        CoverUseDefault = 0,
        CoverUserDefined = 1
    }
}
