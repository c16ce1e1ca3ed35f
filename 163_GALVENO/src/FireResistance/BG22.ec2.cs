/*
 * Defines three uint-backed enums: a five-step Phase, a two-value ToggleState and a four-level
 * Grade.
 */
namespace FireResistance
{
	using GALVENO.Analysis;
	using GALVENO.Exceptions;
	using GALVENO.Geometry;
	using GALVENO.Math;
	using GALVENO.Results;
	using GALVENO.Results.Checks;
	using GALVENO.Services.Concrete;

	internal enum Phase : uint
	{
		Idle = 0u,
		Started = 1u,
		Running = 2u,
		Paused = 3u,
		Finished = 4u,
	}

	internal enum ToggleState : uint
	{
		Off = 0u,
		On = 1u,
	}

	internal enum Grade : uint
	{
		/// <summary>
		/// Numbering starts at one, so default(Grade), which is zero, names no member.
		/// </summary>
		First = 1u,
		Second = 2u,
		Third = 3u,
		Fourth = 4u,
	}
}
