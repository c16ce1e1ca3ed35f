/*
 * Holds the report switches and the reporting option. All four values are exchanged with an
 * XElement through LorvaraHelper.Process, and pType selects the kind of processing.
 */
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamReportSetting:  WBeamObject
    {
        public bool Report { get; set; }
        public bool IncludeBeamElevationGraphic { get; set; }
        public bool IncludeShearConnectorArrangement { get; set; }
        public LorvaraCellBeamReportingOptions ReportOption { get; set; }

        /// <summary>
        /// Defaults to summary output with both graphics included, while Report is left at false.
        /// </summary>
        public WBeamReportSetting()
        {
            Handle = 1026;
            ReportOption = LorvaraCellBeamReportingOptions.SummaryOutput;
            IncludeBeamElevationGraphic = true;
            IncludeShearConnectorArrangement = true;
        }

        /// <summary>
        /// Each property needs its own line here, so a setting added to the class without one never
        /// reaches the XElement.
        /// </summary>
        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            LorvaraHelper.Process(xe, this, x => x.Report, pType);
            LorvaraHelper.Process(xe, this, x => x.IncludeBeamElevationGraphic, pType);
            LorvaraHelper.Process(xe, this, x => x.IncludeShearConnectorArrangement, pType);
            LorvaraHelper.Process(xe, this, x => x.ReportOption, pType);
        }
    }
}
