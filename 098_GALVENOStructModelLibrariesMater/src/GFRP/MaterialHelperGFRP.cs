/*
 * Copies a fixed set of concrete material values from one IMatConcreteGFRP object onto another,
 * then passes the same pair to the inherited base copy.
 */
namespace GALVENO.StructModel.Libraries.Material.GFRP
{
    public class MaterialHelperGFRP : MaterialHelper
    {
        /// <summary>
        /// Overwrites target in place and returns nothing; a null source or target throws at the
        /// first assignment, before any value is copied.
        /// </summary>
        public static void CopyConcretePropertyMaterial(IMatConcreteGFRP source, IMatConcreteGFRP target)
        {
            // The flag is copied first, so target already holds it when the remaining values are
            // assigned.
            target.CalculateDependentValues = source.CalculateDependentValues;
            target.Fck = source.Fck;
            target.Ecm = source.Ecm;

            target.Epsc1 = source.Epsc1;
            target.Epsc2 = source.Epsc2;
            target.Epsc3 = source.Epsc3;

            target.Epscu1 = source.Epscu1;
            target.Epscu2 = source.Epscu2;
            target.Epscu3 = source.Epscu3;

            target.Fctm = source.Fctm;
            target.Fctk_0_05 = source.Fctk_0_05;
            target.Fctk_0_95 = source.Fctk_0_95;

            target.NFactor = source.NFactor;
            target.Fcm = source.Fcm;
            target.StoneDiameter = source.StoneDiameter;
            target.CementClass = source.CementClass;
            target.AggregateType = source.AggregateType;
            target.DiagramType = source.DiagramType;
            target.SilicaFume = source.SilicaFume;
            target.PlainConcreteDiagram = source.PlainConcreteDiagram;
            // Called last with the same pair, after all the values above are set.
            CopyBasePropertyMaterial(source, target);
        }

    }
}
