namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using CI.Mathematics;

    /// <summary>
    /// Represents shrinkage graphs interface.
    /// </summary>
    public interface IShrinkageGraphs
    {
        /// <summary>
        /// Calculates shrinkage graph εca.
        /// </summary>
        /// <returns>Graph εca.</returns>
        Graph Epsca();

        /// <summary>
        /// Calculates shrinkage graph εcd.
        /// </summary>
        /// <param name="ts">Age of concrete at the cessation of curing.</param>
        /// <param name="rh">The relative air humidity.</param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type.</param> 
        /// <returns>Graph εcd.</returns>
        Graph Epscd(double ts, double rh, bool useGammalt);

        /// <summary>
        /// Calculates shrinkage graph εcs.
        /// </summary>
        /// <param name="ts">Age of concrete at the cessation of curing.</param>
        /// <param name="rh">The relative air humidity.</param>
        /// <param name="useGammalt">Takes into account the coefficient for cement type.</param> 
        /// <returns>Graph εcs.</returns>
        Graph Epscs(double ts, double rh, bool useGammalt);
    }
}
