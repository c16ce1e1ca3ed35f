using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;
using System.Collections.Immutable;
using System.Linq;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Immutable validation state. Each property can have several valiations keyed by arbitrary <see cref="Guid"/>.
/// </summary>
public sealed class PropertyValidation
{
    /// <summary>
    /// Empty validations
    /// </summary>
    public static readonly PropertyValidation Empty = new();
    
    /// <summary>
    /// A fixed key, so repeated Set calls with it replace one entry instead of adding another.
    /// </summary>
    public readonly static Guid ValuePreview = Guid.Parse("F08C2E22-FFCA-4E29-833F-AF2B970EC906");
    
    /// <summary>
    /// All stored validations
    /// </summary>
    public ImmutableDictionary<Guid, ValidationResult> Validations { get; }

    /// <summary>
    /// True if all validations are valid
    /// </summary>
    public bool IsValid { get; }

    private PropertyValidation()
    {
        this.Validations = ImmutableDictionary<Guid, ValidationResult>.Empty;
        this.IsValid = true;
    }

    private PropertyValidation(ImmutableDictionary<Guid, ValidationResult>? validations, bool isValid)
    {
        this.Validations = validations ?? ImmutableDictionary.Create<Guid, ValidationResult>();
        this.IsValid = isValid;
    }

    /// <summary>
    /// Store a validation result in the validation state.
    /// </summary>
    /// <param name="key">Id of the validation</param>
    /// <param name="validationResult">Validation result to store</param>
    public PropertyValidation Set(Guid key, ValidationResult validationResult)
    {
        Ensure.NotNull(validationResult, nameof(validationResult));

        var newValidations = this.Validations.SetItem(key, validationResult);
        bool valid;

        // A full rescan is needed only when an invalid state receives a valid result, since that
        // result may replace the failing entry. E.g. {A: invalid} with A set valid becomes valid,
        // while {A: invalid, B: invalid} stays invalid. In every other case, ANDing with the old
        // flag gives the exact answer.
        if (!this.IsValid && validationResult.IsValid)
        {
            valid = newValidations.All(x => x.Value.IsValid);
        }
        else
        {
            valid = this.IsValid && validationResult.IsValid;
        }

        return new PropertyValidation(newValidations, valid);
    }

    /// <summary>
    /// Merge all validations into a single one.
    /// </summary>
    public ValidationResult ToValidationResult()
    {
        // Aggregate throws on an empty sequence, so having no validations is reported as Valid.
        if (this.Validations.Count == 0)
        {
            return ValidationResult.Valid;
        }

        return this.Validations.Select(x => x.Value).Aggregate((x, y) => x.Merge(y));
    }
}
