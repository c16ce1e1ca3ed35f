/*
 * Three bolt classes, numbered implicitly as 0, 1 and 2.
 */
namespace PrideZa.ConnectionBasicTypes.Data
{
    public enum BoltClassCHN
    {
        AorB,
        C,
        Preloaded
    }
}
