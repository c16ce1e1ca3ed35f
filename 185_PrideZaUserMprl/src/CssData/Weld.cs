/*
 * Pairs a weld type with a size. None is a zero-size Bevel.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

public record Weld(WeldType Type, double Size)
{
	public static readonly Weld None = new(WeldType.Bevel, 0);
}
