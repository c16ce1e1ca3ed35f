using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	/// <summary>
	/// Calculates stress coefficients in fibres
	/// </summary>
	class StressPointCalculator
	{
		/// <summary>
		/// Calculates normal stress coeficients
		/// </summary>
		/// <param name="fibre">Fibre</param>
		/// <param name="charact">Characteristics</param>
		public static void CalculateNormalStressInPoint(ICssFibre fibre, ICssCharacteristics charact)
		{
			// Subtracting Cgx and Cgy modifies pnt; this only leaves fibre.Position unchanged if
			// LorvaVelPoint2D is a value type.
			LorvaVelPoint2D pnt = fibre.Position;
			pnt.X -= charact.Cgx;
			pnt.Y -= charact.Cgy;

			// alfa rotation
			if (Math.Abs(charact.Alpha) > 0.01)
			{
				var translation = new Matrix();
				translation.SetIdentity();
				// Matrix.Rotate takes degrees, so radians are converted. The negative angle maps
				// the point into principal axes.
				translation.Rotate((-charact.Alpha / Math.PI) * 180);

				pnt = (LorvaVelPoint2D)translation.Transform((Point)pnt);
			}

			// Coefficients use principal moments I1 and I2. The minus sign means a positive moment
			// gives compression at positive coordinates.
			fibre.SigmaNCoeff = 1 / charact.A;
			fibre.SigmaMxCoeff = -1 * pnt.Y / charact.I1;
			fibre.SigmaMyCoeff = -1 * pnt.X / charact.I2;
		}

		/// <summary>
		/// Calculates torsional shear stress
		/// </summary>
		/// <param name="fibre">The fibre</param>
		/// <param name="thickness">Thickness</param>
		/// <param name="charact">Charactristics</param>
		public static void CalculateTorsionStressInPointForOpenCss(ICssFibre fibre, double thickness, ICssCharacteristics charact)
		{
			// Open section torsion: tau = T·t/It, so the coefficient grows linearly with the wall
			// thickness at the point.
			fibre.TauTCoeff = 1.0 * thickness / charact.It;
		}

		/// <summary>
		/// Stress line direction
		/// </summary>
		public enum Direction
		{
			/// <summary>
			/// Along X direction
			/// </summary>
			X,

			/// <summary>
			/// Along Y direction
			/// </summary>
			Y
		}

		/// <summary>
		/// Jourawski's shear on cut parallel to the axis
		/// </summary>
		/// <param name="fibre">Fibre</param>
		/// <param name="thickness">Thickness</param>
		/// <param name="outline">Outline</param>
		/// <param name="originalCharact">Original - its needed to recalualte Sx and Sy to new Cutl</param>
		/// <param name="direction">Stress</param>
		public static void CalculateJourawskiShearStressPoint(ICssFibre fibre, double thickness, IPolygon2D outline, ICssCharacteristics originalCharact, Direction direction)
		{
			Characteristics characteristics = default(Characteristics);
			LorvaVelVector2D dir;
			if (direction == Direction.Y)
			{
				dir = new LorvaVelVector2D(1, 0);
			}
			else
			{
				dir = new LorvaVelVector2D(0, 1);
			}

			// This cut is a full through cut, while the region based overload uses the cut it is
			// given.
			var cutPart = new Cut(fibre.Position, DirectionType.Through, dir, IntegrationSide.Right);
			Polygon2DCharacteristics.Calculate(outline, cutPart, ref characteristics);

			// First moments are moved from the global origin to the centroid, so Sx and Sy are
			// about the centroidal axes.
			characteristics = characteristics.Transform(-originalCharact.Cgx, -originalCharact.Cgy, 0);

			if (direction == Direction.Y)
			{
				// Jourawski: tau = V·S/(I·t). Sx over Ix gives shear in Y from a horizontal cut.
				fibre.TauYCoeff = characteristics.Sx / (originalCharact.Ix * thickness);
			}
			else
			{
				fibre.TauXCoeff = characteristics.Sy / (originalCharact.Iy * thickness);
			}
		}

		/// <summary>
		/// Jourawski's shear on cut in region defined by other regions
		/// </summary>
		/// <param name="fibre">Fibre</param>
		/// <param name="regions">Regions</param>
		/// <param name="originalCharact">Original - its needed to recalualte Sx and Sy to new Cutl</param>
		/// <param name="cut">Cut</param>
		/// <param name="direction">Stress direction</param>
		public static void CalculateJourawskiShear(ICssFibre fibre, IList<IRegion2D> regions, ICssCharacteristics originalCharact, ICut cut, Direction direction)
		{
			// The cut length through all regions is used as thickness; a zero length makes the
			// coefficient infinite or NaN.
			double length = Region2DCharacteristics.CalculateCutLength(regions, cut, false);
			CalculateJourawskiShear(fibre, regions, originalCharact, cut, direction, length);
		}

		/// <summary>
		/// Jourawski's shear on cut in region defined by other regions
		/// </summary>
		/// <param name="fibre">Fibre</param>
		/// <param name="regions">Regions</param>
		/// <param name="originalCharact">Original - its needed to recalualte Sx and Sy to new Cutl</param>
		/// <param name="cut">Cut</param>
		/// <param name="direction">Stress direction</param>
		/// <param name="cutLength">Length of the cut</param>
		public static void CalculateJourawskiShear(ICssFibre fibre, IList<IRegion2D> regions, ICssCharacteristics originalCharact, ICut cut, Direction direction, double cutLength)
		{
			double thickness = cutLength;
			var characteristics = new Region2DCharacteristics();
			var newCharact = default(Characteristics);
			foreach (IRegion2D region in regions)
			{
				// Characteristics of the cut off part are summed over all regions, so components
				// must not overlap or their area is counted twice.
				newCharact += characteristics.Calculate(region, cut);
			}

			newCharact = newCharact.Transform(-originalCharact.Cgx, -originalCharact.Cgy, 0);
			if (direction == Direction.Y)
			{
				fibre.TauYCoeff = newCharact.Sx / (originalCharact.Ix * thickness);
			}
			else
			{
				fibre.TauXCoeff = newCharact.Sy / (originalCharact.Iy * thickness);
			}
		}

		/// <summary>
		/// Calculates Jourawski Shear for thin wall segment
		/// The length is euqal to segment's length
		/// </summary>
		/// <param name="fibre">Fibre</param>
		/// <param name="begPoint">Beginning point</param>
		/// <param name="endPoint">Ending point</param>
		/// <param name="center">CssCharact center</param>
		/// <param name="Ix">Ix moment</param>
		/// <param name="Iy">Iy moment</param>
		public static void CalculateJourawskiShearForThinWallSegment(
			ICssFibre fibre,
			LorvaVelPoint2D begPoint,
			LorvaVelPoint2D endPoint,
			LorvaVelPoint2D center,
			double Ix,
			double Iy)
		{
			// This computes the segment length. For example, (0,0) to (3,4) gives 5.
			double len = Math.Pow(begPoint.X - endPoint.X, 2) + Math.Pow(begPoint.Y - endPoint.Y, 2);
			len = Math.Sqrt(len);

			// The segment midpoint is measured from center, so len·y is the first moment of a unit
			// thickness strip.
			double y = ((begPoint.Y + endPoint.Y) / 2) - center.Y;
			double x = ((begPoint.X + endPoint.X) / 2) - center.X;

			fibre.TauXCoeff = len * x / Iy;
			fibre.TauYCoeff = len * y / Ix;
		}
	}
}
