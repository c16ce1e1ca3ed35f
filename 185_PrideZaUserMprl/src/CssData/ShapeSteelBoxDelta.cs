using System;
using System.ComponentModel;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>A welded steel box section (two flanges connected by two webs with different heights, resulting in the shape of a rectangular trapezoid).</summary>
public sealed record ShapeSteelBoxDelta : ICssShape
{
   /// <summary>Identifier for this module.</summary>
   public static readonly Guid Id = new("{8bb26525-3761-439c-ab27-42d85f07d055}");

   /// <summary>Default values.</summary>
   public static readonly ShapeSteelBoxDelta Default = new(0, 0, 0, 0, 0, 0, 0, 0, BoxAlignment.Center, false, Weld.None, Weld.None, Weld.None, Weld.None);

   /// <summary>Names used for AI material slots this type of shape requires.</summary>
   /// <remarks>Each slot has its own index, see material slot constants below.</remarks>
   public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Weld, MaterialSlotType.Weld, MaterialSlotType.Weld, MaterialSlotType.Weld];

   /// <summary>Name of this shape for UI presentation.</summary>
   public static readonly string TypeName = Resources.UserMprl_BoxDelta;

   /// <summary>Top weld slot index.</summary>
   public const int TopLeftWeldSlot = 1;

   /// <summary>Top weld slot index.</summary>
   public const int TopRightWeldSlot = TopLeftWeldSlot + 1;

   /// <summary>Bottom weld slot index.</summary>
   public const int BottomLeftWeldSlot = TopRightWeldSlot + 1;

   /// <summary>Bottom weld slot index.</summary>
   public const int BottomRightWeldSlot = BottomLeftWeldSlot + 1;

   /// <summary>Create a welded steel box section (two flanges connected by two webs with different heights, resulting in the shape of a rectangular trapezoid).</summary>
   public ShapeSteelBoxDelta(
      [Description("Description_Width")] [DefaultValue(typeof(double), "0")] double TopFlangeWidth,
      [Description("Description_Thickness")] [DefaultValue(typeof(double), "0")] double TopFlangeThickness,
      [Description("Description_Width")] [DefaultValue(typeof(double), "0")] double BottomFlangeWidth,
      [Description("Description_Thickness")] [DefaultValue(typeof(double), "0")] double BottomFlangeThickness,
      [Description("Description_WebHeight")] [DefaultValue(typeof(double), "0")] double WebHeight,
      [Description("Description_Thickness")] [DefaultValue(typeof(double), "0")] double WebPlateThickness,
      [Description("Description_WebButtDistance")] [DefaultValue(typeof(double), "0")] double WebDistance,
      [Description("Description_ShapeOverlap")] [DefaultValue(typeof(double), "0")] double Overlap,
      [Description("Description_Alignment")] [DefaultValue(typeof(BoxAlignment), "BoxAlignment.Center"),
       TypeConverter(typeof(LocalizedEnumConverter))] BoxAlignment Alignment,
      [Description("Description_ShapeMirrorY")] [DefaultValue(typeof(bool), "false")] bool MirrorY,
      [Description("Description_SurfaceA")] Weld TopLeft,
      [Description("Description_SurfaceB")] Weld TopRight,
      [Description("Description_SurfaceC")] Weld BottomLeft,
      [Description("Description_SurfaceD")] Weld BottomRight)
   {
      // Parameters share the property names, so this. is needed; without it each parameter would
      // be assigned to itself and the property left at zero. No range check is made here, so
      // values outside 0-inf are stored as given.
      this.TopFlangeWidth = TopFlangeWidth;
      this.TopFlangeThickness = TopFlangeThickness;
      this.BottomFlangeWidth = BottomFlangeWidth;
      this.BottomFlangeThickness = BottomFlangeThickness;
      this.WebHeight = WebHeight;
      this.WebPlateThickness = WebPlateThickness;
      this.WebDistance = WebDistance;
      this.Overlap = Overlap;
      this.Alignment = Alignment;
      this.MirrorY = MirrorY;
      // The weld order here (TopLeft, TopRight, BottomLeft, BottomRight) matches the slot
      // constants 1 to 4 and the Deconstruct order. Slot 0 in MaterialSlots is the Steel slot.
      this.TopLeft = TopLeft;
      this.TopRight = TopRight;
      this.BottomLeft = BottomLeft;
      this.BottomRight = BottomRight;
   }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double TopFlangeWidth { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double TopFlangeThickness { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double BottomFlangeWidth { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double BottomFlangeThickness { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double WebHeight { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double WebPlateThickness { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double WebDistance { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double Overlap { get; init; }

   /// <summary>Default on load.</summary>
   public BoxAlignment Alignment { get; init; }

   /// <summary>Default on load.</summary>
   public bool MirrorY { get; init; }

   /// <summary>Default on load.</summary>
   public Weld TopLeft { get; init; }

   /// <summary>Default on load.</summary>
   public Weld TopRight { get; init; }

   /// <summary>Default on load.</summary>
   public Weld BottomLeft { get; init; }

   /// <summary>Default on load.</summary>
   public Weld BottomRight { get; init; }

   /// <summary>
   /// Only WebHeight and the two flange widths enter the name, so shapes that differ only in
   /// thickness, web distance, overlap, alignment, mirroring or welds share it. Each length is
   /// formatted with F0, so it has no decimals; converted values 400, 300 and 250 read
   /// BoxDelta400x(300/250).
   /// </summary>
   public string GetDefaultName(CssStringFormatter f) => f.Format($"BoxDelta{UnitsStringFormats.Length(WebHeight):F0}x({UnitsStringFormats.Length(TopFlangeWidth):F0}/{UnitsStringFormats.Length(BottomFlangeWidth):F0})");

   /// <summary>Deconstruct the section into its parameters.</summary>
   public void Deconstruct(out double TopFlangeWidth, out double TopFlangeThickness, out double BottomFlangeWidth, out double BottomFlangeThickness, out double WebHeight, out double WebPlateThickness, out double WebDistance, out double Overlap, out BoxAlignment Alignment, out bool MirrorY, out Weld TopLeft, out Weld TopRight, out Weld BottomLeft, out Weld BottomRight)
   {
      // A record that declares its own constructor gets no generated Deconstruct, so this one is
      // written out. Its out order must stay equal to the constructor's parameter order so that
      // positional deconstruction lines up with construction.
      TopFlangeWidth = this.TopFlangeWidth;
      TopFlangeThickness = this.TopFlangeThickness;
      BottomFlangeWidth = this.BottomFlangeWidth;
      BottomFlangeThickness = this.BottomFlangeThickness;
      WebHeight = this.WebHeight;
      WebPlateThickness = this.WebPlateThickness;
      WebDistance = this.WebDistance;
      Overlap = this.Overlap;
      Alignment = this.Alignment;
      MirrorY = this.MirrorY;
      TopLeft = this.TopLeft;
      TopRight = this.TopRight;
      BottomLeft = this.BottomLeft;
      BottomRight = this.BottomRight;
   }

   /// <summary>
   /// Center comes first, so it is 0 and equals default(BoxAlignment), which matches Default.
   /// Reordering the members changes the number behind each name.
   /// </summary>
   public enum BoxAlignment
   {
      Center,
      Left,
      Right,
   }
}
