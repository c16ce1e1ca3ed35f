/*
 * A validation message whose severity is always Error. ErrorCode has no setter here, so it stays
 * null.
 */
namespace PrideZa.PropertyGrid.DataAccess;

public class ValidationError
{
    public ValidationError(string message)
    {
        Message = message;
        Severity = ValidationErrorSeverity.Error;
    }

    public string Message { get; }
    public ValidationErrorSeverity Severity { get; }
    public string ErrorCode { get; }
}
