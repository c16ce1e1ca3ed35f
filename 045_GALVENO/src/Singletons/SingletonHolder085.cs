using GALVENO.StructModel.Libraries.Material;

namespace Singletons
{
    /// <summary>
    /// Gives the material diagram creators a new, empty stress-strain diagram for each call.
    /// </summary>
    internal static class SingletonHolder085
    {
        internal static IStressStrainDiagram Invoke()
        {
            return new StressStrainDiagram();
        }
    }
}
