using PrideZa.Store.Services;

namespace PrideZa.Store.States
{
    /// <summary>
    /// Validation state of a connection group
    /// </summary>
    public sealed class ConGroupValidationState
    {
        /// <summary>
        /// A null result is allowed. The group id then reads -1 and the state reads not validated.
        /// </summary>
        public ConGroupValidationState(ConGroupValidationResult result)
        {
            Result = result;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public ConGroupValidationState(ConGroupValidationState src)
        {
            // Shares the same result object with src.
            Result = src.Result;
        }

        /// <summary>
        /// Gets the id of the validated connection group
        /// </summary>
        public int ConnectionGroupId => Result?.ConGroupId ?? -1;

        /// <summary>
        /// Gets the validation state of the group
        /// </summary>
        public ConGroupValidationStates State => Result?.State ?? ConGroupValidationStates.ConGroupStateNotValidated;

        /// <summary>
        /// Gets the validation result
        /// </summary>
        public ConGroupValidationResult Result { get; private set; }
    }
}
