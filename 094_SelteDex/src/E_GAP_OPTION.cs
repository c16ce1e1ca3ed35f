/*
 * Gap source: 0 takes the default, 1 a user value.
 */
namespace SelteDex
{
    public enum E_GAP_OPTION
    {
        GapUseDefault = 0,
        GapUserDefined = 1
    }
}
