namespace GALVENO.Services.Prestress;

/// <summary>
/// Direction of the calculation along the tendon.
/// </summary>
internal enum CalculationDirection
{
	/// <summary>
	/// From the beginning of the tendon.
	/// </summary>
	FromBegin = 0,

	/// <summary>
	/// From the end of the tendon.
	/// </summary>
	FromEnd = 1,
}
