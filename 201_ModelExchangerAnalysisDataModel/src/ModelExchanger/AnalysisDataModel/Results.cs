using System;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.Results
{
    /// <summary>
    /// Internal forces per unit length on an edge of a surface, at one section along the edge, for
    /// one load case or combination. Values in SI units: N/m for forces, N·m/m for moments.
    /// </summary>
    public class ResultAnalysis2DInternalForces : IResultAnalysisObject
    {
        public ResultAnalysis2DInternalForces(StructuralSurfaceMember member2D, int edge, StructuralLoadCase loadCase, int index, Length section)
        {
            this.Id = Guid.NewGuid();
            this.Member2D = member2D;
            this.Edge = edge;
            this.LoadCase = loadCase;
            this.Index = index;
            this.Section = section;
        }

        public Guid Id { get; }

        /// <summary>Surface, edge, section index and load case, e.g. "S1/0/2/LC1".</summary>
        public string Name => $"{this.Member2D?.Name}/{this.Edge}/{this.Index}/{this.LoadCase?.Name ?? this.LoadCombination?.Name ?? this.CombinationKey}";

        public StructuralSurfaceMember Member2D { get; set; }

        /// <summary>Zero-based edge index of <see cref="Member2D"/>.</summary>
        public int Edge { get; set; }

        public StructuralLoadCase LoadCase { get; set; }
        public StructuralLoadCombination LoadCombination { get; set; }
        public string CombinationKey { get; set; }

        /// <summary>Distance of the section from the start of the edge.</summary>
        public Length Section { get; set; }

        /// <summary>Order of the section along the edge.</summary>
        public int Index { get; set; }

        public double Nx { get; set; }
        public double Ny { get; set; }
        public double Nxy { get; set; }
        public double Mx { get; set; }
        public double My { get; set; }
        public double Mxy { get; set; }
        public double Vx { get; set; }
        public double Vy { get; set; }
    }
}

namespace ModelExchanger.AnalysisDataModel.Units
{
    using UnitsNet.Units;

    /// <summary>The units in which numbers without a unit are read and written.</summary>
    public static class AnalysisUnits
    {
        public const LengthUnit Length = LengthUnit.Meter;
        public const ForceUnit Force = ForceUnit.Newton;
        public const ForcePerLengthUnit ForcePerLength = ForcePerLengthUnit.NewtonPerMeter;
        public const PressureUnit Pressure = PressureUnit.NewtonPerSquareMeter;
        public const TorqueUnit Torque = TorqueUnit.NewtonMeter;
        public const TorquePerLengthUnit TorquePerLength = TorquePerLengthUnit.NewtonMeterPerMeter;
        public const TemperatureUnit Temperature = TemperatureUnit.DegreeCelsius;
        public const AngleUnit Angle = AngleUnit.Radian;
    }
}
