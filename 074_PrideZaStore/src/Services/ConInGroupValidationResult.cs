/*
 * Pairs a connection point id with its group validation state.
 */
using PrideZa.Store.States;

namespace PrideZa.Store.Services;

public sealed class ConInGroupValidationResult
{
    public int ConPointId { get; set; }
    public ConGroupValidationStates State { get; set; }
}
