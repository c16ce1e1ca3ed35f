/*
 * Stirrup style codes 1 to 4, with 0 meaning the default is used.
 */
namespace SelteDex
{
    public enum E_STIRRUPS_OPTION
    {
        StirrupsUseDefault = 0,
        StirrupsOpen = 1,
        StirrupsClose = 2,
        Stirrups135Hook = 3,
        StirrupsHoop = 4
    }
}
