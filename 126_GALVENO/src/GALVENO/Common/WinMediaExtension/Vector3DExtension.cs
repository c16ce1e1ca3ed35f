using System.Windows.Media.Media3D;

namespace GALVENO.Common.WinMediaExtension
{
	public static class Vector3DExtension
	{
		/// <summary>
		/// True when the two vectors point into the same half-space (their dot product is positive).
		/// </summary>
		public static bool AreSameOriented(this Vector3D vector, ref Vector3D other)
		{
			return Vector3D.DotProduct(vector, other) > 0.0;
		}
	}
}
