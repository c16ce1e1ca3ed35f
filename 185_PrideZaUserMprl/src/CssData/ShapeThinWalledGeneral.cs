/*
 * Describes a thin-walled section whose wall follows a polyline centerline, with one thickness and
 * one radius. Being a record, it compares by its three positional values, and its static members
 * give its identifier, default, material slots and display type name.
 */
using System;
namespace PrideZa.UserMprl.CssData;

public sealed record ShapeThinWalledGeneral(Polyline Centerline, double Thickness, double Radius) : ICssShape
{
    /// <summary>
    /// The name is fixed and ignores the centerline and sizes, so every shape of this kind gets the
    /// same default name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => "CFGeneral";

    public static readonly Guid Id = new("6ec3de7a-8b25-49df-b804-09770a5ba4dc");
    /// <summary>
    /// The default centerline starts at the origin and has a single straight segment ending at
    /// (100, 0).
    /// </summary>
    public static readonly ShapeThinWalledGeneral Default = new(
        new Polyline(Point2D.Zero, new System.Collections.Generic.List<ISegment>() { new LineSegment(new Point2D(100.0, 0.0)) }),
        Thickness: 3, Radius: 5);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = PrideZa.Translation.Resources.UserMprl_CFGen;
}
