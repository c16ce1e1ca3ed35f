/*
 * Defines five immutable records for concrete T-shaped cross-section variants, each holding its
 * dimensions as init-only doubles. Every record carries the same static metadata: a type Guid, a
 * zero-sized Default instance, one Concrete material slot and a display type name. Callers build
 * an instance through the positional constructor and read it back with Deconstruct in the same
 * parameter order. GetDefaultName builds a label by passing one height and one width through
 * UnitsStringFormats.Length and the supplied CssStringFormatter. Because these are records, shapes
 * with equal dimensions compare equal, and `with` copies one shape with some values changed.
 */
using System;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeConcreteT : ICssShape
{
    /// <summary>
    /// Fixed per-type identifier, and each record in this file has its own value.
    /// </summary>
    public static readonly Guid Id = new("{4742ec76-d361-487c-922d-52c83a9ccfe8}");
    /// <summary>
    /// Every dimension is zero, and because records compare by value, any ShapeConcreteT built from
    /// four zeros equals this instance.
    /// </summary>
    public static readonly ShapeConcreteT Default = new(0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_tshape;

    /// <summary>
    /// Each parameter is assigned to its property unchanged, with no checks, so zero, negative or
    /// NaN dimensions are kept as given.
    /// </summary>
    public ShapeConcreteT(double Width, double Height, double Sh, double Th)
    {
        this.Width = Width;
        this.Height = Height;
        this.Sh = Sh;
        this.Th = Th;
    }

    public double Width { get; init; }
    public double Height { get; init; }
    public double Sh { get; init; }
    public double Th { get; init; }

    /// <summary>
    /// Height comes first and width second, and each value goes through UnitsStringFormats.Length
    /// before the F0 specifier prints it with no decimal places.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"T Shape {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
    }

    /// <summary>
    /// The out parameters follow the constructor order, so `var (w, h, sh, th) = shape` yields the
    /// constructor arguments back. All of them are double, so reordering either list would not be
    /// caught by the compiler.
    /// </summary>
    public void Deconstruct(out double Width, out double Height, out double Sh, out double Th)
    {
        Width = this.Width;
        Height = this.Height;
        Sh = this.Sh;
        Th = this.Th;
    }
}

/// <summary>
/// Same four dimensions as ShapeConcreteT plus Hfh1, and its own Guid and resource type name tell
/// it apart.
/// </summary>
public sealed record ShapeConcreteT1 : ICssShape
{
    public static readonly Guid Id = new("{2e72694f-a292-48e7-94c2-5c6712b42919}");
    public static readonly ShapeConcreteT1 Default = new(0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_thaunch;

    public ShapeConcreteT1(double Width, double Height, double Sh, double Th, double Hfh1)
    {
        this.Width = Width;
        this.Height = Height;
        this.Sh = Sh;
        this.Th = Th;
        this.Hfh1 = Hfh1;
    }

    public double Width { get; init; }
    public double Height { get; init; }
    public double Sh { get; init; }
    public double Th { get; init; }
    public double Hfh1 { get; init; }

    /// <summary>
    /// Gives the same "T Shape" label as ShapeConcreteT and leaves out Sh, Th and Hfh1. Shapes that
    /// differ only in those values therefore get identical default names.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"T Shape {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
    }

    public void Deconstruct(out double Width, out double Height, out double Sh, out double Th, out double Hfh1)
    {
        Width = this.Width;
        Height = this.Height;
        Sh = this.Sh;
        Th = this.Th;
        Hfh1 = this.Hfh1;
    }
}

/// <summary>
/// Like ShapeConcreteT1 but the fifth dimension is Bwh1. As separate record types, a
/// ShapeConcreteT1 and a ShapeConcreteT2 with equal numbers are still not equal.
/// </summary>
public sealed record ShapeConcreteT2 : ICssShape
{
    public static readonly Guid Id = new("{296470bc-f1fe-48a2-af5d-c187cf9af55b}");
    public static readonly ShapeConcreteT2 Default = new(0, 0, 0, 0, 0);
    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
    public static readonly string TypeName = PrideZa.Translation.Resources.CssTypeNavigator_thaunchwall;

    public ShapeConcreteT2(double Width, double Height, double Sh, double Th, double Bwh1)
    {
        this.Width = Width;
        this.Height = Height;
        this.Sh = Sh;
        this.Th = Th;
        this.Bwh1 = Bwh1;
    }

    public double Width { get; init; }
    public double Height { get; init; }
    public double Sh { get; init; }
    public double Th { get; init; }
    public double Bwh1 { get; init; }

    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"T Shape {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
    }

    public void Deconstruct(out double Width, out double Height, out double Sh, out double Th, out double Bwh1)
    {
        Width = this.Width;
        Height = this.Height;
        Sh = this.Sh;
        Th = this.Th;
        Bwh1 = this.Bwh1;
    }
}

/// <summary>
/// Stores six independent dimensions, H, Bfl, Bfr, Tfl, Tfr and Tw, instead of the Width/Height
/// pairing used by the records above.
/// </summary>
public sealed record ShapeConcreteTassym : ICssShape
{
    public static readonly Guid Id = new("{e8667761-5534-4b6d-8f46-e7a6ebc3ff03}");
    public static readonly ShapeConcreteTassym Default = new(0, 0, 0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
    public static readonly string TypeName = "";

    public ShapeConcreteTassym(double H, double Bfl, double Bfr, double Tfl, double Tfr, double Tw)
    {
        this.H = H;
        this.Bfl = Bfl;
        this.Bfr = Bfr;
        this.Tfl = Tfl;
        this.Tfr = Tfr;
        this.Tw = Tw;
    }

    public double H { get; init; }
    public double Bfl { get; init; }
    public double Bfr { get; init; }
    public double Tfl { get; init; }
    public double Tfr { get; init; }
    public double Tw { get; init; }

    /// <summary>
    /// Only H and Bfl appear in the label, so shapes that differ only in Bfr, Tfl, Tfr or Tw share
    /// a default name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"T Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bfl):F0}");
    }

    public void Deconstruct(out double H, out double Bfl, out double Bfr, out double Tfl, out double Tfr, out double Tw)
    {
        H = this.H;
        Bfl = this.Bfl;
        Bfr = this.Bfr;
        Tfl = this.Tfl;
        Tfr = this.Tfr;
        Tw = this.Tw;
    }
}

/// <summary>
/// Carries both Hfh1 and Bwh1 together with B, H, Hf and Bw, whereas ShapeConcreteT1 and
/// ShapeConcreteT2 hold one of those two each.
/// </summary>
public sealed record ShapeConcreteTBase : ICssShape
{
    public static readonly Guid Id = new("{aab3bb19-8a78-49b3-bcf0-745ea568c5f2}");
    public static readonly ShapeConcreteTBase Default = new(0, 0, 0, 0, 0, 0);

    public static readonly MaterialSlotType[] MaterialSlots = new[] { MaterialSlotType.Concrete };
    public static readonly string TypeName = "";

    public ShapeConcreteTBase(double B, double H, double Hf, double Bw, double Hfh1, double Bwh1)
    {
        this.B = B;
        this.H = H;
        this.Hf = Hf;
        this.Bw = Bw;
        this.Hfh1 = Hfh1;
        this.Bwh1 = Bwh1;
    }

    public double B { get; init; }
    public double H { get; init; }
    public double Hf { get; init; }
    public double Bw { get; init; }
    public double Hfh1 { get; init; }
    public double Bwh1 { get; init; }

    /// <summary>
    /// The label uses H and then B, keeping the height-then-width order of the other records.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f)
    {
        return f.Format($"T Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
    }

    /// <summary>
    /// Mirrors the constructor order, so positional deconstruction yields B first and Bwh1 last.
    /// </summary>
    public void Deconstruct(out double B, out double H, out double Hf, out double Bw, out double Hfh1, out double Bwh1)
    {
        B = this.B;
        H = this.H;
        Hf = this.Hf;
        Bw = this.Bw;
        Hfh1 = this.Hfh1;
        Bwh1 = this.Bwh1;
    }
}
