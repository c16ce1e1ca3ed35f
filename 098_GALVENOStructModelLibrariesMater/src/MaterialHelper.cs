namespace GALVENO.StructModel.Libraries.Material
{
    /// <summary>
    /// Abstraktn² tÝda nßstroj

    /// </summary>
    public abstract class MaterialHelper
    {

        /// <summary>
        /// MetodÝ sprost²edkuje kopÝrov§nÝ vlastnost² spoleŔn²ch vÜem materißl§m - vlastnosti pro metodu CalculationSupport::ICalcMaterial.
        /// </summary>
        /// <param name='source'>
        /// Materißl ze kterÚho kopÝru

        /// </param>
        /// <param name='target'>
        /// Materißl kam kopÝruj
        /// </param>
        public static void CopyBasePropertyMaterial(IMaterial source, IMaterial target)
        {
            // Copies only the physical and thermal constants shared by all materials, plus the
            // library flags. Name and type-specific properties are not touched.
            target.E = source.E;
            target.G = source.G;
            target.Poisson = source.Poisson;
            target.UnitMass = source.UnitMass;
            target.SpecificHeat = source.SpecificHeat;
            target.ThermalExpansion = source.ThermalExpansion;
            target.ThermalConductivity = source.ThermalConductivity;

            // base library
            target.IsDefaultMaterial = source.IsDefaultMaterial;
            target.OrderInCode = source.OrderInCode;
        }
        // -------------------------------------------------------------------------
        // !!! S t a t i c k Ú v e c    m e t o d y !!!
        // -------------------------------------------------------------------------

        /// <summary>
        /// Kopie p°edp²nacÝ vÜude ocelovÚ vlastnosti materißlu do jinÚho materißlu
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        protected static void CopyPrestressReinforcementBasePropertyMaterial(IMatPrestressSteel source, IMatPrestressSteel target)
        {
            // Prestress-specific geometry is copied first, then the shared base properties through
            // the common helper.
            target.Diameter = source.Diameter;
            target.Area = source.Area;
            CopyBasePropertyMaterial(source , target);
        }

        /// <summary>
        /// Kopie Výztu§ovÚ vlastnosti materißlu do jinÚho materißlu
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        protected static void CopyReinforcementPropertyBaseMaterial(IMatReinforcement source, IMatReinforcement target)
        {
            // Only the bar surface is reinforcement-specific here; everything else comes from the
            // shared base copy.
            target.BarSurface = source.BarSurface;
            CopyBasePropertyMaterial(source, target);
        }
    }
}
