/*
 * Describes a thin-walled regular polygon by radius, wall thickness, fold radius and vertex count,
 * and builds its default name from the radius and the count.
 */
using System;
namespace PrideZa.UserMprl.CssData;

public sealed record ShapeThinWalledRegPolygon(double Radius, double Thickness, double FoldRadius, int Vertices) : ICssShape
{
    /// <summary>
    /// The radius is length-formatted with no decimals, while the vertex count is written as a
    /// plain integer after the x.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) =>
        f.Format($"CFRegP{UnitsStringFormats.Length(this.Radius):F0}x{this.Vertices}");

    public static readonly Guid Id = new("212d8ed4-ea4a-461d-965c-edd7d1a690cd");
    /// <summary>
    /// The default has zero vertices and every size zero.
    /// </summary>
    public static readonly ShapeThinWalledRegPolygon Default = new(0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_CFRegPol;
}
