/*
 * Shape with no content that declares the Id, Default, TypeName and MaterialSlots members that
 * ShapeId reads, with a single default slot and an empty default name.
 */
using System;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeNull : ICssShape
{
    public static readonly Guid Id  = new Guid("{1d379557-f101-44f0-b8f2-ac85f99b1eba}");
    public static readonly ShapeNull Default = new ShapeNull();

    public static readonly MaterialSlotType[] MaterialSlots = new[]
    {
        default(MaterialSlotType)
    };

    public static readonly string TypeName = "<null>";

	public string GetDefaultName(CssStringFormatter f)
    {
        return string.Empty;
    }
}
