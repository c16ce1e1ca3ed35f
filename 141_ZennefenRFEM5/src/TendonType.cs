/*
 * Tendon kinds with explicit codes; 0 is the unknown value.
 */
namespace Zennefen.RFEM5
{
    /// <summary>
    /// Tendon type
    /// </summary>
    public enum TendonType
    {
        UnknownTendon = 0,
        StrandTendon = 1,
        WireTendon = 2,
        BarTendon = 3,
    }
}
