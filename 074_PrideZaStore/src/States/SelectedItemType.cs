namespace PrideZa.Store.States
{
    /// <summary>
    /// Kind of project item a selection, a saved list position or a change record is about.
    /// </summary>
    public enum SelectedItemType
    {
        ConnectionPoint,
    }

    /// <summary>
    /// What happened to an item recorded in the change log.
    /// </summary>
    public enum ChangeType
    {
        Delete,
    }

    /// <summary>
    /// Whether the last dispatch was one action or a sequence of actions.
    /// </summary>
    public enum TypeOfAction
    {
        Single,
        Sequence,
    }

    /// <summary>
    /// Calculation state of a connection; a connection starts not calculated.
    /// </summary>
    public enum CalculationStatus
    {
        NotCalculated,
        Calculated,
    }

    /// <summary>
    /// Calculation result of a substructure.
    /// </summary>
    public enum SubStructureResult
    {
        NotCalcuated,
        Calculated,
    }

    /// <summary>
    /// Validation state of a connection design group: valid, not validated yet, or flagged with
    /// what is wrong (InconsistentTypology is tested as a flag).
    /// </summary>
    [System.Flags]
    public enum ConGroupValidationStates
    {
        Valid = 0,
        Ok = Valid,
        ConGroupStateNotValidated = 1,
        InconsistentTypology = 2,
    }
}
