/*
 * Computes prestress losses along a tendon made of straight and curved LineInfo segments, using
 * the friction coefficient and the unintended angular change per unit length from the tendon data.
 * ParamsOnX turns a position x into the length and accumulated angle measured from the chosen
 * anchored end, and FrictionLossX and AnchorageSetLoss build their exponential formulas on it.
 * AnchorageSetLength walks the segments from one end to find where the anchorage-set effect dies
 * out, and FrictionRange finds where the friction-reduced stresses from both ends meet. Losses are
 * returned as negative values. The two flags read at construction switch off friction or
 * anchorage-set results entirely.
 */
using System;
using GALVENO.Geometry3D;
using GALVENO.Services.Prestress;

namespace GALVENO.Services.Prestress
{
	internal class FrictionCalculationService
	{
		#region Fields
		/// <summary>
		/// These are fixed at construction, so changes to the setup or tendon data afterwards are
		/// not seen.
		/// </summary>
		private double frictionCoefficient = 0;
		private double unintendedAngularChangePerUnit = 0;
		private bool calculateFriction = false;
		private bool calculateAnchorageSet = false;
		#endregion

		#region Constructor
		public FrictionCalculationService(
			ITendonCalculationData tendonCalculationData,
			ILossesCalculationSetup calculationSetup)
		{
			calculateFriction = calculationSetup.EnableFriction;
			calculateAnchorageSet = calculationSetup.EnableAnchorageSet;
			frictionCoefficient = tendonCalculationData.FrictionCoefficient;
			unintendedAngularChangePerUnit = tendonCalculationData.UnintendedAngularChangePerUnit;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Returns how far the anchorage-set effect reaches from the anchored end. angleChange
		/// gives the geometric angle up to that point, and disappeared tells whether the effect
		/// dies out inside the tendon.
		/// </summary>
		public double AnchorageSetLength(
			CalculationDirection direction,
			TendonCalculationGeometry tendonCalculationGeometry,
			double ratiosigma,
			out double angleChange,
			out bool disappeared)
		{
			double length = 0;
			disappeared = false;
			angleChange = 0;

			// An empty geometry returns 0 with disappeared still false.
			if (tendonCalculationGeometry.ListLineInfo.Count == 0)
			{
				return length;
			}

			// A zero ratio or disabled anchorage set reports a zero length that has already
			// disappeared.
			if (ratiosigma.IsZero(1e-8) || !calculateAnchorageSet)
			{
				disappeared = true;
				return length;
			}

			// With a friction coefficient at or near zero the walk is skipped, and the end of the
			// method reports the whole tendon.
			if (frictionCoefficient.IsGreater(0, 1e-6))
			{
				int count = tendonCalculationGeometry.ListLineInfo.Count;
				// From the begin, segments run 0 to count−1; from the end, they run count−1 down
				// to 0, with ended marking the reverse walk and beginPt the x of the anchored end.
				int setp = 1;
				int end = count;
				int iend = 0;
				bool ended = false;
				double beginPt = tendonCalculationGeometry.ListLineInfo[0].BeginPoint.X;
				if (direction == CalculationDirection.FromEnd)
				{
					iend = end - 1;
					end = -1;
					setp = -1;
					ended = true;
					beginPt = tendonCalculationGeometry.ListLineInfo[count - 1].EndPoint.X;
				}

				//Some precalculations....
				double rTotAlfa = 0;
				double rTotAlfaDec = 0;
				double rSum11 = 0;
				double rSum11Dec = 0;
				double rSum21 = 0;
				double rSum21Dec = 0;
				double rSalfTemp = 0;
				double rSalf = 0;
				double rSal1 = 0;
				double rSal = 0;
				double rTotAlfaBx = 0;
				double rTotAlfaBegin = 0;

				for (int i = iend; i != end; i += setp)
				{
					LineInfo line = tendonCalculationGeometry.ListLineInfo[i];

					if (line.Type == SegmentType.Line)
					{
						double dx = Math.Abs(line.EndPoint.X - line.BeginPoint.X);
						double l = line.Length;
						// Zero-length lines are skipped, which keeps the division by l below
						// defined.
						if (l.IsZero(1e-6))
						{
							continue;
						}
						// Dividing by this cosine turns a horizontal length into a length along
						// the inclined line.
						double rCosa = dx / l;

						rTotAlfaDec = rTotAlfa;
						rTotAlfa += unintendedAngularChangePerUnit * dx;

						// With no unintended change the angle stays constant along the line, so
						// each integral reduces to dx·exp(±μα)/cos. These lines only add to the
						// sums, and the vanishing test below is not made for them.
						if (unintendedAngularChangePerUnit.IsZero(1e-8))
						{
							// A vertical line (zero dx) contributes nothing here.
							if (rCosa.IsZero(1e-8))
							{
								continue;
							}

							rSum11 -= dx * Math.Exp(-frictionCoefficient * rTotAlfa) / rCosa;
							rSum21 += dx * Math.Exp(frictionCoefficient * rTotAlfa) / rCosa;
							continue;
						}

						double rCinv = 1 / unintendedAngularChangePerUnit;
						// A vertical line gets a zero factor, so it adds nothing to the sums.
						if (rCosa.IsZero(1e-8))
						{
							rCinv = 0;
						}
						else
						{
							rCinv /= rCosa;
						}

						// This is the distance from the anchored end to the far side of this line;
						// in the reverse walk, the far side is BeginPoint.
						double deltaBX = Math.Abs(line.EndPoint.X - beginPt);
						if (ended)
						{
							deltaBX = Math.Abs(beginPt - line.BeginPoint.X);
						}
						double cinvr2 = rCinv / frictionCoefficient;
						rSum11Dec = rSum11;
						rSum11 += cinvr2 * (Math.Exp(-frictionCoefficient * rTotAlfa) - Math.Exp(-frictionCoefficient * rTotAlfaDec));
						rSum21Dec = rSum21;
						rSum21 += cinvr2 * (Math.Exp(frictionCoefficient * rTotAlfa) - Math.Exp(frictionCoefficient * rTotAlfaDec));
						double expr = Math.Exp(-2 * frictionCoefficient * (rTotAlfaBx + unintendedAngularChangePerUnit * deltaBX));
						// The segment is skipped until the accumulated expression reaches
						// ratiosigma; a NaN comparison also skips, because the test is negated.
						if (!(-(rSum11 + rSum21 * expr + rSalfTemp + rSal1 * expr) >= ratiosigma))
						{
							continue;
						}

						// These sums stop before this line, so the bisection below adds only the
						// partial contribution up to the trial point y.
						double testSUM = rSum11Dec + rSalfTemp;
						double testSUP = rSum21Dec + rSal1;
						double locY1 = Math.Abs(line.BeginPoint.X - beginPt);
						double locY2 = Math.Abs(line.EndPoint.X - beginPt);
						if (ended)
						{
							locY1 = Math.Abs(beginPt - line.EndPoint.X);
							locY2 = Math.Abs(beginPt - line.BeginPoint.X);
						}
						// Bisection runs on the distance y between the two ends of this line. If
						// the two ends show no sign change on the first pass, the loop stops and
						// deltaBX stays at the far end. Otherwise the interval halves until it is
						// narrower than 0.0001 or 10000 iterations have run.
						double alpha1 = 0;
						double alpha2 = 0;
						int iter = 0;
						double y1 = locY1;
						double y2 = locY2;
						double y = y1;
						while (true)
						{
							iter++;
							double rAlfa1m = rTotAlfaDec + unintendedAngularChangePerUnit * (y - locY1);
							double salr = cinvr2 * (Math.Exp(-frictionCoefficient * rAlfa1m) - Math.Exp(-frictionCoefficient * rTotAlfaDec));
							double sapr = cinvr2 * (Math.Exp(frictionCoefficient * rAlfa1m) - Math.Exp(frictionCoefficient * rTotAlfaDec));
							expr = Math.Exp(-2 * frictionCoefficient * (rTotAlfaBx + unintendedAngularChangePerUnit * y));
							alpha1 = testSUM + salr + expr * (testSUP + sapr);
							alpha1 = -ratiosigma - alpha1;

							rAlfa1m = rTotAlfaDec + unintendedAngularChangePerUnit * (y2 - locY1);
							salr = cinvr2 * (Math.Exp(-frictionCoefficient * rAlfa1m) - Math.Exp(-frictionCoefficient * rTotAlfaDec));
							sapr = cinvr2 * (Math.Exp(frictionCoefficient * rAlfa1m) - Math.Exp(frictionCoefficient * rTotAlfaDec));
							expr = Math.Exp(-2 * frictionCoefficient * (rTotAlfaBx + unintendedAngularChangePerUnit * y2));
							alpha2 = testSUM + salr + expr * (testSUP + sapr);
							alpha2 = -ratiosigma - alpha2;
							if (iter == 1 && alpha1 * alpha2 > 0)
							{
								break;
							}

							if (alpha1 * alpha2 < 0)
							{
								y1 = y;
							}
							else if (alpha1 * alpha2 == 0)
							{
								deltaBX = y;
								break;
							}
							else
							{
								y2 = y;
							}

							if (Math.Abs(y1 - y2).IsLesser(0.0001, 1e-5))
							{
								deltaBX = (y1 + y2) / 2;
								break;
							}
							if (iter >= 10000) break;
							y = (y1 + y2) / 2;
						}
						length = deltaBX;
						// Straight lines add no geometric angle, so the angle reported is the one
						// accumulated before this line.
						angleChange = rTotAlfaBx;
						disappeared = true;
						break;
					}

					// curves
					double r = 1.0 / line.Curvature;
					double l1 = Math.Abs(line.EndPoint.X - line.BeginPoint.X);
					double angleChangeCircle = line.AngleChange + unintendedAngularChangePerUnit * l1;
					// A curve with no total angle change adds nothing and is skipped.
					if (angleChangeCircle.IsZero(1e-12))
					{
						continue;
					}
					double cinv = r * line.AngleChange / angleChangeCircle;
					rTotAlfaDec = rTotAlfa;
					rTotAlfa += angleChangeCircle;
					rTotAlfaBegin = rTotAlfaBx;
					rTotAlfaBx += line.AngleChange;
					double dy1 = Math.Abs(line.EndPoint.X - beginPt);
					if (ended)
					{
						dy1 = Math.Abs(beginPt - line.BeginPoint.X);
					}

					if (!frictionCoefficient.IsZero(1e-9))
					{
						double cinvr2 = cinv / frictionCoefficient;

						// The previous curve sums are kept in rSalf and rSal so the bisection can
						// add a partial arc to them.
						rSalf = rSalfTemp;
						rSalfTemp += cinvr2 * (Math.Exp(-frictionCoefficient * rTotAlfa) - Math.Exp(-frictionCoefficient * rTotAlfaDec));
						rSal = rSal1;
						rSal1 += cinvr2 * (Math.Exp(frictionCoefficient * rTotAlfa) - Math.Exp(frictionCoefficient * rTotAlfaDec));

						double expr = Math.Exp(-2 * frictionCoefficient * (rTotAlfaBx + unintendedAngularChangePerUnit * dy1));
						if (-(rSum11 + rSum21 * expr + rSalfTemp + rSal1 * expr) >= ratiosigma)
						{
							double testSUMR = rSum11 + rSalf;
							double testSUPR = rSum21 + rSal;

							double dbeg = 0;
							double dyend = Math.Abs(line.BeginPoint.X - beginPt);
							if (ended)
							{
								dyend = Math.Abs(beginPt - line.EndPoint.X);
							}
							double alpha1 = 0;
							double alpha2 = 0;
							int iter = 0;
							// Here the bisection runs on the accumulated geometric angle y, from
							// the start to the end of this curve. Arc length r·(y−start) is scaled
							// by s, the ratio of horizontal to true length, to get horizontal
							// distance; s falls back to 1 for a zero-length curve.
							double alfa = rTotAlfaBegin;
							double y1 = alfa;
							double y2 = rTotAlfaBx;
							double y = y1;
							double s = 1;
							if (!line.Length.IsZero(1e-9))
							{
								s = l1 / line.Length;
							}

							while (true)
							{
								iter++;
								dy1 = r * (y - rTotAlfaBegin) * s;
								double dy2 = dyend + dy1;
								double rAlfa1m = rTotAlfaDec + y - rTotAlfaBegin + unintendedAngularChangePerUnit * dy1;
								expr = Math.Exp(-2 * frictionCoefficient * (y + unintendedAngularChangePerUnit * dy2));
								double sa1r = cinvr2 * (Math.Exp(-frictionCoefficient * rAlfa1m) - Math.Exp(-frictionCoefficient * rTotAlfaDec));
								double sa2r = cinvr2 * (Math.Exp(frictionCoefficient * rAlfa1m) - Math.Exp(frictionCoefficient * rTotAlfaDec));

								alpha1 = testSUMR + sa1r + expr * (testSUPR + sa2r);
								alpha1 = -ratiosigma - alpha1;

								dy1 = r * (y2 - rTotAlfaBegin) * s;
								dy2 = dyend + dy1;
								rAlfa1m = rTotAlfaDec + y2 - rTotAlfaBegin + unintendedAngularChangePerUnit * dy1;
								expr = Math.Exp(-2 * frictionCoefficient * (y2 + unintendedAngularChangePerUnit * dy2));
								sa1r = cinvr2 * (Math.Exp(-frictionCoefficient * rAlfa1m) - Math.Exp(-frictionCoefficient * rTotAlfaDec));
								sa2r = cinvr2 * (Math.Exp(frictionCoefficient * rAlfa1m) - Math.Exp(frictionCoefficient * rTotAlfaDec));

								alpha2 = testSUMR + sa1r + expr * (testSUPR + sa2r);
								alpha2 = -ratiosigma - alpha2;
								if (iter == 1 && alpha1 * alpha2 > 0)
								{
									break;
								}

								if (alpha1 * alpha2 < 0)
								{
									y1 = y;
								}
								else if (alpha1 * alpha2 == 0)
								{
									dbeg = y;
									break;
								}
								else
								{
									y2 = y;
								}

								if (Math.Abs(y1 - y2).IsLesser(0.0001, 1e-5))
								{
									dbeg = (y1 + y2) / 2;
									break;
								}
								if (iter >= 10000) break;
								y = (y1 + y2) / 2;
							}
							// The found angle dbeg becomes a distance: the arc r·(dbeg−start) is
							// added to the length before the curve, which in the reverse walk is
							// measured back from the tendon's total length.
							if (ended)
							{
								dyend = tendonCalculationGeometry.TotalLength - line.TotalLengthEnd() + r * (dbeg - rTotAlfaBegin);
							}
							else
							{
								dyend = line.TotalLengthBegin + r * (dbeg - rTotAlfaBegin);
							}

							length = dyend;
							angleChange = dbeg;
							disappeared = true;
							break;
						}
					}
				}
			}

			// If the effect never dies out, it spans the whole tendon with its total angle change.
			if (!disappeared)
			{
				length = tendonCalculationGeometry.TotalLength;
				angleChange = tendonCalculationGeometry.TotalAngleChange;
			}

			return length;
		}

		/// <summary>
		/// The loss is −σ(1−e^(−μ(α+k·l))); for σ 1000, μ 0.2 and α+k·l of 0.5, this gives about
		/// −95.2.
		/// </summary>
		public double FrictionLossX(
			CalculationDirection direction,
			TendonCalculationGeometry tendonCalculationGeometry,
			double sigma,
			double x,
			out double angleChange)
		{
			// With friction disabled, the loss and the angle are both zero.
			if (!calculateFriction)
			{
				angleChange = 0;
				return 0;
			}

			double result = 0;
			ParamsOnX(direction, tendonCalculationGeometry, x, out double l, out angleChange);

			double alfa = angleChange + unintendedAngularChangePerUnit * l;

			return result + (-sigma) * (1 - Math.Exp(-frictionCoefficient * alfa));
		}

		/// <summary>
		/// The result is the anchorage-set loss at x, with the reach, end angle and disappearing
		/// flag read from the geometry for the chosen end, the same quantities that
		/// AnchorageSetLength produces.
		/// </summary>
		public double AnchorageSetLoss(
			CalculationDirection direction,
			TendonCalculationGeometry tendonCalculationGeometry,
			double sigma,
			double sigmaAnchorageSet,
			double x)
		{
			double result = 0;

			if (!calculateAnchorageSet)
			{
				return result;
			}

			bool disappearing = tendonCalculationGeometry.AnchorageSetDisappearingBegin;
			double length = tendonCalculationGeometry.AnchorageSetLengthBegin;
			double anchorageSetAngle = tendonCalculationGeometry.AnchorageSetAngleBegin;
			double x1 = x;
			if (direction == CalculationDirection.FromEnd)
			{
				disappearing = tendonCalculationGeometry.AnchorageSetDisappearingEnd;
				length = tendonCalculationGeometry.AnchorageSetLengthEnd;
				x1 = tendonCalculationGeometry.TotalLength - x;
				anchorageSetAngle = tendonCalculationGeometry.AnchorageSetAngleEnd;
			}

			// ParamsOnX supplies the distance and angle from the anchored end that the formulas
			// below use.
			ParamsOnX(direction, tendonCalculationGeometry, x, out x1, out double angleOnX);

			if (disappearing)
			{
				// Past the reach, or with zero anchorage set, there is no loss.
				if (sigmaAnchorageSet.IsZero(1e-8) || x1.IsGreater(length, 1e-6))
				{
					result = 0;
				}
				else
				{
					// The result is −σ·e^a·(e^(−2a) − e^(−2aL)) with a = μ(angle + k·x) and aL its
					// value at the reach, so it is zero at the reach. At the anchor, with aL 0.1
					// and σ 1000, it is about −181.3.
					result = (-sigma) * Math.Exp(frictionCoefficient * (angleOnX + unintendedAngularChangePerUnit * x1))
							* (Math.Exp(-2.0 * (frictionCoefficient *
							(angleOnX + unintendedAngularChangePerUnit * x1)))
							- Math.Exp(-2.0 * (frictionCoefficient *
							(anchorageSetAngle + unintendedAngularChangePerUnit * length))));
					// Losses are kept non-positive, so a positive result from rounding or a point
					// beyond the reach is cut to zero.
					if (Math.Sign(result) > 0)
					{
						result = 0;
					}
				}
			}
			else
			{
				if (frictionCoefficient.IsGreater(0, 1e-6))
				{
					SumAnchorageSetLoss(tendonCalculationGeometry, out double sup11, out double sup21, out double suo11, out double suo21);

					// When the effect spans the whole tendon, rKk is fitted from whole-tendon
					// integrals so that the combined decaying and growing exponential terms match
					// the anchorage-set value sigmaAnchorageSet.
					double rKk = (-sigmaAnchorageSet - sigma * (sup11 + suo11)) / (sup21 + suo21);
					result = -sigma * Math.Exp(-frictionCoefficient * (angleOnX + unintendedAngularChangePerUnit * x1))
							+ rKk * Math.Exp(frictionCoefficient * (angleOnX + unintendedAngularChangePerUnit * x1));
				}
				else
				{
					// Without friction, the loss is spread evenly, so 300 over a 20 m tendon gives
					// −15 at every point; a zero-length tendon takes the full value.
					if (tendonCalculationGeometry.TotalLength.IsZero(1e-6))
					{
						result = -sigmaAnchorageSet;
					}
					else
					{
						result = -sigmaAnchorageSet / tendonCalculationGeometry.TotalLength;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Finds the meeting point of the stresses from both ends, returning the length governed
		/// from each end and whether such a point was found.
		/// </summary>
		public bool FrictionRange(
			TendonCalculationGeometry tendonCalculationGeometry,
			double sigmaBegin,
			double sigmaEnd,
			out double rangeBegin,
			out double rangeEnd)
		{
			bool result = false;
			rangeBegin = 0;
			rangeEnd = 0;

			int count = tendonCalculationGeometry.ListLineInfo.Count;
			LineInfo lastLineInfo = null;
			if (count > 0)
			{
				lastLineInfo = tendonCalculationGeometry.ListLineInfo[count - 1];
			}

			if (!calculateFriction)
			{
				// Without friction the split is proportional. Equal stresses on a 20 m
				// tendon give rangeBegin 10 and rangeEnd 10.
				if (sigmaEnd.IsZero(1e-9))
				{
					// With zero end stress, the whole tendon is governed from the begin.
					rangeBegin = tendonCalculationGeometry.TotalLength;
				}
				else
				{
					double valueRatio = sigmaBegin / (sigmaBegin + sigmaEnd);
					rangeBegin = tendonCalculationGeometry.TotalLength * valueRatio;
				}
				rangeEnd = tendonCalculationGeometry.TotalLength - rangeBegin;
				return true;
			}

			for (int i = 0; i < count; i++)
			{
				LineInfo line = tendonCalculationGeometry.ListLineInfo[i];
				double angleChange;
				double x = line.TotalLengthBegin + line.Length;
				// Both losses are taken at the far end of each segment, so the first segment where
				// the begin-side stress drops below the end-side stress holds the crossing.
				double sigmaBxLoss = FrictionLossX(CalculationDirection.FromBegin, tendonCalculationGeometry, sigmaBegin, x, out angleChange);

				double sigmaExLoss = FrictionLossX(CalculationDirection.FromEnd, tendonCalculationGeometry, sigmaEnd, x, out angleChange);

				// If the begin stress is already below the end-side stress at the first segment
				// end, the method returns false with both ranges zero.
				if (i == 0 && sigmaBegin < sigmaEnd + sigmaExLoss)
				{
					return result;
				}

				if (sigmaBegin + sigmaBxLoss < sigmaEnd + sigmaExLoss)
				{
					rangeBegin = line.TotalLengthBegin;
					rangeEnd = tendonCalculationGeometry.TotalLength - rangeBegin;
					// The crossing solves σB·e^(−μ(αB+k·x)) = σE·e^(−μ(αE+k(L−x))), that is,
					// ln(σB/σE) = μ(αB−αE) + μk(2x−L).
					double lnr = Math.Log(sigmaBegin) - Math.Log(sigmaEnd);

					if (line.Type == SegmentType.Line)
					{
						// On a line the angle from the begin is constant, so solving for x gives
						// ((ln ratio − μ(αB−αE))/(μk) + L)/2.
						rangeBegin = (lnr - frictionCoefficient * (line.TotalAngleChangeBegin -
								(tendonCalculationGeometry.TotalAngleChange - line.TotalAngleChangeBegin))) /
								(frictionCoefficient * unintendedAngularChangePerUnit)
								+ tendonCalculationGeometry.TotalLength;

						rangeBegin /= 2;
					}
					else
					{
						double alfa1 =
							line.TotalAngleChangeBegin -
							(tendonCalculationGeometry.TotalAngleChange - line.TotalAngleChangeBegin);

						// On a curve the angle and length grow linearly with the fraction dx of
						// the segment. Substituting them into the crossing equation and solving
						// gives dx, which is scaled by the segment length.
						double dx = (lnr - frictionCoefficient * unintendedAngularChangePerUnit
							* (2.0 * line.TotalLengthBegin - tendonCalculationGeometry.TotalLength)
							- frictionCoefficient * alfa1)
							/ (2.0 * (frictionCoefficient * unintendedAngularChangePerUnit) *
							line.Length + 2.0 * frictionCoefficient * line.AngleChange);

						rangeBegin = line.TotalLengthBegin + dx * line.Length;
					}
					rangeEnd = tendonCalculationGeometry.TotalLength - rangeBegin;

					// A non-positive result is not accepted, and the loop goes on to later
					// segments.
					if (rangeBegin > 0)
					{
						result = true;
						break;
					}
				}
				// On the last segment, a begin stress equal to the end-side stress within 0.001
				// places the meeting point at the tendon's far end.
				if (i == count - 1 && sigmaBegin.IsEqual(sigmaEnd + sigmaExLoss, 0.001))
				{
					rangeBegin = lastLineInfo.TotalLengthEnd();
					rangeEnd = tendonCalculationGeometry.TotalLength - rangeBegin;
					result = true;
				}
			}

			return result;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Finds the first segment whose end reaches x, within 1e-7, and returns the length and
		/// angle up to x, measured from the begin or from the end. An x beyond every segment leaves
		/// both at zero.
		/// </summary>
		static private void ParamsOnX(
			CalculationDirection direction,
			TendonCalculationGeometry tendonCalculationGeometry,
			double x,
			out double length,
			out double angleChange)
		{
			length = 0;
			angleChange = 0;

			int count = tendonCalculationGeometry.ListLineInfo.Count;
			for (int i = 0; i < count; i++)
			{
				LineInfo line = tendonCalculationGeometry.ListLineInfo[i];
				double delta_x = line.TotalLengthBegin + line.Length;
				double l = delta_x;
				double alfa = line.TotalAngleChangeBegin + line.AngleChange;
				if (direction == CalculationDirection.FromEnd)
				{
					l = tendonCalculationGeometry.TotalLength - l;
					alfa = tendonCalculationGeometry.TotalAngleChange - alfa;
				}

				if (delta_x.IsEqual(x, 1e-7))
				{
					length = l;
					angleChange = alfa;
					return;
				}
				if (!delta_x.IsLesser(x, 1e-7))
				{
					if (line.Length.IsZero(1e-6))
					{
						length = l;
						angleChange = alfa;
						return;
					}
					double l1;
					double alfa1;
					// Interpolation within the segment is linear. From the begin, l1 = r·Len − Len
					// ≤ 0, so length becomes TotalLengthBegin + r·Len, which equals x; from the
					// end, it becomes TotalLength − x.
					double r = (x - line.TotalLengthBegin) / line.Length;
					line.GetPartialValues(r, out l1, out alfa1);

					if (direction == CalculationDirection.FromBegin)
					{
						l1 -= line.Length;
						alfa1 -= line.AngleChange;
					}
					else
					{
						l1 = line.Length - l1;
						alfa1 = line.AngleChange - alfa1;
					}

					length = l + l1;
					angleChange = alfa + alfa1;
					return;
				}
			}
		}

		/// <summary>
		/// The whole-tendon exponential integrals are summed in the same way as in
		/// AnchorageSetLength, with lines going into sup and curves into suo. This walk always
		/// starts at the first segment, and it is called only when μ is greater than 1e-6, so
		/// dividing by frictionCoefficient is defined.
		/// </summary>
		private void SumAnchorageSetLoss(TendonCalculationGeometry tendonCalculationGeometry, out double sup11, out double sup21, out double suo11, out double suo21)
		{
			sup11 = 0;
			sup21 = 0;
			suo11 = 0;
			suo21 = 0;
			double rTotalAlfa = 0;
			double rTotalAlfaDec = 0;

			int count = tendonCalculationGeometry.ListLineInfo.Count;
			for (int i = 0; i < count; i++)
			{
				LineInfo line = tendonCalculationGeometry.ListLineInfo[i];
				if (line.Type == SegmentType.Line)
				{
					double delta_x1 = Math.Abs(line.EndPoint.X - line.BeginPoint.X);
					if (!delta_x1.IsZero(1e-6))
					{
						double cosa = 1;
						if (!line.Length.IsZero(1e-9))
						{
							cosa = delta_x1 / line.Length;
						}

						rTotalAlfaDec = rTotalAlfa;
						rTotalAlfa += unintendedAngularChangePerUnit * delta_x1;
						// A constant angle along the line gives the closed form dx·exp(±μα)/cos,
						// with no division by k.
						if (unintendedAngularChangePerUnit.IsZero(1e-8))
						{
							sup11 = sup11 - delta_x1 * Math.Exp(-frictionCoefficient * rTotalAlfa) / cosa;
							sup21 = sup21 + delta_x1 * Math.Exp(frictionCoefficient * rTotalAlfa) / cosa;
						}
						else
						{
							double cinvr = 1 / unintendedAngularChangePerUnit / cosa / frictionCoefficient;
							sup11 = sup11 + cinvr * (Math.Exp(-frictionCoefficient * rTotalAlfa) - Math.Exp(-frictionCoefficient * rTotalAlfaDec));
							sup21 = sup21 + cinvr * (Math.Exp(frictionCoefficient * rTotalAlfa) - Math.Exp(frictionCoefficient * rTotalAlfaDec));
						}
					}
				}
				else
				{
					double dx = Math.Abs(line.EndPoint.X - line.BeginPoint.X);
					double angleChange = line.AngleChange + unintendedAngularChangePerUnit * dx;
					double cinv1 = 1.0 / line.Curvature * line.AngleChange / angleChange;

					rTotalAlfaDec = rTotalAlfa;
					rTotalAlfa += angleChange;
					double cinvr = cinv1 / frictionCoefficient;

					suo11 = suo11 + cinvr * (Math.Exp(-frictionCoefficient * rTotalAlfa) - Math.Exp(-frictionCoefficient * rTotalAlfaDec));
					suo21 = suo21 + cinvr * (Math.Exp(frictionCoefficient * rTotalAlfa) - Math.Exp(frictionCoefficient * rTotalAlfaDec));
				}
			}
		}
		#endregion
	}
}
