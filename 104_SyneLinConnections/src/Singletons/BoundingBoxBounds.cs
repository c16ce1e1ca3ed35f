using GALVENO.Common;

namespace Singletons
{
	/// <summary>
	/// The smallest X of a bounding box.
	/// </summary>
	internal static class AxisCalibrator
	{
		public static double Invoke(BoundingBox3D box) => box.Min.X;
	}

	/// <summary>
	/// The largest X of a bounding box.
	/// </summary>
	internal static class SingletonHolder8
	{
		public static double Invoke(BoundingBox3D box) => box.Max.X;
	}

	/// <summary>
	/// The smallest Y of a bounding box.
	/// </summary>
	internal static class SingletonHolder1434
	{
		public static double Invoke(BoundingBox3D box) => box.Min.Y;
	}

	/// <summary>
	/// The largest Y of a bounding box.
	/// </summary>
	internal static class SingletonHolder0367
	{
		public static double Invoke(BoundingBox3D box) => box.Max.Y;
	}

	/// <summary>
	/// The smallest Z (the first layer of corners) of a bounding box.
	/// </summary>
	internal static class SingletonHolder1067
	{
		public static double Invoke(BoundingBox3D box) => box.Min.Z;
	}

	/// <summary>
	/// The largest Z (the second layer of corners) of a bounding box.
	/// </summary>
	internal static class SingletonHolder0673
	{
		public static double Invoke(BoundingBox3D box) => box.Max.Z;
	}
}
