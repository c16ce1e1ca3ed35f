using System.Xml.Serialization;
using GALVENO.Services.Concrete.SectionModel;

namespace GALVENO.Services.Concrete.AnchorageLengths.SIA
{
    /// <summary>
    /// Interface IAnchorageZoneDataSIA for serialization and transfer between Generic Calculator and MachineLearnign
    /// </summary>
    /// <seealso cref="GALVENO.Services.Concrete.AnchorageLengths.IAnchorageZoneData" />
    public interface IAnchorageZoneDataSIA : IAnchorageZoneData
    {
        #region Properties

        /// <summary>
        /// Gets or sets the lbd0.
        /// </summary>
        /// <value>The lbd0.</value>
        double Lbd0 { get; set; }

        /// <summary>
        /// Gets or sets the sigmapm.
        /// </summary>
        /// <value>The sigmapm.</value>
        double Sigmapm { get; set; }

        /// <summary>
        /// Gets or sets the sigmapd.
        /// </summary>
        /// <value>The sigmapd.</value>
        double Sigmapd { get; set; }

        /// <summary>
        /// Gets or sets the sigmap0.
        /// </summary>
        /// <value>The sigmap0.</value>
        double Sigmap0 { get; set; }

        /// <summary>
        /// Gets or sets the ap.
        /// </summary>
        /// <value>The ap.</value>
        double Ap { get; set; }

        /// <summary>
        /// Gets or sets the fbd.
        /// </summary>
        /// <value>The fbd.</value>
        double Fbd { get; set; }
        /// <summary>
        /// Read-only and derived from the settable inputs above, unlike them it cannot be assigned.
        /// </summary>
        double Lbd { get; }

        #endregion
    }
}
