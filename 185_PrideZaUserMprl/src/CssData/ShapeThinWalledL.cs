/*
 * Describes an L-shaped thin-walled section by width, height, thickness, radius and two mirror
 * flags. Its default name uses only height and width.
 */
using System;
namespace PrideZa.UserMprl.CssData;

public sealed record ShapeThinWalledL(double Width, double Height, double Thickness, double Radius, bool MirrorY,
    bool MirrorZ) : ICssShape
{
    /// <summary>
    /// Height is written before width, each with no decimal places, so shapes differing only in
    /// thickness, radius or mirroring share a name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"CFL{UnitsStringFormats.Length(this.Height):F0}x{UnitsStringFormats.Length(this.Width):F0}");

    public static readonly Guid Id = new("0dfeec14-f8b5-428b-871a-bd6071890a68");
    /// <summary>
    /// Every size of the default is zero and neither mirror flag is set.
    /// </summary>
    public static readonly ShapeThinWalledL Default = new(0, 0, 0, 0, false, false);
    /// <summary>
    /// A one-element array holding MaterialSlotType's default value.
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = "CF L";
}
