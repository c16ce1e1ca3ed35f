/*
 * Declares the AASHTO stressing-bed contract, adding to IStressingBed settings for bed
 * deformation, anchorage set, temperature effects and tendon release.
 */
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Prestress
{
    public interface IStressingBedAASHTO : IStressingBed
    {
        /// <summary>
        /// DeformationCalculation and TemperatureCalculation are switches, each followed by the
        /// values that belong to it.
        /// </summary>
        bool DeformationCalculation { get; set; }

        double LengthPrestressingUnits { get; set; }

        /// <summary>
        /// DefiningNumberOfUnits picks how the unit count is defined; NumberOfPrestressingUnits
        /// holds that count.
        /// </summary>
        TypeOfDefiningNumberOfUnits DefiningNumberOfUnits { get; set; }

        int NumberOfPrestressingUnits { get; set; }

        double ShorteningStressingBedDueStressingAllPrestressingUnits { get; set; }

        double AnchorageSet { get; set; }

        bool TemperatureCalculation { get; set; }

        double TemperatureCoeff { get; set; }

        double TemperatureTmax { get; set; }

        double TemperatureT0 { get; set; }

        TendonReleasing TendonReleasing { get; set; }
    }
}
