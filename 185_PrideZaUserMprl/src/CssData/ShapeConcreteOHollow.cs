/*
 * Immutable record for a hollow concrete O section. It exposes a fixed Guid, an all-zero default,
 * one concrete material slot, a localized type name and a generated display name.
 */
using System;

#nullable enable
#pragma warning disable 1591

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteOHollow(double D, double T, double Alfa) : ICssShape
{
    public static readonly Guid Id = new Guid("{69565141-7FC2-4AD3-82B3-E159A7207360}");
    public static readonly ShapeConcreteOHollow Default = new ShapeConcreteOHollow(0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Concrete };

    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_circlehollow;

    public string GetDefaultName(CssStringFormatter f)
    {
        // Only D goes into the name; T and Alfa are left out.
        return f.Format($"O Shape {UnitsStringFormats.Length(D):F0}");
    }
}
