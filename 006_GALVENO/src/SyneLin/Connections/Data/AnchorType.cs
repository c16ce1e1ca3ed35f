namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of an anchor of a base plate. Names set equal to another are other names callers use
	/// for the same kind.
	/// </summary>
	public enum AnchorType
	{
		Straight = 0,
		Hook = 1,
		Hooked = Hook,
		WasherPlateCircular = 2,
		WasherPlateRectangular = 3,
		HeadedStud = 4,
		Reinforcement = 5,
		GeneralAnchor = 6,
		Elteza = 7,
		/// <summary>cast-in anchor (straight)</summary>
		Cast = 8,
		Cast_In = Cast,
		/// <summary>post-installed anchor</summary>
		PostInstalled = 9,
		/// <summary>cast-in anchor with a hook</summary>
		Cast_In_Hooked = 10,
		/// <summary>cast-in anchor of a rolled flange section</summary>
		Cast_In_Rolled_Flange = 11,

		// Other names the code checks use for the same kinds: the European (upper case) and the
		// American ones (a headed anchor bears on a circular head, a square washer is rectangular).
		STRAIGHT = Straight,
		WASHER_PLATE_CIRCULAR = WasherPlateCircular,
		WASHER_PLATE_RECTANGULAR = WasherPlateRectangular,
		Headed = WasherPlateCircular,
		SquareWasher = WasherPlateRectangular,

		// The Canadian names: an anchor without a plate, with a circular or a square anchor plate.
		NoAnchorPlates = Straight,
		CircularAnchorPlates = WasherPlateCircular,
		SquareAnchorPlates = WasherPlateRectangular,
	}
}
