/*
 * Four immutable shape descriptions implement ICssShape, each holding dimension values that are
 * set once through its constructor or an init accessor and read back by property or by
 * deconstruction. Every record exposes the same static set: an identifying Guid, a Default
 * instance with every number zero and any flag false, a one-element MaterialSlots array and a
 * display TypeName. GetDefaultName builds a label from a fixed prefix followed by Height and
 * Width. Each of the two values goes through UnitsStringFormats.Length and is printed with no
 * decimals, and the label then goes to the given formatter. Being records, they compare by value
 * over these properties, and a with-expression can copy one while changing single values.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

#pragma warning disable CS1591, CS8785

/// <summary>
/// The record is declared with a body instead of a primary constructor, so the constructor and
/// Deconstruct are written by hand and must list the same members in the same order.
/// </summary>
public sealed record ShapeThinWalled2Co : ICssShape
{
    public static readonly Guid Id = new("{d2bf6e68-b897-487f-bde5-4d0e1868b194}");
    public static readonly ShapeThinWalled2Co Default = new(0, 0, 0, 0, 0, 0);
    /// <summary>
    /// The array has one slot, which holds MaterialSlotType's default value because nothing is
    /// assigned into it. The array is static and shared, so a write to its element is seen by every
    /// user.
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = "CF 2Co";

    /// <summary>
    /// All six values are assigned in one tuple assignment. No value is checked, so zero or
    /// negative sizes are stored as given.
    /// </summary>
    public ShapeThinWalled2Co(double Width, double Height, double Thickness, double Radius, double Lip, double Distance)
        => (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.Distance)
         = (Width, Height, Thickness, Radius, Lip, Distance);

    public double Width { get; init; }
    public double Height { get; init; }
    public double Thickness { get; init; }
    public double Radius { get; init; }
    public double Lip { get; init; }
    public double Distance { get; init; }

    /// <summary>
    /// Values come out in constructor order, so "var (w, h, t, r, lip, d) = shape;" lines up with
    /// the constructor's parameters.
    /// </summary>
    public void Deconstruct(out double Width, out double Height, out double Thickness, out double Radius, out double Lip, out double Distance)
        => (Width, Height, Thickness, Radius, Lip, Distance)
         = (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.Distance);

    /// <summary>
    /// Height comes before Width in the label, and F0 rounds each converted length to a whole
    /// number. The prefix drops the space that TypeName contains.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
        => f.Format($"CF2Co{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>
/// This record adds Lip2 and Lip2angle after Lip and keeps Distance last.
/// </summary>
public sealed record ShapeThinWalled2Cpo : ICssShape
{
    public static readonly Guid Id = new("{74009265-226b-44df-ac2c-b65ac228ad7c}");
    public static readonly ShapeThinWalled2Cpo Default = new(0, 0, 0, 0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = "CF 2C+o";

    /// <summary>
    /// It takes eight values in the order Width, Height, Thickness, Radius, Lip, Lip2, Lip2angle,
    /// Distance, and Deconstruct repeats that order.
    /// </summary>
    public ShapeThinWalled2Cpo(double Width, double Height, double Thickness, double Radius, double Lip, double Lip2, double Lip2angle, double Distance)
        => (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.Lip2, this.Lip2angle, this.Distance)
         = (Width, Height, Thickness, Radius, Lip, Lip2, Lip2angle, Distance);

    public double Width { get; init; }
    public double Height { get; init; }
    public double Thickness { get; init; }
    public double Radius { get; init; }
    public double Lip { get; init; }
    public double Lip2 { get; init; }
    public double Lip2angle { get; init; }
    public double Distance { get; init; }

    public void Deconstruct(out double Width, out double Height, out double Thickness, out double Radius, out double Lip, out double Lip2, out double Lip2angle, out double Distance)
        => (Width, Height, Thickness, Radius, Lip, Lip2, Lip2angle, Distance)
         = (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.Lip2, this.Lip2angle, this.Distance);

    /// <summary>
    /// It follows the same Height-then-Width pattern as the other records, with the prefix CF2C+o.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
        => f.Format($"CF2C+o{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>
/// This record replaces Distance with a MirrorZ flag, and the flag takes no part in GetDefaultName.
/// </summary>
public sealed record ShapeThinWalledC : ICssShape
{
    public static readonly Guid Id = new("{11c3dd3a-42ea-4534-9b60-cd4307174284}");
    public static readonly ShapeThinWalledC Default = new(0, 0, 0, 0, 0, false);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = "CF C";

    public ShapeThinWalledC(double Width, double Height, double Thickness, double Radius, double Lip, bool MirrorZ)
        => (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.MirrorZ)
         = (Width, Height, Thickness, Radius, Lip, MirrorZ);

    public double Width { get; init; }
    public double Height { get; init; }
    public double Thickness { get; init; }
    public double Radius { get; init; }
    public double Lip { get; init; }
    public bool MirrorZ { get; init; }

    public void Deconstruct(out double Width, out double Height, out double Thickness, out double Radius, out double Lip, out bool MirrorZ)
        => (Width, Height, Thickness, Radius, Lip, MirrorZ)
         = (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.MirrorZ);

    public string GetDefaultName(CssStringFormatter f)
        => f.Format($"CFC{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>
/// It combines the second lip of ShapeThinWalled2Cpo with the MirrorZ flag of ShapeThinWalledC.
/// </summary>
public sealed record ShapeThinWalledCp : ICssShape
{
    public static readonly Guid Id = new("{47c8d763-8060-4fa8-ab61-3f5d73224d87}");
    public static readonly ShapeThinWalledCp Default = new(0, 0, 0, 0, 0, 0, 0, false);
    public static readonly MaterialSlotType[] MaterialSlots = new MaterialSlotType[1];
    public static readonly string TypeName = "CF C+";

    public ShapeThinWalledCp(double Width, double Height, double Thickness, double Radius, double Lip, double Lip2, double Lip2angle, bool MirrorZ)
        => (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.Lip2, this.Lip2angle, this.MirrorZ)
         = (Width, Height, Thickness, Radius, Lip, Lip2, Lip2angle, MirrorZ);

    public double Width { get; init; }
    public double Height { get; init; }
    public double Thickness { get; init; }
    public double Radius { get; init; }
    public double Lip { get; init; }
    public double Lip2 { get; init; }
    public double Lip2angle { get; init; }
    public bool MirrorZ { get; init; }

    public void Deconstruct(out double Width, out double Height, out double Thickness, out double Radius, out double Lip, out double Lip2, out double Lip2angle, out bool MirrorZ)
        => (Width, Height, Thickness, Radius, Lip, Lip2, Lip2angle, MirrorZ)
         = (this.Width, this.Height, this.Thickness, this.Radius, this.Lip, this.Lip2, this.Lip2angle, this.MirrorZ);

    /// <summary>
    /// Two records with equal Height and Width get the same label whatever their other values, so a
    /// name alone does not identify a shape.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
        => f.Format($"CFC+{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}
