/*
 * Immutable record of a circular concrete section given by Diameter and Alfa, with a fixed
 * identifier and a zero default.
 */
using PrideZa.Plugin;
using System;
namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Circular concrete shape
/// </summary>
public sealed record ShapeConcreteO(double Diameter, double Alfa) :
    ICssShape
{
    public static readonly Guid Id = new("{7e6dd682-7509-4e21-be6b-b67c3c63caac}");
    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_circle;

    public static readonly ShapeConcreteO Default = new(0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };

    /// <summary>
    /// Only Diameter appears in the name, so shapes that differ just in Alfa get the same default
    /// name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"Circle {UnitsStringFormats.Length(Diameter):F0}");
    }
}
