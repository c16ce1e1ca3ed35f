namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Role of a plate in a connection. Names set equal to another are other names callers use for
	/// the same role.
	/// </summary>
	public enum ConnectionPartType
	{
		Undefined = 0,
		Plate = 1,
		Web = 2,
		Flange = 3,
		TopFlange = 4,
		FlangeTop = TopFlange,
		BottomFlange = 5,
		FlangeBottom = BottomFlange,
		Stiffener = 6,
		StiffenerPlate = Stiffener,
		StiffenerOrRibPlate = Stiffener,
		Rib = Stiffener,
		EndPlate = 7,
		SplicePlate = 8,
		Splice = SplicePlate,
		Cleat = 9,
		GussetPlate = 10,
		Gusset = GussetPlate,
		CoverPlate = 11,
		ConnectingPlate = 12,
		ColumnDoubler = 13,
		CircularPlate = 14,
	}
}
