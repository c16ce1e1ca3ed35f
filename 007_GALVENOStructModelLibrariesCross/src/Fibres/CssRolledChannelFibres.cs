/*
 * Places stress-evaluation fibres on a channel cross-section and fills in their stress
 * coefficients. GetFibres passes the first component's outline to GetFibresForCssPart, which adds
 * a fibre for each outline vertex plus two mid-height points. CalculateStressCoefficientsInFibres
 * then addresses those fibres by fixed index 0 to 13. After setting normal-stress coefficients for
 * all fibres, it either zeroes each fibre's shear coefficients or runs StressPointCalculator
 * cutting-stress passes over the discretized region. Every fibre ends with the TxTz step, using Tw
 * or Tf.
 */
using System.Collections.Generic;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection.Fibres.StressCoeffCalculators;

namespace GALVENO.StructModel.Libraries.CrossSection.Fibres
{
	internal class CssRolledChannelFibres : ICssFibresCreator
	{
		public IList<ICssFibre> GetFibres(ICrossSection css)
		{
			IPolyLine2D channelOutline = css.Components.Items[0].Geometry.Outline;

			return GetFibresForCssPart(css, channelOutline);
		}

		/// <summary>
		/// The css argument is not read, and segment 9 is indexed, so the outline needs at least
		/// ten segments. The fibre count is the segment count plus two. With exactly twelve
		/// segments, fibres 0 to 11 are vertices and fibres 12 and 13 are the mid-height points
		/// that the calculation expects.
		/// </summary>
		public IList<ICssFibre> GetFibresForCssPart(ICrossSection css, IPolyLine2D outline)
		{
			IList<ICssFibre> fibres = new List<ICssFibre>();

			fibres.Add(outline.StartPoint.GetCssFibre());

			// cyklem prochazim outline, zadne konvertovani na 8 nodu

			for (int i = 0, count = outline.Segments.Count - 1; i < count; i++)
			{
				// The loop stops one segment short, so the last segment's end point gets no fibre.
				var segment = outline.Segments[i];
				fibres.Add(segment.EndPoint.GetCssFibre());
			}

			// Both extra fibres sit halfway in Y between the start point and the end of segment 9:
			// one at the start point's X, the other at the X of segment 5's end. For example, a
			// start Y of 0 and a segment 9 end Y of 200 give Y = 100.
			fibres.Add(new IdaComPoint2D(outline.StartPoint.X, (outline.StartPoint.Y + outline.Segments[9].EndPoint.Y) / 2).GetCssFibre());
			fibres.Add(new IdaComPoint2D(outline.Segments[5].EndPoint.X, (outline.StartPoint.Y + outline.Segments[9].EndPoint.Y) / 2).GetCssFibre());

			return fibres;
		}

		/// <summary>
		/// Expects the fibre order produced by GetFibresForCssPart. The first component's geometry
		/// must be a CssSteelChannel, or the cast throws InvalidCastException.
		/// </summary>
		public void CalculateStressCoefficientsInFibres(IList<ICssFibre> fibres, ICrossSection css)
		{
			for (int i = 0, count = fibres.Count; i < count; i++)
			{
				fibres[i].CalculateNormalStressCoeff(css.CssCharact);
			}

			var channelRegion = css.Components.Items[0].Geometry;
			var channelGeometry = (CssSteelChannel)channelRegion;

			var region2DChar = new Region2DCharacteristics();
			// Every StressPointCalculator call below uses this discretized region as its input.
			var discretizedGeometry = region2DChar.CreateDiscretizedGeometry(channelRegion);

			// tauy coeffs
			fibres[0].TauXCoeff = 0;
			// Fibres 0, 1, 2, 9, 10 and 11 have both shear coefficients zeroed, and only the TxTz
			// step runs on them.
			fibres[0].TauYCoeff = 0;
			fibres[0].CalculateTxTzCuttingStressCoeff(channelGeometry.Tw, css.CssCharact);

			fibres[1].TauXCoeff = 0;
			fibres[1].TauYCoeff = 0;
			fibres[1].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			fibres[2].TauXCoeff = 0;
			fibres[2].TauYCoeff = 0;
			fibres[2].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			// Fibres 3 and 8 run only the Direction.X pass, with width 2·Tf. TauYCoeff is zeroed
			// afterwards, so nothing that pass wrote there survives.
			StressPointCalculator.CalculateCuttingStressY(fibres[3], 2 * channelGeometry.Tf, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.X);
			fibres[3].TauYCoeff = 0;
			fibres[3].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			// Fibres 4 and 7 run the Direction.X pass with 2·Tf and then the Direction.Y pass with
			// Rw + Tw, and use Tf for the TxTz step.
			StressPointCalculator.CalculateCuttingStressY(fibres[4], 2 * channelGeometry.Tf, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.X);
			StressPointCalculator.CalculateCuttingStressY(fibres[4], channelGeometry.Rw + channelGeometry.Tw, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.Y);
			fibres[4].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			// Fibres 5 and 6 run the Direction.X pass with Rw + Tf and the Direction.Y pass with
			// Tw, and use Tw for the TxTz step.
			StressPointCalculator.CalculateCuttingStressY(fibres[5], channelGeometry.Rw + channelGeometry.Tf, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.X);
			StressPointCalculator.CalculateCuttingStressY(fibres[5], channelGeometry.Tw, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.Y);
			fibres[5].CalculateTxTzCuttingStressCoeff(channelGeometry.Tw, css.CssCharact);

			StressPointCalculator.CalculateCuttingStressY(fibres[6], channelGeometry.Rw + channelGeometry.Tf, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.X);
			StressPointCalculator.CalculateCuttingStressY(fibres[6], channelGeometry.Tw, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.Y);
			fibres[6].CalculateTxTzCuttingStressCoeff(channelGeometry.Tw, css.CssCharact);

			StressPointCalculator.CalculateCuttingStressY(fibres[7], 2 * channelGeometry.Tf, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.X);
			StressPointCalculator.CalculateCuttingStressY(fibres[7], channelGeometry.Rw + channelGeometry.Tw, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.Y);
			fibres[7].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			StressPointCalculator.CalculateCuttingStressY(fibres[8], 2 * channelGeometry.Tf, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.X);
			fibres[8].TauYCoeff = 0;
			fibres[8].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			fibres[9].TauXCoeff = 0;
			fibres[9].TauYCoeff = 0;
			fibres[9].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			fibres[10].TauXCoeff = 0;
			fibres[10].TauYCoeff = 0;
			fibres[10].CalculateTxTzCuttingStressCoeff(channelGeometry.Tf, css.CssCharact);

			fibres[11].TauXCoeff = 0;
			fibres[11].TauYCoeff = 0;
			fibres[11].CalculateTxTzCuttingStressCoeff(channelGeometry.Tw, css.CssCharact);

			// Fibres 12 and 13 have TauXCoeff zeroed before a single Direction.Y pass with width
			// Tw.
			fibres[12].TauXCoeff = 0;
			StressPointCalculator.CalculateCuttingStressY(fibres[12], channelGeometry.Tw, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.Y);
			fibres[12].CalculateTxTzCuttingStressCoeff(channelGeometry.Tw, css.CssCharact);

			fibres[13].TauXCoeff = 0;
			StressPointCalculator.CalculateCuttingStressY(fibres[13], channelGeometry.Tw, discretizedGeometry, css.CssCharact, StressPointCalculator.Direction.Y);
			fibres[13].CalculateTxTzCuttingStressCoeff(channelGeometry.Tw, css.CssCharact);
		}
	}
}
