/*
 * Lists physical unit kinds with fixed codes from 0 to 39.
 */
namespace Zennefen.RFEM5
{
    public enum UnitType
    {
        /// <summary>
        /// Zero marks an unknown unit, so a zero-initialised field never reads as a real unit.
        /// </summary>
        UnknownUnitType = 0,
        LengthUnitType = 1,
        AreaUnitType = 2,
        AngleUnitType = 3,
        SurfaceThicknessUnitType = 4,
        CrossSectionalDimensionUnitType = 5,
        EGModuleUnitType = 6,
        SpecificWeightUnitType = 7,
        CoefficientOfThermalExpansionUnitType = 8,
        WeightPerLengthUnitType = 9,
        AreaPerLengthUnitType = 10,
        NodalTranslationalSpringUnitType = 11,
        NodalRotationalSpringUnitType = 12,
        LineTranslationalSpringUnitType = 13,
        LineShearSpringUnitType = 14,
        LineRotationalSpringUnitType = 15,
        SurfaceTranslationalSpringUnitType = 16,
        SurfaceShearSpringUnitType = 17,
        MomentOfInertiaUnitType = 18,
        CrossSectionalAreasUnitType = 19,
        /// <summary>
        /// Codes run without gaps, so each value from 0 through 39 names exactly one member.
        /// </summary>
        ForceUnitType = 20,
        StressUnitType = 21,
        MomentUnitType = 22,
        LineMomentUnitType = 23,
        LineForceUnitType = 24,
        ForcePerAreaUnitType = 25,
        TemperatureUnitType = 26,
        AxialStrainUnitType = 27,
        PrecamberUnitType = 28,
        InternalPressureUnitType = 29,
        DisplacementUnitType = 30,
        RotationUnitType = 31,
        TimeUnitType = 32,
        MassUnitType = 33,
        PercentUnitType = 34,
        DimensionlessUnitType = 35,
        CrossSectionUnitType = 36,
        SolidLoadsUnitType = 37,
        AngularVelocitiesUnitType = 38,
        /// <summary>
        /// AngularAccelerationsUnitType (39) is the highest code; a number above it has no named
        /// member and prints as its bare integer.
        /// </summary>
        AngularAccelerationsUnitType = 39,
    }
}
