using System;
using PrideZa.Translation;

namespace PrideZa.UserMprl.CssData;

/// <summary>A welded steel box section (two flanges connected by two webs).</summary>
public sealed record ShapeSteelBoxFl : ICssShape
{
   /// <summary>Identifier for this module.</summary>
   public static readonly Guid Id = new("{3b41f9e3-6622-4226-bd1a-e48159199b22}");

   /// <summary>Default values.</summary>
   public static readonly ShapeSteelBoxFl Default = new(0, 0, 0, 0, 0, 0, 0, Weld.None, Weld.None, Weld.None, Weld.None);

   /// <summary>Names used for AI material slots this type of shape requires.</summary>
   /// <remarks>Each slot has its own index, see material slot constants below.</remarks>
   public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Weld, MaterialSlotType.Weld, MaterialSlotType.Weld, MaterialSlotType.Weld];

   /// <summary>Name of this shape for UI presentation.</summary>
   public static readonly string TypeName = Resources.UserMprl_BoxFl;

   /// <summary>Top weld slot index.</summary>
   public const int TopLeftWeldSlot = 1;

   /// <summary>Top weld slot index.</summary>
   public const int TopRightWeldSlot = TopLeftWeldSlot + 1;

   /// <summary>Bottom weld slot index.</summary>
   public const int BottomLeftWeldSlot = TopRightWeldSlot + 1;

   /// <summary>Bottom weld slot index.</summary>
   public const int BottomRightWeldSlot = BottomLeftWeldSlot + 1;

   /// <summary>Create a welded steel box section (two flanges connected by two webs).</summary>
   public ShapeSteelBoxFl(double Height, double TopFlangeWidth, double TopFlangeThickness, double BottomFlangeWidth, double BottomFlangeThickness, double WebThickness, double WebDistance, Weld TopLeft, Weld TopRight, Weld BottomLeft, Weld BottomRight)
   {
      // Parameters share the property names, so this. is required; dropping it assigns each
      // parameter to itself. No range check is made, so values outside 0-inf are kept as given. A
      // with expression sets init properties without running this body.
      this.Height = Height;
      this.TopFlangeWidth = TopFlangeWidth;
      this.TopFlangeThickness = TopFlangeThickness;
      this.BottomFlangeWidth = BottomFlangeWidth;
      this.BottomFlangeThickness = BottomFlangeThickness;
      this.WebThickness = WebThickness;
      this.WebDistance = WebDistance;
      this.TopLeft = TopLeft;
      this.TopRight = TopRight;
      this.BottomLeft = BottomLeft;
      this.BottomRight = BottomRight;
   }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double Height { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double TopFlangeWidth { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double TopFlangeThickness { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double BottomFlangeWidth { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double BottomFlangeThickness { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double WebThickness { get; init; }

   /// <summary>[Length, 0-inf] Default on load.</summary>
   public double WebDistance { get; init; }

   /// <summary>Default on load.</summary>
   public Weld TopLeft { get; init; }

   /// <summary>Default on load.</summary>
   public Weld TopRight { get; init; }

   /// <summary>Default on load.</summary>
   public Weld BottomLeft { get; init; }

   /// <summary>Default on load.</summary>
   public Weld BottomRight { get; init; }

   /// <summary>
   /// The name uses Height and the two flange widths only, each formatted with F0; converted values
   /// 500, 300 and 200 give BoxFl500x(300/200). Thicknesses, web distance and welds never affect
   /// it.
   /// </summary>
   public string GetDefaultName(CssStringFormatter f) => f.Format($"BoxFl{UnitsStringFormats.Length(Height):F0}x({UnitsStringFormats.Length(TopFlangeWidth):F0}/{UnitsStringFormats.Length(BottomFlangeWidth):F0})");

   /// <summary>Deconstruct the section into its parameters.</summary>
   public void Deconstruct(out double Height, out double TopFlangeWidth, out double TopFlangeThickness, out double BottomFlangeWidth, out double BottomFlangeThickness, out double WebThickness, out double WebDistance, out Weld TopLeft, out Weld TopRight, out Weld BottomLeft, out Weld BottomRight)
   {
      // This is written out because a record with its own constructor gets no generated
      // Deconstruct. The out order mirrors the constructor, with Height first, so positional
      // patterns match construction.
      Height = this.Height;
      TopFlangeWidth = this.TopFlangeWidth;
      TopFlangeThickness = this.TopFlangeThickness;
      BottomFlangeWidth = this.BottomFlangeWidth;
      BottomFlangeThickness = this.BottomFlangeThickness;
      WebThickness = this.WebThickness;
      WebDistance = this.WebDistance;
      TopLeft = this.TopLeft;
      TopRight = this.TopRight;
      BottomLeft = this.BottomLeft;
      BottomRight = this.BottomRight;
   }
}
