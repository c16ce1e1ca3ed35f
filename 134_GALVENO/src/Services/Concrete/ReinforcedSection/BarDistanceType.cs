/*
 * Chooses between a minimum bar distance and a user-given one.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public enum BarDistanceType { MinBarDistance, UserBarDistance }
}
