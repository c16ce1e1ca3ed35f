/*
 * Describes an L-type thin-walled section that carries an angle and a rotation besides width,
 * height, thickness, radius and mirror flags. As a record, its equality covers all eight
 * positional values.
 */
using System;
namespace PrideZa.UserMprl.CssData;

public sealed record ShapeThinWalledLgen(double Width, double Height, double Angle, double Thickness, double Radius,
    double Rotation, bool MirrorY, bool MirrorZ) : ICssShape
{
    /// <summary>
    /// Angle, rotation, thickness and mirroring stay out of the name, so rotated or mirrored
    /// variants share it.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) =>
        f.Format($"CFLgen{UnitsStringFormats.Length(this.Height):F0}x{UnitsStringFormats.Length(this.Width):F0}");

    public static readonly Guid Id = new("c2e71204-b370-4c73-a137-3b2063344e84");
    /// <summary>
    /// Every numeric value of the default is zero and both mirror flags are false.
    /// </summary>
    public static readonly ShapeThinWalledLgen Default = new(0, 0, 0, 0, 0, 0, false, false);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_CFGenL;
}
