/*
 * Bar layer options, where 0 uses the default and 1 and 2 are explicit choices.
 */
namespace SelteDex
{
    public enum E_BARLAYERS_OPTION
    {
        BarLayersUseDefault = 0,
        BarLayers1Only = 1,
        BarLayers2Allowed = 2
    }
}
