/*
 * Holds a rectangle's width and height, with its shape Guid, a zeroed Default instance, a single
 * Timber material slot and a type name read from resources.
 */
using PrideZa.Translation;
using PrideZa.UserMprl.Infrastructure.Entities;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

public sealed record ShapeTimberRectangle(double Width, double Height) : ICssShape
{
	public static readonly Guid Id = new("{75CB92A4-FFDE-4BCC-AD46-32478E90AB4F}");
	public static readonly ShapeTimberRectangle Default = new(default, default);
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Timber };
	public static readonly string TypeName = Resources.UserMprl_TimberRect;

	/// <summary>
	/// Width comes first, then a slash and Height, each passed through UnitsStringFormats.Length
	/// and shown with no decimals.
	/// </summary>
	public string GetDefaultName(CssStringFormatter f) =>
		f.Format($"Timber rectangle {UnitsStringFormats.Length(Width):F0}/{UnitsStringFormats.Length(Height):F0}");
}
