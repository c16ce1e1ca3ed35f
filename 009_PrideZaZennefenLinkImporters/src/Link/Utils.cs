using MathNet.Spatial.Euclidean;
using PrideZa.BimApi;

namespace PrideZa.ZennefenLink.Utils
{
	public static class IdeaNodeExtension
	{
		/// <summary>The node's position as a vector.</summary>
		public static Vector3D GetVector(IIdeaNode node)
		{
			return new Vector3D(node.Vector.X, node.Vector.Y, node.Vector.Z);
		}
	}

	public static class VectorExtension
	{
		/// <summary>The direction as a vector of the open model.</summary>
		public static SyneLin.OpenModel.Geometry3D.Vector3D ToIOM(this UnitVector3D vector)
		{
			return new SyneLin.OpenModel.Geometry3D.Vector3D { X = vector.X, Y = vector.Y, Z = vector.Z };
		}
	}
}
