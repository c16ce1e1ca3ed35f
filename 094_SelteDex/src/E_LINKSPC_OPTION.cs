/*
 * Link spacing source: 0 takes the default, 1 a user value.
 */
namespace SelteDex
{
    public enum E_LINKSPC_OPTION
    {
        LinkSpacingUseDefault = 0,
        LinkSpacingUserDefined = 1
    }
}
