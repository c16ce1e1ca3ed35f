namespace GALVENO.UI
{
	/// <summary>
	/// How the 3D scene renders the model (the default rendering).
	/// </summary>
	public enum RenderingMode
	{
		R_Default,
	}
}
