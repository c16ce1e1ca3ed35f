using System.Windows;
using GALVENO.Mathematics;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Section properties in the y-z system of a member's section model: area, first moments
	/// Sy, Sz, second moments Iy, Iz, product Dyz, the material modulus E they are weighted by,
	/// moduli, torsion and warping constants, shear centre and shear areas.
	/// </summary>
	public interface ISectModelCalcChar
	{
		double A { get; set; }

		double Iy { get; set; }

		double Iz { get; set; }

		double Sy { get; set; }

		double Sz { get; set; }

		double Dyz { get; set; }

		double E { get; set; }

		double Cgy { get; }

		double Cgz { get; }

		double Rgy { get; }

		double Rgz { get; }

		double Wely { get; set; }

		double Welz { get; set; }

		double Wply { get; set; }

		double Wplz { get; set; }

		double Iw { get; set; }

		double It { get; set; }

		double y0 { get; set; }

		double z0 { get; set; }

		double Ay { get; set; }

		double Az { get; set; }

		double Alpha { get; }

		double I1 { get; }

		double I2 { get; }

		void Zero();

		void SetToMatrix(IMatrix33 matrix);

		void Plus(ISectModelCalcChar chars);

		void Minus(ISectModelCalcChar chars);

		void Multiply(double value);

		bool IsZero();

		void MultiplyEmodulusRatio(double comparedEmodulus);

		ISectModelCalcChar GetMoved(Point move);

		ISectModelCalcChar GetRotated(double alfa);
	}
}
