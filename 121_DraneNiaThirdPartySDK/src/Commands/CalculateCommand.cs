using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{

    /// <summary>
    /// Requests Tortetra Engineer to perform calculation.
    /// </summary>   
    public sealed class CalculateCommand : ApiMessage
    {
        /// <summary>
        /// Null load cases or combinations become empty arrays, so ToString and the receiver never
        /// see null.
        /// </summary>
        public CalculateCommand(Guid applicationIdentifier, CalculationType calculationType, string[] loadCases, string[] loadCombos) : base(ApiMessageSource.ThirdPartyApplication, applicationIdentifier)
        {
            this.TypeOfCalculation = calculationType;
            this.LoadCases = loadCases ?? Array.Empty<string>();
            this.NonlinearCombinations = loadCombos ?? Array.Empty<string>();
        }

        /// <summary>
        /// Response constructor: it keeps the request's calculation data and identity and records
        /// the audit id, status and message.
        /// </summary>
        internal CalculateCommand(CalculateCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
            : base(request, auditIdentifier, status, message)
        {
            this.TypeOfCalculation = request.TypeOfCalculation;
            // The arrays are shared with the request, not copied.
            this.LoadCases = request.LoadCases;
            this.NonlinearCombinations = request.NonlinearCombinations;
        }

        /// <summary>
        /// Type of calculation
        /// </summary>
        /// <remarks>Supported values:
        /// - Full 
        /// - Linear 
        /// - NonLinear 
        /// - Combinations
        /// </remarks>
        [JsonProperty]
        public CalculationType TypeOfCalculation { get; internal set; }

        /// <summary>
        /// names of load cases as described in TORTETRA Engineer.
        /// This applies to <see cref="CalculationType.Linear"/>,
        /// <see cref="CalculationType.NonLinear"/> and
        /// <see cref="CalculationType.Combinations"/>.
        /// </summary>
        [JsonProperty]
        public string[] LoadCases { get; internal set; }

        /// <summary>
        /// names of nonlinear combinations as described in TORTETRA Engineer.
        /// This applies to <see cref="CalculationType.Linear"/>,
        /// <see cref="CalculationType.NonLinear"/> and
        /// <see cref="CalculationType.Combinations"/>.
        /// </summary>
        [JsonProperty]
        public string[] NonlinearCombinations { get; internal set; }

        /// <summary>
        /// Load cases and combinations are joined with ';', so ["LC1","LC2"] prints as 'LC1;LC2'.
        /// </summary>
        public override string ToString()
        {
            return $"[{nameof(CalculateCommand)}] " +
                $"{nameof(this.TypeOfCalculation)} = '{this.TypeOfCalculation}', " +
                $"{nameof(this.LoadCases)}: '{string.Join(";", this.LoadCases)}', " +
                $"{nameof(this.NonlinearCombinations)}: '{string.Join(";", this.NonlinearCombinations)}'" +
                $"{Environment.NewLine}{base.ToString()}";
        }
    }
}
