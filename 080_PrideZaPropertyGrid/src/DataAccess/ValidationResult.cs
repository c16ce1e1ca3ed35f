/*
 * Validation outcome holding a list of errors, plus a Merge helper that combines two results into
 * a new one.
 */
using System.Collections.Generic;
using System.Linq;
using GALVENO;

namespace PrideZa.PropertyGrid.DataAccess;

public class ValidationResult
{
    public static readonly ValidationResult Valid = new(true, null);

    /// <summary>
    /// Validity follows from the list. An empty list gives a valid result, and a list with any
    /// error gives an invalid one.
    /// </summary>
    public ValidationResult(IReadOnlyList<ValidationError> errors) : this(errors is { Count: 0 }, errors)
    {
    }

    public ValidationResult(params ValidationError[] errors) : this((IReadOnlyList<ValidationError>)errors)
    {
    }

    public static ValidationResult Invalid(string message)
    {
        return new ValidationResult(new ValidationError(message));
    }

    public bool IsValid { get; }
    public IReadOnlyList<ValidationError> Errors { get; }

    private ValidationResult(bool isValid, IReadOnlyList<ValidationError> errors)
    {
        IsValid = isValid;
        Errors = errors ?? System.Array.Empty<ValidationError>();
    }
}

internal static class ValidationResultExtension
{
    internal static ValidationResult Merge(this ValidationResult first, ValidationResult second)
    {
        // The errors are concatenated and duplicates dropped, and validity is then recomputed from
        // the merged list. Merging two valid results therefore gives a valid one.
        return new ValidationResult(
            first.Errors.Concat(second.Errors).Distinct(CompareValidationError).ToList()
        );
    }

    private static bool CompareValidationError(ValidationError first, ValidationError second)
    {
        // Two errors are the same by ErrorCode only when both have one; otherwise they are
        // compared by Message. Example: codes null and "X" with equal messages count as
        // duplicates.
        if (string.IsNullOrEmpty(first.ErrorCode) || string.IsNullOrEmpty(second.ErrorCode))
        {
            return first.Message == second.Message;
        }

        return first.ErrorCode == second.ErrorCode;
    }
}
