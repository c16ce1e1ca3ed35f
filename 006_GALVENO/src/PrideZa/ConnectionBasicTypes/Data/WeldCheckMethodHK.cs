/*
 * Two weld check methods; Simplified is 0 and therefore the default.
 */
using PrideZa.Public;

namespace PrideZa.ConnectionBasicTypes.Data
{
    public enum WeldCheckMethodHK
    {
        Simplified,
        NoDistortionCapacity,
    }
}
