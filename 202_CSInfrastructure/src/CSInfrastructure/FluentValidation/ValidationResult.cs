using System.Collections.Generic;
using System.Linq;

namespace CSInfrastructure.FluentValidation
{
    /// <summary>
    /// The outcome of validating one object: the messages of every rule it failed.
    /// </summary>
    public sealed class ValidationResult
    {
        public ValidationResult(object validatedObject, IEnumerable<string> validationResults)
        {
            this.ValidatedObject = validatedObject;
            this.ValidationResults = (validationResults ?? Enumerable.Empty<string>()).ToArray();
        }

        public object ValidatedObject { get; }

        public IReadOnlyList<string> ValidationResults { get; }

        public bool IsValid => this.ValidationResults.Count == 0;

        public override string ToString() => string.Join("; ", this.ValidationResults);
    }
}
