using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// This class has no KeyPrefix. Its Report children carry the Shared prefix, and ExportIFC
    /// carries none.
    /// </summary>
    public class Outputs
    {
        public Report Report { get; set; }
        public ExportIFC ExportIFC { get; set; }
    }

    /// <summary>
    /// Represents a type of export of which we calculate.
    /// </summary>
    public class ExportIFC
    {
        /// <summary>
        /// Gets or sets a flag with value true if the object positions are generated against the common start
        /// point of the steel joint connection.
        /// Gets or sets a flag with value false if the objects are generated using the global coordinates, and flag
        /// "BuildingStory" is taken into account and saved in IFC file.
        /// The positions Files generated this way are compatible, therefore it is possible to merge them 
        /// together using IFC software.
        /// </summary>
        public bool RelativeToConnectionPointPosition { get; set; }
    }

    public class Report
    {
        public ReportGeneral General { get; set; }
        public ReportData ReportData { get; set; }
        public ProjectItemSettings ProjectItemSettings { get; set; }
    }

    /// <summary>
    /// Represents settings specific to the project item.
    /// </summary>
    [KeyPrefix("Shared")]
    public class ProjectItemSettings
    {
        /// <summary>
        /// These report item choices are enum-typed, so adding a new option means extending the
        /// matching enum.
        /// </summary>
        public DrawingsModelTypes DrawingsModel { get; set; }
        public DrawingsResultsTypes DrawingsResults { get; set; }
        public BomType BillOfMaterial { get; set; }
        /// <summary>
        /// This flag only controls the report section. Calculation is switched separately by
        /// CostUserPreferences.CalculateCost.
        /// </summary>
        public bool CostEstimation { get; set; }
        public FormulasType Formulas { get; set; }
        public ExplanationsType Explanations { get; set; }
        public ColoursType PictureColours { get; set; }
    }

    /// <summary>
    /// Represents Report data.
    /// </summary>
    [KeyPrefix("Shared")]
    public class ReportData
    {
        /// <summary>
        /// Gets or sets a value indicating whether the project data should be included
        /// when the Report is generated.
        /// </summary>
        public bool ProjectData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a paragraph should be included
        /// when the Report is generated.
        /// </summary>
        public bool Paragraph { get; set; }
        
        /// <summary>
        /// This controls whether the materials are included in the Report, like the neighbouring
        /// flags.
        /// </summary>
        public bool Materials { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the used code settings should be included
        /// when the Report is generated.
        /// </summary>
        public bool CodeSettings { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the description of methods that have been used
        /// to calculate the joints' reserves of resistance should be included in the Report.
        /// </summary>
        public bool TheoreticalBackround { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the installed software info should be included in the Report.
        /// </summary>
        public bool SoftwareInfo { get; set; }
    }

    /// <summary>
    /// Represents general Report settings.
    /// </summary>
    [KeyPrefix("Shared")]
    public class ReportGeneral
    {
        /// <summary>
        /// Gets or sets the tag of the language in which the Report should be generated.
        /// </summary>
        public string LanguageInReport { get; set; }

        /// <summary>
        /// Gets or sets the type of the Report.
        /// </summary>
        public TypeReport ReportType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the range of items
        /// in the Report that should be calculate.
        /// </summary>
        public ReportRangeType ItemsInReport { get; set; }
    }
}
