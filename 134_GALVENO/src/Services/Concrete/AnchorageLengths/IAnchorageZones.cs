using System;

using GALVENO.Services.Concrete.SectionModel;

namespace GALVENO.Services.Concrete.AnchorageLengths
{
    /// <summary>
    /// Interface IAnchorageZoneData for serialization and transfer between Generic Calculator and MachineLearnign
    /// </summary>
    public interface IAnchorageZoneData
    {
        /// <summary>
        /// Gets the length ULS.
        /// </summary>
        /// <value>The length ULS.</value>
        double LengthULS { get; }

        /// <summary>
        /// Gets the length SLS.
        /// </summary>
        /// <value>The length SLS.</value>
        double LengthSLS { get; }

        /// <summary>
        /// Method GetStressLimitationULS(double position) can be called in calling from ML module. Position is 0.0 at the end of the element and 1.0 at the end of the tedon.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns>System.Double.</returns>
        double GetStressLimitationULS(double position);

        /// <summary>
        /// Method GetStressLimitationSLS(double position) can be called in calling from ML module. Position is 0.0 at the end of the element and 1.0 at the end of the tedon.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="typeOfAnchorageZoneData">The type of anchorage zone data.</param>
        /// <returns>System.Double.</returns>
        double GetStressLimitationSLS(double position, TypeOfAnchorageZoneData typeOfAnchorageZoneData);

        /// <summary>
        /// Method <c>Compare</c> is used for remote comparison between IAnchorageZoneData, AnchorageZonreData is CalculationGeneric object, AnchorageZoneDataML is object in MachineLearning module.
		/// </summary>
        /// <param name="with">The with.</param>
        /// <param name="tolerance">The tolerance.</param>
        /// <returns><c>true</c> if the data are equal within the tolerance, <c>false</c> otherwise.</returns>
        bool Compare(IAnchorageZoneData with, double tolerance);
    }

    /// <summary>
    /// Interface IInputLoadAnchorageZone for calculation of Ls.
    /// </summary>
    public interface IInputLoadAnchorageZone
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        IAnchorageZoneData Data { get; set; }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        double Position { get; set; }
    }
}
