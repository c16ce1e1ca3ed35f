/*
 * Holds a rectangular hollow section's height, width, wall thickness and inner radius, with its
 * shape Guid, an all-zero Default instance, a single Steel material slot and a fixed type label.
 */
using PrideZa.Translation;
using PrideZa.UserMprl.Infrastructure.Entities;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeThinWalledRectangularHollow(double Height, double Width, double Thickness, double InnerRadius) : ICssShape
{
	public static readonly Guid Id = new("{0F1E5A4C-4909-48fC-9CAF-34F75B188C73}");
	public static readonly ShapeThinWalledRectangularHollow Default = new(default, default, default, default);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Steel };
	public static readonly string TypeName = "CF RHS";

	/// <summary>
	/// Only Height and Width go into the name, each passed through UnitsStringFormats.Length and
	/// shown with no decimals. Thickness and InnerRadius are left out.
	/// </summary>
	public string GetDefaultName(CssStringFormatter f) => f.Format($"RHS{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}
