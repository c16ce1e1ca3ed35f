/*
 * Holds the steel temperature and calculation mode used for fire design, plus the identifiers they
 * apply to. It is settable data with no logic.
 */
using System.Collections.Generic;

namespace GALVENO.StructModel.Structure.FireExposure
{
    /// <summary>
    /// <see cref="ISteelFireExposure"/>
    /// </summary>
    public class SteelFireExposure : DataModel.ElementBase, ISteelFireExposure
    {
        #region Properties
        /// <summary>
        /// Starts null because no constructor creates the list, so callers must assign it before
        /// adding to it.
        /// </summary>
        public IList<IFireExposureIdentifier> Identifiers
        {
            get;
            set;
        }

        /// <summary>
        /// <see cref="ISteelFireExposure.SteelFireTemperature"/>
        /// </summary>
        public double SteelFireTemperature
        {
            get;
            set;
        }

        ///<inheritdoc cref="ISteelFireExposure.FireDesignCalculationMode"/>
        public FireDesignCalculationMode FireDesignCalculationMode
        {
            get;
            set;
        }
        #endregion
    }
}
