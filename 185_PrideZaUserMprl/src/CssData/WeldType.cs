/*
 * Each kind is its own bit, so values combine by bitwise OR. None is zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl.CssData;

[Flags]
public enum WeldType
{
	None = 0,
	Fillet = 1,
	DoubleFillet = 2,
	Bevel = 4,
	PJP = 8,
	PJPRear = 16,
	LengthAtHaunch = 32,
	FilletRear = 64,
	Contact = 128,
	Intermittent = 256,
}
