namespace GALVENO.Services.Common.Setup
{
	/// <summary>
	/// Number of samples per pixel of the 3D scene's antialiasing.
	/// </summary>
	public enum Sampling
	{
		S16 = 16
	}
}
