namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using System.Collections.Generic;

    using GALVENO.Services.Concrete.SectionModel;
    using GALVENO.StructModel.Libraries.CrossSection;

    /// <summary>
    /// Represents creep and shrinkage calculator.
    /// </summary>
    public interface ICreepAndShrinkageCoeffCalculator
    {
        /// <summary>
        /// Sets the items from component polygon.
        /// </summary>
        /// <param name="items">The component items.</param>
        /// <param name="innerPerimeter">The inner perimeter.</param>
        void SetItems(IEnumerable<SectionModel.ICssPolygonCompModel> items, double innerPerimeter);

        /// <summary>
        /// Sets the items from component items.
        /// </summary>
        /// <param name="items">The components.</param>
        /// <param name="dryingCircumferences">The drying concrete surface.</param>
        /// <param name="innerPerimeter">The inner perimeter.</param>
        void SetItems(IEnumerable<ICssComponent> items, IDictionary<ICssComponent, double> dryingCircumferences, double innerPerimeter);

        /// <summary>
        /// Calculates the creep coefficient for the selected precalculated values of creeps.
        /// </summary>
        /// <param name="endCreepCoefficient">The end creep coefficient.</param>
        /// <param name="t">The time of necessary creep handling.</param>
        /// <param name="t0">The age of concrete at the time of load application.</param>
        /// <param name="tinf">The time of last created component</param>
        /// <param name="rh">The relative air humidity </param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type</param>
        /// <param name="highStrength">The high strength concrete</param>
        /// <param name="resCreepAndShrinkage">The result creep and shrinkage object.</param>
        /// <returns>The calculated creep coefficient.</returns>
        double CalculateCreepCoefficient(double endCreepCoefficient, double t, double t0, double tinf, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null);

        /// <summary>
        /// Calculates the creep coefficient for the center of gravity of given cross-section.
        /// </summary>
        /// <param name="t">The time of necessary creep handling.</param>
        /// <param name="t0">The age of concrete at the time of load application.</param>
        /// <param name="ts">The end of hardening (the start of drying)</param>
        /// <param name="rh">The relative air humidity</param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type</param>
        /// <param name="highStrength">The high strength concrete</param>
        /// <param name="resCreepAndShrinkage">The result creep and shrinkage object.</param>
        /// <returns>The calculated creep coefficient.</returns>
        double CalculateCreepCoefficient(double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null);

        /// <summary>
        /// Calculates the creep coefficient for the selected component in cross-section
        /// </summary>
        /// <param name="itemIndex">The item index.</param>
        /// <param name="t">The time of necessary creep handling.</param>
        /// <param name="t0">The age of concrete at the time of load application.</param>
        /// <param name="ts">The end of hardening (the start of drying)</param>
        /// <param name="rh">The relative air humidity</param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type</param>
        /// <param name="highStrength">The high strength concrete</param>
        /// <param name="resCreepAndShrinkage">The result creep and shrinkage object.</param>
        /// <returns>The calculated creep coefficient.</returns>
        double CalculateCreepCoefficient(int itemIndex, double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null);

        /// <summary>
        /// Calculates the shrinkage coefficient for the center of gravity of given cross-section.
        /// </summary>
        /// <param name="t">The time of necessary shrinkage handling.</param>
        /// <param name="ts">The end of hardening (the start of drying)</param>
        /// <param name="rh">The relative air humidity</param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type</param>
        /// <param name="highStrength">The high strength concrete</param>
        /// <param name="resCreepAndShrinkage">The result creep and shrinkage object.</param>
        /// <returns>The calculated shrinkage coefficient.</returns>
        double CalculateShrinkageCoefficient(double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null);

        /// <summary>
        /// Calculates the shrinkage coefficient for the selected component in cross-section
        /// </summary>
        /// <param name="itemIndex">The item index.</param>
        /// <param name="t">The time of necessary shrinkage handling.</param>
        /// <param name="ts">The end of hardening (the start of drying)</param>
        /// <param name="rh">The relative air humidity</param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type</param>
        /// <param name="highStrength">The high strength concrete</param>
        /// <param name="resCreepAndShrinkage">The result creep and shrinkage object.</param>
        /// <returns>The calculated shrinkage coefficient.</returns>
        double CalculateShrinkageCoefficient(int itemIndex, double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null);
    }
}
