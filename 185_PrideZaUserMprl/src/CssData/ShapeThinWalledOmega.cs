/*
 * Describes an Omega-named thin-walled section by overall width, top flange width, height,
 * thickness, radius and a MirrorY flag. The static members give its identifier, all-zero default,
 * single material slot entry and fixed type name.
 */
using System;
namespace PrideZa.UserMprl.CssData;

public sealed record ShapeThinWalledOmega(double Width, double TopFlangeWidth, double Height, double Thickness, double Radius, bool MirrorY)
    : ICssShape
{
    /// <summary>
    /// Only height and overall width enter the name, so sections differing in top flange width
    /// share one.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) =>
        f.Format($"CFOmega{UnitsStringFormats.Length(this.Height):F0}x{UnitsStringFormats.Length(this.Width):F0}");

    public static readonly Guid Id = new("06687ae8-c8ae-4aa6-a152-dca366bbc80a");
    public static readonly ShapeThinWalledOmega Default = new(0, 0, 0, 0, 0, false);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = "CF Omega";
}
