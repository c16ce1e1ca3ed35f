/*
 * Lists the items a default cost can be requested for: plates, bolts, fillet and butt welds.
 */
namespace PrideZa.SettingsStore.SettingsFactory;

public enum CostItemType
{
    Plate,
    Bolt,
    FilletWeld,
    ButtWeld
}
