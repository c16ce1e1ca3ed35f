namespace GALVENO.ProjectData
{
	/// <summary>
	/// Kind of structure a project is for: a building or a kind of bridge.
	/// </summary>
	public enum TypeBridge
	{
		Road,
		Ferroviary,
		PedestrianBridge,
		Other,
		Building,
		BridgeCombination,
		Bridgeunknown,
		Railway = Ferroviary,
		Foot = PedestrianBridge,
	}
}
