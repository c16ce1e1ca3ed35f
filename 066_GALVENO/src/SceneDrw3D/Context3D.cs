/*
 * Abstract 3D drawing context that holds a forward matrix, a back matrix, a 2D scene context and
 * an output scale.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

using GALVENO.SceneDrw2D;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw3D
{
	abstract class Context3D
	{
		public Matrix3D Matrix;
		public Matrix3D BackMatrix;
		public ISceneDC Context2D;

		public abstract double OutScale { get; }
	}
}
