using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Shape of a weld, as flags: each shape has its own bit; Rear marks the shapes on the rear side,
	/// so a value with no bit but Rear has no shape. A double fillet is the front and the rear
	/// fillet. Names set equal to another are other names callers use for the same shape.
	/// </summary>
	[Flags]
	public enum WeldTypeCode
	{
		NotSpecified = 0,
		None = NotSpecified,
		Fillet = 1 << 0,
		FilletRear = (1 << 1) | Rear,
		DoubleFillet = Fillet | FilletRear,
		PJP = 1 << 2,
		PJPRear = (1 << 3) | Rear,
		Bevel = 1 << 4,
		Butt = Bevel,
		CJPChecked = 1 << 5,
		Contact = 1 << 6,
		Rear = 1 << 8,
		IsIntermittentWeld256 = 1 << 9,
		OneSide = 1 << 10,
		TwoSidesEqualSize = 1 << 11,
		NoneWeld0 = NotSpecified,
		IsButtWeld4 = Butt,
		ButtFillet = Butt | Fillet,
	}
}
