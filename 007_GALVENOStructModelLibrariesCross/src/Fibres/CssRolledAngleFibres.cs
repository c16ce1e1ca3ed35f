/*
 * Places stress-evaluation fibres on an angle cross-section and fills in their stress
 * coefficients. GetFibres and GetFibresForCssPart each return seven fibres at fixed outline
 * vertices and centroid-related points. The matching Calculate method addresses those fibres by
 * position 0 to 6, so creation and calculation must use the same layout. Both calculate methods
 * first set normal-stress coefficients for every fibre, then shear coefficients fibre by fibre.
 * Each fibre ends with the TxTz cutting-stress step, which uses the angle's Thickness.
 */
using System;
using System.Collections.Generic;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection.Fibres.StressCoeffCalculators;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	internal class CssRolledAngleFibres : ICssFibresCreator
	{
		/// <summary>
		/// Reads only the outline of the first component, which must have at least eight segments
		/// because segment 7 is indexed. CalculateStressCoefficientsInFibres relies on the order of
		/// the seven fibres added here.
		/// </summary>
		public IList<ICssFibre> GetFibres(ICrossSection css)
		{
			IList<ICssFibre> fibres = new List<ICssFibre>();

			IPolyLine2D cssOutline = css.Components.Items[0].Geometry.Outline;

			// Fibres 0 to 2 are outline vertices: the start point and the end points of segments 0
			// and 7.
			fibres.Add(cssOutline.StartPoint.GetCssFibre());
			fibres.Add(cssOutline.Segments[0].EndPoint.GetCssFibre());
			fibres.Add(cssOutline.Segments[7].EndPoint.GetCssFibre());
			// Fibres 3 and 4 mix the start point with the stored centroid: fibre 3 takes the start
			// point's X and the centroid's Y, and fibre 4 takes the centroid's X and the start
			// point's Y.
			fibres.Add(new IdaComPoint2D(cssOutline.StartPoint.X, css.CssCharact.Cgy).GetCssFibre());
			fibres.Add(new IdaComPoint2D(css.CssCharact.Cgx, cssOutline.StartPoint.Y).GetCssFibre());

			// Sin/cos equals tan(Alpha), so fibre 5 lies on a line through the origin with slope
			// tan(Alpha). For example, a2 = 10 and Alpha = 0.5 rad give (10, 5.46).
			double a2 = cssOutline.StartPoint.X - css.CssCharact.Cgx;
			fibres.Add(new IdaComPoint2D(a2, (a2 / Math.Cos(css.CssCharact.Alpha)) * Math.Sin(css.CssCharact.Alpha)).GetCssFibre());
			// Fibre 6 uses the start point's Y offset b from the centroid and an X of
			// -b·tan(Alpha), which puts it on the perpendicular line through the origin. For
			// example, b = 20 and Alpha = 0.5 rad give (-10.93, 20).
			double b = cssOutline.StartPoint.Y - css.CssCharact.Cgy;
			fibres.Add(new IdaComPoint2D(-b / Math.Cos(css.CssCharact.Alpha) * Math.Sin(css.CssCharact.Alpha),b).GetCssFibre());

			return fibres;
		}

		/// <summary>
		/// Builds seven fibres from the given outline, which needs at least eight segments, and
		/// from centroidalPoint rather than the section's stored centroid.
		/// CalculateLCSStressCoefficientsForCssPart indexes the fibres in this order.
		/// </summary>
		public IList<ICssFibre> GetFibresForCssPart(ICrossSection css, IPolyLine2D outline, IdaComPoint2D centroidalPoint)
		{
			GALVENO.Geometry2D.IdaComPoint2D centrPoint = centroidalPoint;

			IList<ICssFibre> fibres = new List<ICssFibre>();
		
			// Fibres 0 to 4 are the start point and the end points of segments 0, 3, 4 and 7.
			// Fibre 5 pairs the start point's X with the centroid's Y, and fibre 6 pairs the
			// centroid's X with the start point's Y.
			fibres.Add(outline.StartPoint.GetCssFibre());
			fibres.Add(outline.Segments[0].EndPoint.GetCssFibre());
			fibres.Add(outline.Segments[3].EndPoint.GetCssFibre());
			fibres.Add(outline.Segments[4].EndPoint.GetCssFibre());
			fibres.Add(outline.Segments[7].EndPoint.GetCssFibre());
			fibres.Add(new IdaComPoint2D(outline.StartPoint.X, centrPoint.Y).GetCssFibre());
			fibres.Add(new IdaComPoint2D(centrPoint.X, outline.StartPoint.Y).GetCssFibre());

			return fibres;
		}

		/// <summary>
		/// Expects the seven fibres from GetFibres in their original order. The first component's
		/// geometry must be a CssSteelAngle, or the cast below throws InvalidCastException.
		/// </summary>
		public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
		{
			// Normal-stress coefficients are set for all fibres before any shear step runs.
			for (int i = 0, count = fibres.Count; i < count; i++)
			{
				fibres[i].CalculateNormalStressCoeff(css.CssCharact);
			}

			var angleRegion = css.Components.Items[0].Geometry;

			var angleGeometry = (CssSteelAngle)angleRegion;

			//-------------------------------TAUY---------------

			var region2DChar = new Region2DCharacteristics();
			var discretizedGeometry = region2DChar.CreateDiscretizedGeometry(angleRegion);

			//matice pro otoceni oblasti
			var displacement = new System.Windows.Media.Matrix();
			// Matrix.Rotate takes degrees, so Alpha is converted from radians and negated; for
			// example, Alpha = π/6 gives a -30° rotation. This one matrix rotates the region, the
			// centroid and each fibre position, so every shear input is in the same frame.
			displacement.Rotate(-css.CssCharact.Alpha / Math.PI * 180);
			var transformedAngle = Region2DTransform.Transform(angleRegion, ref displacement);

			var notRotatedMainVectorEnd = new IdaComPoint2D(css.CssCharact.Cgx, css.CssCharact.Cgy);
			var rotatedMainVectorEnd = (IdaComPoint2D)displacement.Transform(notRotatedMainVectorEnd);

			// fibre 0
			var rotatedFibre0 = (IdaComPoint2D)displacement.Transform(fibres[0].Position);

			// Fibres 0, 4 and 6 use the rotated end of segment 0 as their reference point, and
			// fibres 3 and 5 use the rotated end of segment 7. Each of these calls also passes the
			// rotated centroid, I1 and I2.
			fibres[0].CalculateTauANdCuttingStressCoeff(rotatedFibre0,
													   transformedAngle.Outline.Segments[0].EndPoint,
													   rotatedMainVectorEnd,
													   css.CssCharact.I1,
													   css.CssCharact.I2);

			fibres[0].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);

			// fibre 1
			fibres[1].TauXCoeff = 0;
			// Fibres 1 and 2 skip the rotated shear calculation: both shear coefficients are
			// zeroed before the TxTz step.
			fibres[1].TauYCoeff = 0;
			fibres[1].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);

			fibres[2].TauXCoeff = 0;
			fibres[2].TauYCoeff = 0;
			fibres[2].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);

			// fibre 3
			var rotatedFibre3 = (IdaComPoint2D)displacement.Transform(fibres[3].Position);
			fibres[3].CalculateTauANdCuttingStressCoeff(rotatedFibre3,
													   transformedAngle.Outline.Segments[7].EndPoint,
													   rotatedMainVectorEnd,
													   css.CssCharact.I1,
													   css.CssCharact.I2);
			fibres[3].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);

			// fibre 4
			var rotatedFibre4 = (IdaComPoint2D)displacement.Transform(fibres[4].Position);
			fibres[4].CalculateTauANdCuttingStressCoeff(rotatedFibre4,
													   transformedAngle.Outline.Segments[0].EndPoint,
													   rotatedMainVectorEnd,
													   css.CssCharact.I1,
													   css.CssCharact.I2);
			fibres[4].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);

			// fibre 5
			var rotatedFibre5 = (IdaComPoint2D)displacement.Transform(fibres[5].Position);
			fibres[5].CalculateTauANdCuttingStressCoeff(rotatedFibre5,
													   transformedAngle.Outline.Segments[7].EndPoint,
													   rotatedMainVectorEnd,
													   css.CssCharact.I1,
													   css.CssCharact.I2);
			fibres[5].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);

			// fibre 6
			var rotatedFibre6 = (IdaComPoint2D)displacement.Transform(fibres[6].Position);
			fibres[6].CalculateTauANdCuttingStressCoeff(rotatedFibre6,
													   transformedAngle.Outline.Segments[0].EndPoint,
													   rotatedMainVectorEnd,
													   css.CssCharact.I1,
													   css.CssCharact.I2);
			fibres[6].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, css.CssCharact);
		}

		/// <summary>
		/// Does the same job for a single part, using the fibre layout from GetFibresForCssPart and
		/// no rotation. Normal coefficients use the whole section's characteristics (css). The
		/// shear and TxTz steps use the part's Ix, Iy and characteristics, with centroidalPoint as
		/// the centroid.
		/// </summary>
		public void CalculateLCSStressCoefficientsForCssPart(IList<ICssFibre> fibres, IRegion2D CssPartGeometry, ICrossSection cssPart, ICrossSection css, IdaComPoint2D centroidalPoint)
		{
			for (int i = 0, count = fibres.Count; i < count; i++)
			{
				fibres[i].CalculateNormalStressCoeff(css.CssCharact);
			}

			// Throws InvalidCastException unless CssPartGeometry is a CssSteelAngle.
			CssSteelAngle angleGeometry = (CssSteelAngle)CssPartGeometry;
			var centrPoint = centroidalPoint;
			// This matrix is never changed, so it stays the default WPF identity. The Transform
			// calls below therefore return the computed points unchanged, cast to IdaComPoint2D.
			var identityMatrix = new System.Windows.Media.Matrix();
			var Ix = cssPart.CssCharact.Ix;
			var Iy = cssPart.CssCharact.Iy;

			// Fibre 0 is evaluated halfway between its own position and outline vertices, taking X
			// from segment 5's end and Y from segment 3's end. For example, a fibre at (0, 0) with
			// those coordinates at 10 and 100 gives (5, 50). Two reference points are built: one
			// at segment 0's X on that height, and one at that X on segment 7's Y.
			var fibre0TMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D((0.5) * (CssPartGeometry.Outline.Segments[5].EndPoint.X + fibres[0].Position.X), (0.5) * (CssPartGeometry.Outline.Segments[3].EndPoint.Y + fibres[0].Position.Y)));
			var fibre0TMP2 = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D(CssPartGeometry.Outline.Segments[0].EndPoint.X, 0.5 * (CssPartGeometry.Outline.Segments[3].EndPoint.Y + fibres[0].Position.Y)));
			var fibre0centr = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D(0.5 * (CssPartGeometry.Outline.Segments[5].EndPoint.X + fibres[0].Position.X), CssPartGeometry.Outline.Segments[7].EndPoint.Y));
			// The first pass, against fibre0TMP2, supplies TauYCoeff. The second pass, against
			// fibre0centr, overwrites the fibre's coefficients, so TauYCoeff is saved and restored
			// and everything else comes from the second pass.
			fibres[0].CalculateTauANdCuttingStressCoeff(fibre0TMP, fibre0TMP2, centrPoint, Ix, Iy);
			var temp = fibres[0].TauYCoeff;
			fibres[0].CalculateTauANdCuttingStressCoeff(fibre0TMP, fibre0centr, centrPoint, Ix, Iy);
			fibres[0].TauYCoeff = temp;
			fibres[0].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);

			// Fibres 1 and 4 get zero shear coefficients and only the TxTz step.
			fibres[1].TauXCoeff = 0;
			fibres[1].TauYCoeff = 0;
			fibres[1].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);

			// Fibres 2 and 6 are evaluated at their own X, halfway in Y towards segment 0's end.
			// Each is paired with the point at segment 0's X on that same height.
			var fibre2CentrTMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D(fibres[2].Position.X, (0.5) * (CssPartGeometry.Outline.Segments[0].EndPoint.Y + fibres[2].Position.Y)));
			var fibre2TMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D((CssPartGeometry.Outline.Segments[0].EndPoint.X), (0.5) * (CssPartGeometry.Outline.Segments[0].EndPoint.Y + fibres[2].Position.Y)));
			fibres[2].CalculateTauANdCuttingStressCoeff(fibre2CentrTMP, fibre2TMP, centrPoint, cssPart.CssCharact.Ix, cssPart.CssCharact.Iy);
			fibres[2].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);

			// Fibres 3 and 5 are evaluated halfway in X towards segment 7's end, at their own Y.
			// Each is paired with the point on that X at segment 7's Y.
			var fibre3TMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D(0.5 * (CssPartGeometry.Outline.Segments[7].EndPoint.X + fibres[3].Position.X), fibres[3].Position.Y));
			var fibre3CentrTMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D(0.5 * (CssPartGeometry.Outline.Segments[7].EndPoint.X + fibres[3].Position.X), CssPartGeometry.Outline.Segments[7].EndPoint.Y));
			fibres[3].CalculateTauANdCuttingStressCoeff(fibre3TMP, fibre3CentrTMP, centrPoint, Ix, Iy);
			fibres[3].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);

			fibres[4].TauXCoeff = 0;
			fibres[4].TauYCoeff = 0;
			fibres[4].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);

			var fibre5TMP2 = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D((0.5) * (CssPartGeometry.Outline.Segments[7].EndPoint.X + fibres[5].Position.X), fibres[5].Position.Y));
			var fibre5TMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D((0.5) * (CssPartGeometry.Outline.Segments[7].EndPoint.X + fibres[5].Position.X), CssPartGeometry.Outline.Segments[7].EndPoint.Y));
			fibres[5].CalculateTauANdCuttingStressCoeff(fibre5TMP2, fibre5TMP, centrPoint, Ix, Iy);
			fibres[5].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);

			var fibre6CentrTMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D(fibres[6].Position.X, (0.5) * (CssPartGeometry.Outline.Segments[0].EndPoint.Y + fibres[6].Position.Y)));
			var fibre6TMP = (IdaComPoint2D)identityMatrix.Transform(new IdaComPoint2D((CssPartGeometry.Outline.Segments[0].EndPoint.X), (0.5) * (CssPartGeometry.Outline.Segments[0].EndPoint.Y + fibres[6].Position.Y)));
			fibres[6].CalculateTauANdCuttingStressCoeff(fibre6CentrTMP, fibre6TMP, centrPoint, Ix, Iy);
			fibres[6].CalculateTxTzCuttingStressCoeff(angleGeometry.Thickness, cssPart.CssCharact);
		}
	}
}
