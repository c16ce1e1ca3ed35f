using System.Xml.Serialization;
using GALVENO.Services.Concrete.SectionModel;

namespace GALVENO.Services.Concrete.AnchorageLengths.Ec2
{
    /// <summary>
    /// Interface IAnchorageZoneDataEc2 for serialization and transfer between Generic Calculator and MachineLearnign
    /// </summary>
    /// <seealso cref="GALVENO.Services.Concrete.AnchorageLengths.IAnchorageZoneData" />
    public interface IAnchorageZoneDataEc2 : IAnchorageZoneData
    {
        #region Properties

        /// <summary>
        /// Gets or sets the lpt.
        /// </summary>
        /// <value>The lpt.</value>
        double Lpt { get; set; }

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
        /// Gets or sets the sigmapi.
        /// </summary>
        /// <value>The sigmapi.</value>
        double Sigmapi { get; set; }

        /// <summary>
        /// Gets or sets the alpha2.
        /// </summary>
        /// <value>The alpha2.</value>
        double Alpha2 { get; set; }

        /// <summary>
        /// Gets or sets the fi.
        /// </summary>
        /// <value>The fi.</value>
        double Fi { get; set; }

        /// <summary>
        /// Gets or sets the fbpd.
        /// </summary>
        /// <value>The fbpd.</value>
        double Fbpd { get; set; }

        /// <summary>
        /// Read-only, so derived from the settable values above rather than stored.
        /// </summary>
        double Lpt1 { get; }

        /// <summary>
        /// Read-only companion of Lpt1; also derived, not set directly.
        /// </summary>
        double Lpt2 { get; }

        /// <summary>
        /// Read-only and derived; callers set the inputs and read this back.
        /// </summary>
        double Lbpd { get; }

        #endregion
    }
}
