/*
 * Weld position choice; Gravity is 0, the default value.
 */
namespace PrideZa.ConnectionBasicTypes.Data
{
    public enum WeldPositionSNIP
    {
        Gravity,
        Other
    }
}
