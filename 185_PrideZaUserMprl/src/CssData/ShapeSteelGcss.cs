/*
 * Describes a shape kind with no dimensions. A fixed Guid identifies it, a shared Default instance
 * stands for it, it offers Steel and Weld material slots, and its type name comes from resources.
 */
using PrideZa.Translation;
using PrideZa.UserMprl.Infrastructure.Entities;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public sealed record ShapeSteelGcss() : ICssShape
{
	public static readonly Guid Id = new("{90A640A3-1C83-4178-8CBA-3A50DA59F2BC}");
	public static readonly ShapeSteelGcss Default = new();
	public static readonly MaterialSlotType[] MaterialSlots = { MaterialSlotType.Steel, MaterialSlotType.Weld };
	public static readonly string TypeName = Resources.UserMprl_GeneralSteelCss;

	/// <summary>
	/// The interpolated text has no placeholders, so every instance gets the same default name.
	/// </summary>
	public string GetDefaultName(CssStringFormatter f) => f.Format($"General cross-section");
}
