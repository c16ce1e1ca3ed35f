/*
 * Six simplified cross-section form categories, the last named Any.
 */
namespace PrideZa.Connections.PresentationLogic.Enums
{
    public enum FormCodeSimplified
    {
        I,
        Channel,
        Angle,
        Rhs,
        Chs,
        Any
    }
}
