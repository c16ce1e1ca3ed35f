using ModelExchanger.AnalysisDataModel.Enums;

namespace ModelExchanger.Tortetra.Conversion.Contracts
{
    /// <summary>How an export is finished: the coordinate system of the result and what is calculated on it.</summary>
    public sealed class SenExportConfiguration
    {
        public LocalCoordinateSystem LocalCoordinateSystem { get; set; }

        /// <summary>Calculate the area of every surface.</summary>
        public bool IsAreaCalculationUse { get; set; }

        /// <summary>Calculate the length of every member.</summary>
        public bool IsLengthCalculationUse { get; set; }
    }
}
