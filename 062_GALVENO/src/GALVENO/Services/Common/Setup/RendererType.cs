namespace GALVENO.Services.Common.Setup
{
	/// <summary>
	/// How the 3D scene is drawn.
	/// </summary>
	public enum RendererType
	{
		GPUAccelerated
	}
}
