using Lorvara.TSDCellbeam.Helpers;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    /// <summary>
    /// Represents the shared settings
    /// </summary>
    public class WBeamSharedSettings : WBeamObject
    {
        /// <summary>
        /// Is Shared settings flag
        /// </summary>
        public bool IsSharedSettings { get; set; }

        /// <summary>
        /// Include Beam Elevation Graphic if true
        /// </summary>
        public bool IncludeBeamElevationGraphic { get; set; }

        /// <summary>
        /// Include Shear Connector Arrangement Graphic if true
        /// </summary>
        public bool IncludeShearConnectorArrangement { get; set; }

        /// <summary>
        /// Get and Set Report Option
        /// </summary>
        public LorvaraCellBeamReportingOptions ReportOption { get; set; }

        public WBeamSharedSettings()
        {
            // 1027 is not in LorvaraHandleRegistry, so these settings can only be a single
            // property, never an item of an array or collection.
            Handle = 1027;
            // These defaults apply to new objects only. On load, every property is read from its
            // element, and a missing element throws.
            ReportOption = LorvaraCellBeamReportingOptions.SummaryOutput;
            IncludeBeamElevationGraphic = true;
            IncludeShearConnectorArrangement = true;
        }

        internal override void Process(XElement xe, Helpers.LorvaraProcessType pType)
        {
            xe.Process<WBeamSharedSettings, bool>(this, x => x.IsSharedSettings, pType);
            xe.Process<WBeamSharedSettings, bool>(this, x => x.IncludeBeamElevationGraphic, pType);
            xe.Process<WBeamSharedSettings, bool>(this, x => x.IncludeShearConnectorArrangement, pType);
            xe.Process<WBeamSharedSettings, LorvaraCellBeamReportingOptions>(this, x => x.ReportOption, pType);
        }
    }
}
