namespace GALVENO.StructModel
{
	/// <summary>
	/// How the 2D members of a model are meshed for the nonlinear analysis (the mesh kind of the
	/// analysis setup and of a compound 1D element's section).
	/// </summary>
	public enum MeshType
	{
		None,
		One,
		SimpleMesh,
		QuadrilateralsWithMidPoints,
		CM2,
	}
}
