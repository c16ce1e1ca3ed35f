namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How the shear force of a column base goes into the concrete. Names set equal to another are
	/// other names callers use for the same way.
	/// </summary>
	public enum ShearForceTransferMethods
	{
		Friction = 0,
		ShearIron = 1,
		ShearLug = ShearIron,
		DesignAsAnchor = 2,
		NoTransfer = 3,
	}
}
