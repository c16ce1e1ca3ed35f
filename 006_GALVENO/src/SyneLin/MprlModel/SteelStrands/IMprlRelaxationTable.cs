using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material.AUS;

namespace SyneLin.MprlModel.SteelStrands
{
    /// <summary>
    /// Represents relaxation table for prestressing steel.
    /// It is defined by ratio and final relaxation or by temperatures and time for RelaxationTable item.
    /// </summary>
    public interface IMprlRelaxationTable
    {
        /// <summary>
        /// Defines prestressing force proportional limit ration and final relaxation
        /// </summary>
        IList<IMprlRatioRelaxationTable> RatioTable { get; }

        /// <summary>
        /// Indicates whether CommonDeltaTable will be used or not. It has to be true for time dependend analysis.
        /// </summary>
        bool UseCommonDeltatTable { get; set; }

        /// <summary>
        /// List of tables defined by ratio and value for relaxation loss calculation loss = A * (Time**B) where Time is time in hours.
        /// Maximal number of prestressing loss table are currently 3.
        /// </summary>
        IList<IMprlRatioDeltaTable> CommonDeltaTable { get; }

        /// <summary>
        /// Adds item to RatioTable
        /// </summary>
        IMprlRatioRelaxationTable AddRatioTableItem(double ratio, double finalRelaxation);

        /// <summary>
        /// Adds item to CommonDeltaTable
        /// </summary>
        IMprlRatioDeltaTable AddCommonDeltaTableItem(double deltaT, double ratio);
    }
}
