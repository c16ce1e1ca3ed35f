/*
 * Selects whether welds are designed by thickness or by resistance.
 */
namespace SyneLin.Connections.PDesign
{
    public enum WeldDesignApproach
    {
        Thickness,
        Resistance,
    }
}
