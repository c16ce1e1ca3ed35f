namespace PrideZa.Store.Validators
{
    /// <summary>
    /// Outcome of the validation of a BIM import (no file names its values yet).
    /// </summary>
    public enum BimImportValidationResultType
    {
    }
}
