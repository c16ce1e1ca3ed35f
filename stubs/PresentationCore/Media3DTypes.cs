// Stands in for System.Windows.Media.Media3D.Matrix3D and Rect3D of the .NET Framework assembly
// PresentationCore (WPF), for running the tests under Mono, which has no WPF: the 3D scene of 066
// (SceneDrw3D) holds them in its fields and signatures, so they must be there for the types of
// Parts.dll to load (the tests that read all of its types by reflection). No test draws a 3D scene,
// so they have no members.
namespace System.Windows.Media.Media3D
{
	public struct Matrix3D
	{
	}

	public struct Rect3D
	{
	}
}
