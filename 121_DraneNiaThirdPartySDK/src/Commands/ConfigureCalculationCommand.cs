using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{

    /// <summary>
    /// Requests Tortetra Engineer to configure calculation settings.
    /// </summary>
    public sealed class ConfigureCalculationCommand : ApiMessage
    {
        /// <summary>
        /// Every setting starts as null, which means "keep the current value"; the provider sets
        /// them through the internal setters.
        /// </summary>
        public ConfigureCalculationCommand(Guid applicationIdentifier) : base(ApiMessageSource.ThirdPartyApplication, applicationIdentifier)
        {
        }

        /// <summary>
        /// All nine settings are copied so the response echoes exactly what was requested.
        /// </summary>
        internal ConfigureCalculationCommand(ConfigureCalculationCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
            : base(request, auditIdentifier, status, message)
        {
            this.AverageNumberOf1DMeshElements = request.AverageNumberOf1DMeshElements;
            this.AverageSizeOfSoilElements = request.AverageSizeOfSoilElements;
            this.AverageSizeOf2DElements = request.AverageSizeOf2DElements;
            this.Geometry = request.Geometry;
            this.Method = request.Method;
            this.MaximumIterations = request.MaximumIterations;
            this.Increments = request.Increments;
            this.Eigenmodes = request.Eigenmodes;
            this.BucklingModes = request.BucklingModes;
        }

        /// <summary>
        /// The average number of one-dimensional elements for meshing. Or equal to null to retain the current value. 
        /// </summary>
        [JsonProperty]
        public int? AverageNumberOf1DMeshElements { get; internal set; }

        /// <summary>
        /// The average size of the soil elements for meshing. Or equal to null to retain the current value.
        /// </summary>
        [JsonProperty]
        public double? AverageSizeOfSoilElements { get; internal set; }

        /// <summary>
        /// The average size of the two-dimensional elements for meshing. Or equal to null to retain the current value.
        /// </summary>
        [JsonProperty]
        public double? AverageSizeOf2DElements { get; internal set; }

        /// <summary>
        /// Select between linear OR non-linear calculation. Or equal to null to retain the current value.
        /// </summary>
        [JsonProperty]
        public NonlinearityGeometry? Geometry { get; internal set; }

        /// <summary>
        /// The global non-linearity calculation method calculations.
        /// </summary>
        [JsonProperty]
        public NonlinearityCalculationMethod? Method { get; internal set; }

        /// <summary>
        /// The maximum number of iterations for non-linear analysis. Or equal to null to retain the current value.
        /// </summary>
        [JsonProperty]
        public int? MaximumIterations { get; internal set; }

        /// <summary>
        /// The number of increments for Von Mises Geometric Non-linearity. Or equal to null to retain the current value. 
        /// </summary>
        [JsonProperty]
        public int? Increments { get; internal set; }

        /// <summary>
        /// The maximum number of eigenmodes for non-linear analysis. Or equal to null to retain the current value.
        /// </summary>
        [JsonProperty]
        public int? Eigenmodes { get; internal set; }

        /// <summary>
        /// The number of buckling modes for which the geometric non-linear analysis is calculated. Or equal to null to retain the current value.
        /// </summary>
        [JsonProperty]
        public int? BucklingModes { get; internal set; }

        /// <summary>
        /// A null value prints as empty text, e.g. "MaximumIterations = ,".
        /// </summary>
        public override string ToString()
        {
            return $"[{nameof(ConfigureCalculationCommand)}] " +
                $"{nameof(this.AverageNumberOf1DMeshElements)} = {this.AverageNumberOf1DMeshElements}, " +
                $"{nameof(this.AverageSizeOfSoilElements)} = {this.AverageSizeOfSoilElements}, " +
                $"{nameof(this.AverageSizeOf2DElements)} = {this.AverageSizeOf2DElements}, " +
                $"{nameof(this.Geometry)} = '{this.Geometry}', " +
                $"{nameof(this.Method)} = '{this.Method}', " +
                $"{nameof(this.MaximumIterations)} = {this.MaximumIterations}, " +
                $"{nameof(this.Increments)} = {this.Increments}, " +
                $"{nameof(this.Eigenmodes)} = {this.Eigenmodes}, " +
                $"{nameof(this.BucklingModes)} = {this.BucklingModes}" +
                $"{Environment.NewLine}{base.ToString()}";
        }
    }
}
