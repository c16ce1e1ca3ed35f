using PrideZa.BimApi;

namespace IdeaStaadProPlugin.Utilities
{
	internal static class CoordinatesHelper
	{
		/// <summary>
		/// A point or vector of the model in the open model's axes (Z up) and metres: a Y-up model's
		/// (x, y, z) is (x, -z, y).
		/// </summary>
		public static IdeaVector3D GetCoordinates(IImportContext context, double x, double y, double z)
		{
			double f = context.LengthFactor;
			return context.IsZup ? new IdeaVector3D(x * f, y * f, z * f) : new IdeaVector3D(x * f, -z * f, y * f);
		}
	}
}
