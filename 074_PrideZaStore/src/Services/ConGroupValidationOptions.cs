/*
 * Options object holding one flag, ValidateExtendedTopology, set by callers.
 */
namespace PrideZa.Store.Services;

public sealed class ConGroupValidationOptions
{
    public bool ValidateExtendedTopology { get; set; }
}
