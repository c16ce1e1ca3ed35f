using System.Diagnostics;

namespace GALVENO.StructModel.Loading;

/// <summary>
/// Concrete <see cref="IImperfectionValue"/>: a (<c>Value</c>, <c>Weight</c>) pair.
/// </summary>
[DebuggerDisplay("{Value} ({Weight})")]
public class ImperfectionValue : GALVENO.DataModel.PersistentBase, IImperfectionValue
{
    /// <summary>
    /// Value is the stored shape value; ApplyAmplitude overwrites it with amplitude times Weight.
    /// </summary>
    private double value;

    private double weight;

    /// <inheritdoc />
    public double Value { get => value; set => this.value = value; }

    /// <inheritdoc />
    public double Weight { get => weight; set => weight = value; }
}
