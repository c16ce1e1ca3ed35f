/*
 * Builds tension-stiffened stress-strain polygons from a reinforcement diagram, with a ULS and an
 * SLS variant that share most steps. Each reads yield stress, modulus, ultimate stress and
 * ultimate strain into out parameters and picks a reinforcement ratio. It returns a plain clone of
 * the input diagram when that ratio or ec rules stiffening out. Otherwise it keeps the input
 * points up to the origin and appends new tension points, either from the parabolic formulas of
 * the EC model or from a bond model built on the length lambda·Scrmax. applyStiffening is true
 * only when a new polygon is returned.
 */
using GALVENO.ServiceTypes.Concrete;
using System;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Provide calculation of diagrams that represent the material with tension stiffening effect.
	/// </summary>
	public static class TensionStiffeningDiagrams
	{
		/// <summary>
		/// ULS variant. Points use X as strain and Y as stress, as the reads of MaxPointTension
		/// show. The material type decides through notYield whether a hardening branch is drawn,
		/// and without one the last point takes the input diagram's final strain.
		/// </summary>
		public static IPolygon2D GetDiagramWithTensionStiffeningULS(IReinforcementDiagram diagram, StructModel.Libraries.Material.IMaterial material,
	double fctm, double ec, double ratio, double ratioGeom, double diameter, StiffeningModel stiffeningModel, double lambda,
	double ns, double smoothCoeff,
	out double fy, out double es, out double fu, out double epsu, out bool applyStiffening)
		{
			// These outputs are set before any early return, so callers get fy, es, fu and epsu
			// even when only the clone is returned.
			fy = diagram.YieldPointTension.Y;
			es = diagram.E;
			fu = diagram.MaxPointTension.Y;
			epsu = diagram.MaxPointTension.X;

			applyStiffening = false;
			double ratio1 = ratio;

			// Only CodeCom uses ratio; every other model uses ratioGeom.
			if (stiffeningModel != StiffeningModel.CodeCom)
				ratio1 = ratioGeom;

			// A ratio near zero would divide Scrmax by zero, and a ratio of one or more makes
			// Scrmax zero or negative, so both cases return the input diagram unchanged with
			// applyStiffening false.
			if (Extension.IsZero(ratio1, 1e-8))
				return diagram.Diagram.Clone() as IPolygon2D;

			if (Extension.IsGreaterOrEqual(ratio1, 1.0, 1e-10))
				return diagram.Diagram.Clone() as IPolygon2D;

			bool notYield = false;

			// notYield stays false for ACI reinforcement and for any type not listed; for a bolt
			// grade it is true when fub exceeds fyb.
			if (material is StructModel.Libraries.Material.ECEN.IMatReinforcementECEN matECEN)
			{
				notYield = matECEN.DiagramType == StructModel.Libraries.Material.ReinfDiagramType.NoYieldPlateaux;
			}
			else if (material is StructModel.Libraries.Material.American.IMatReinforcementACI)
			{
				notYield = false;
			}
			else if (material is StructModel.Libraries.Material.AUS.IMatReinforcementAUS matAUS)
			{
				notYield = matAUS.DiagramType == StructModel.Libraries.Material.ReinfDiagramType.NoYieldPlateaux;
			}
			else if (material is StructModel.Libraries.Material.IMatBoltGrade matBol)
			{
				notYield = matBol.fub > matBol.fyb;
			}

			// epsy is the yield strain on the elastic line and es2 is the slope from yield to the
			// ultimate point, e.g. fy 500, fu 540, es 200000, epsu 0.0225 give epsy 0.0025 and es2
			// = 40/0.02 = 2000.
			var epsy = fy / es;
			var es2 = (fu - fy) / (epsu - epsy);
			double smoothCoeff0 = 1.0;
			// smoothCoeff scales both bond stresses only for IMatReinforcement with a Ribbed
			// surface; otherwise the factor is 1.
			if (material is StructModel.Libraries.Material.IMatReinforcement mat && mat.BarSurface == GALVENO.StructModel.Libraries.Material.ReinfBarSurface.Ribbed)
				smoothCoeff0 = smoothCoeff;

			double fbond1 = smoothCoeff0 * 2 * fctm;
			double fbond2 = smoothCoeff0 * fctm;
			// Example: fctm 3, diameter 0.02, ratio1 0.02 and factor 1 give fbond1 6, fbond2 3 and
			// Scrmax = 3·0.02·0.98/(2·6·0.02) = 0.245.
			double Scrmax = fctm * diameter * (1.0 - ratio1) / (2 * fbond1 * ratio1);


			// A hardening slope with magnitude below 1 counts as none, so the branches that divide
			// by es2 are skipped.
			if (notYield && Extension.IsZero(es2, 1.0))
				notYield = false;

			// ec near zero (tolerance 1.0) also returns the unchanged clone.
			if (Extension.IsZero(ec, 1.0))
				return diagram.Diagram.Clone() as IPolygon2D;

			if (stiffeningModel == StiffeningModel.EC)
			{
				var diagramNew = new Polygon2D();

				// Copies input points in order up to and including the first point at the origin,
				// and the generated tension branch replaces the rest; with no origin point, every
				// input point is copied.
				foreach (var p in diagram.Diagram)
				{
					diagramNew.Add(p);
					if (Extension.IsEqualWithTolerance(p, new Point(0, 0), 1e-9))
						break;
				}

				// eps steps through stress levels in fifths of fy, and each point's X is the
				// strain eps²·stressFactor, so the branch starts as a parabola; the point at fy is
				// then added explicitly so it ends exactly at yield.
				double step = fy / 5;
				double eps = step;
				double stressFactor = fbond2 / fbond1 / (2 * es * (fu + fy * (fbond2 / fbond1 - 1)));

				while (eps < fy)
				{
					double stress = eps * eps * stressFactor;
					diagramNew.Add(new Point(stress, eps));

					eps += step;
				}

				diagramNew.Add(new Point(fy * fy * stressFactor, fy));

				// With hardening, a second curve runs in fifths of fu − fy up to fu and adds a
				// term in the square of the stress above fy over 2·es2; without it, one point at
				// fu with the input's last strain closes the diagram.
				if (notYield)
				{
					step = (fu - fy) / 5;
					eps = fy + step;
					double hookeStrain = fy / es;
					double strainOffset = fy * (fbond2 / (2 * fbond1) - 1);
					double denom = 2 * es2;
					double stressDenom = fu + fy * (fbond2 / fbond1 - 1);

					while (eps < fu)
					{
						double stress = (hookeStrain * (eps + strainOffset) + (eps - fy) * (eps - fy) / denom) / stressDenom;
						diagramNew.Add(new Point(stress, eps));
						eps += step;
					}

					diagramNew.Add(new Point((hookeStrain * (fu + strainOffset) + (fu - fy) * (fu - fy) / denom) / stressDenom, fu));
				}
				else
				{
					diagramNew.Add(new Point(diagram.Diagram.Last().X, fu));
				}

				applyStiffening = true;
				return diagramNew;
			}

			// Bond model: x is the effective length, e.g. lambda 1 and Scrmax 0.245 give x 0.245.
			var x = lambda * Scrmax;

			double stressY1 = double.NaN;
			double strainY1 = double.NaN;

			double stressY2 = double.NaN;
			double strainY2 = double.NaN;

			double stressLast = double.NaN;
			double strainLast = double.NaN;

			// First new point (y2, y1): the stress is capped at fy and the strain is y1/(ns·es).
			// In the example, with ns 2 and es 200000, fbond1·x/diameter = 73.5, y1 = min(2·73.5,
			// 500) = 147 and y2 = 0.0003675.
			var y1 = Math.Min((ns / (ns - 1)) * (fbond1 * x / diameter), fy);
			var y2 = y1 / (ns * es);

			// A strain below 1e-8 is raised to 1e-8 while the slope y1/y2 is kept, so the first
			// point stays off the origin.
			if (Extension.IsLesser(y2, 1e-8, 1e-10))
			{
				var c = y1 / y2;
				y2 = 1e-8;
				y1 = c * y2;
			}

			// When y1 hit the fy cap, the first point is already at yield and no separate yield
			// point is made.
			bool testYield = true;
			if (Extension.IsEqual(y1, fy, 1.0))
				testYield = false;

			//Yield stress
			if (testYield)
			{
				stressY1 = fy;
				// The yield point moves to a lower strain by the bond term, 0.0025 − 73.5/200000 =
				// 0.0021325 in the example.
				strainY1 = epsy - fbond1 * x / (diameter * es);
			}

			//Max
			if (notYield)
			{
				// Candidate end of the stiffened hardening branch, at fy plus twice
				// fbond2·x/diameter.
				var stress = fy + 2.0 * fbond2 * x / diameter;
				var strain = epsy + fbond2 * x / (diameter * es2); //Point where continue no yield diagram

				// A NaN candidate falls back to the input's ultimate point.
				if (double.IsNaN(stress))
				{
					stressLast = fu;
					strainLast = epsu;
				}
				else if (Extension.IsGreaterOrEqual(stress, fu, 1.0))
				{
					stressLast = fu;
					// When the candidate reaches fu, the end strain comes from this closed form;
					// the lines below extend the previous segment (first point to yield point, or
					// origin to first point) up to fu and keep whichever strain is larger.
					strainLast = ((fu - fy) * (fu - fy)) / (4 * es2 * fbond2 * x / diameter) * (1 - (es2 * fbond1) / (es * fbond2)) + ((fu - fy) / es) * (fbond1 / fbond2) + (epsy - fbond1 * x / (es * diameter));

					var fac = testYield ? strainY1 : y2;
					var fac1 = testYield ? stressY1 : y1;
					var fac2 = testYield ? y2 : 0.0;
					var fac3 = testYield ? y1 : 0.0;
					var slope = (fac1 - fac3) / (fac - fac2);

					var stressTmp = (stressLast - fac1) / slope + fac;
					if (Extension.IsLesser(strainLast, stressTmp, 1e-8))
						strainLast = stressTmp;
				}
				else
				{
					// Below fu the candidate is kept and an extra point at fu is added, at epsu
					// less the bond strain fbond2·x/(diameter·es2).
					stressLast = stress;
					strainLast = strain;
					stressY2 = fu;
					strainY2 = epsu - fbond2 * x / (diameter * es2);

					// If that extra point does not lie past the candidate's strain, the candidate
					// is moved along the previous segment's slope up to fu and the extra point is
					// dropped.
					if (Extension.IsLesserOrEqual(strainY2, strainLast + 1e-7, 1e-8))
					{
						double alfa = 1.0;

						if (testYield)
							alfa = (stressLast - stressY1) / (strainLast - strainY1);
						else
							alfa = (stressLast - y1) / (strainLast - y2);

						var strainMove = (stressY2 - stressLast) / alfa;
						strainLast = strainLast + strainMove;
						stressLast = fu;

						stressY2 = Double.NaN;
						strainY2 = Double.NaN;
					}
				}
			}
			else
			{
				// Without hardening the last point is fu at the input diagram's final strain.
				strainLast = diagram.Diagram.Last().X;
				stressLast = fu;
			}

			var diagramNew1 = new Polygon2D();

			foreach (var p in diagram.Diagram)
			{
				diagramNew1.Add(p);
				if (Extension.IsEqualWithTolerance(p, new Point(0, 0), 1e-9))
					break;
			}

			// Assembly order: kept input points, first point, yield point unless it matches the
			// first point within tolerance, end point, then the optional point at fu.
			diagramNew1.Add(new Point(y2, y1));

			if (!double.IsNaN(strainY1))
				if (!Extension.IsEqual(strainY1, y2, 1e-8) || !Extension.IsEqual(stressY1, y1, 1))
					diagramNew1.Add(new Point(strainY1, stressY1));

			diagramNew1.Add(new Point(strainLast, stressLast));

			if (!double.IsNaN(strainY2))
				diagramNew1.Add(new Point(strainY2, stressY2));

			applyStiffening = true;
			return diagramNew1;
		}


		/// <summary>
		/// SLS variant with the ULS steps except that a non-zero es2 (tolerance 1e-9) decides the
		/// hardening branch instead of the material type, y2 has no minimum, and without hardening
		/// the last point uses a fixed strain.
		/// </summary>
		public static IPolygon2D GetDiagramWithTensionStiffeningSLS(IReinforcementDiagram diagram, StructModel.Libraries.Material.IMaterial material,
	double fctm, double ec, double ratio, double ratioGeom, double diameter, StiffeningModel stiffeningModel, double lambda,
	double ns, double smoothCoeff,
	out double fy, out double es, out double fu, out double epsu, out bool applyStiffening)
		{
			fy = diagram.YieldPointTension.Y;
			es = diagram.E;
			fu = diagram.MaxPointTension.Y;
			epsu = diagram.MaxPointTension.X;

			applyStiffening = false;
			double ratio1 = ratio;

			if (stiffeningModel != StiffeningModel.CodeCom)
				ratio1 = ratioGeom;

			if (Extension.IsZero(ratio1, 1e-8))
				return diagram.Diagram.Clone() as IPolygon2D;

			if (Extension.IsGreaterOrEqual(ratio1, 1.0, 1e-10))
				return diagram.Diagram.Clone() as IPolygon2D;

			var epsy = fy / es;
			var es2 = (fu - fy) / (epsu - epsy);

			double smoothCoeff0 = 1.0;
			if (material is StructModel.Libraries.Material.IMatReinforcement mat && mat.BarSurface == GALVENO.StructModel.Libraries.Material.ReinfBarSurface.Ribbed)
				smoothCoeff0 = smoothCoeff;

			double fbond1 = smoothCoeff0 * 2 * fctm;
			double fbond2 = smoothCoeff0 * fctm;
			double Scrmax = fctm * diameter * (1.0 - ratio1) / (2 * fbond1 * ratio1);


			if (Extension.IsZero(ec, 1.0))
				return diagram.Diagram.Clone() as IPolygon2D;

			if (stiffeningModel == StiffeningModel.EC)
			{
				var diagramNew = new Polygon2D();

				foreach (var p in diagram.Diagram)
				{
					diagramNew.Add(p);
					if (Extension.IsEqualWithTolerance(p, new Point(0, 0), 1e-9))
						break;
				}

				double step = fy / 5;
				double eps = step;
				double stressFactor = fbond2 / fbond1 / (2 * es * (fu + fy * (fbond2 / fbond1 - 1)));

				while (eps < fy)
				{
					double stress = eps * eps * stressFactor;
					diagramNew.Add(new Point(stress, eps));

					eps += step;
				}

				diagramNew.Add(new Point(fy * fy * stressFactor, fy));

				if (!Extension.IsZero(es2, 1e-9))
				{
					step = (fu - fy) / 5;
					eps = fy + step;
					double hookeStrain = fy / es;
					double strainOffset = fy * (fbond2 / (2 * fbond1) - 1);
					double denom = 2 * es2;
					double stressDenom = fu + fy * (fbond2 / fbond1 - 1);

					while (eps < fu)
					{
						double stress = (hookeStrain * (eps + strainOffset) + (eps - fy) * (eps - fy) / denom) / stressDenom;
						diagramNew.Add(new Point(stress, eps));
						eps += step;
					}

					diagramNew.Add(new Point((hookeStrain * (fu + strainOffset) + (fu - fy) * (fu - fy) / denom) / stressDenom, fu));
				}
				else
				{
					// With no hardening slope the EC branch ends with a flat segment 0.1 further
					// in strain at the same stress.
					var p1 = diagramNew.Last();
					diagramNew.Add(new Point(p1.X + 0.1, p1.Y));
				}

				applyStiffening = true;
				return diagramNew;
			}

			var x = lambda * Scrmax;

			double stressY1 = double.NaN;
			double strainY1 = double.NaN;

			double stressY2 = double.NaN;
			double strainY2 = double.NaN;

			double stressLast = double.NaN;
			double strainLast = double.NaN;

			// Unlike ULS, y2 is not raised to a 1e-8 minimum here.
			var y1 = Math.Min((ns / (ns - 1.0)) * (fbond1 * x / diameter), fy);
			var y2 = y1 / (ns * es);

			bool testYield = true;
			if (Extension.IsEqual(y1, fy, 1.0))
				testYield = false;

			//Yield stress
			if (testYield)
			{
				stressY1 = fy;
				strainY1 = epsy - fbond1 * x / (diameter * es);
			}

			//Max
			if (!Extension.IsZero(es2, 1e-9))
			{
				var stress = fy + 2.0 * fbond2 * x / diameter;
				var strain = epsy + fbond2 * x / (diameter * es2); //Point where continue no yield diagram

				if (double.IsNaN(stress))
				{
					stressLast = fu;
					strainLast = epsu;
				}
				else if (Extension.IsGreaterOrEqual(stress, fu, 1.0))
				{
					stressLast = fu;
					strainLast = ((fu - fy) * (fu - fy)) / (4 * es2 * fbond2 * x / diameter) * (1 - (es2 * fbond1) / (es * fbond2)) + ((fu - fy) / es) * (fbond1 / fbond2) + (epsy - fbond1 * x / (es * diameter));

					var fac = testYield ? strainY1 : y2;
					var fac1 = testYield ? stressY1 : y1;
					var fac2 = testYield ? y2 : 0.0;
					var fac3 = testYield ? y1 : 0.0;
					var slope = (fac1 - fac3) / (fac - fac2);

					var stressTmp = (stressLast - fac1) / slope + fac;
					if (Extension.IsLesser(strainLast, stressTmp, 1e-8))
						strainLast = stressTmp;
				}
				else
				{
					stressLast = stress;
					strainLast = strain;
					stressY2 = fu;
					strainY2 = epsu - fbond2 * x / (diameter * es2);

					if (Extension.IsLesserOrEqual(strainY2, strainLast + 1e-7, 1e-8))
					{
						double alfa = 1.0;

						if (testYield)
							alfa = (stressLast - stressY1) / (strainLast - strainY1);
						else
							alfa = (stressLast - y1) / (strainLast - y2);

						var strainMove = (stressY2 - stressLast) / alfa;
						strainLast = strainLast + strainMove;
						stressLast = fu;

						stressY2 = Double.NaN;
						strainY2 = Double.NaN;
					}
				}
			}
			else
			{
				// Without hardening the end point is fu at a fixed strain of 0.1.
				strainLast = 0.1;
				stressLast = fu;
			}

			var diagramNew1 = new Polygon2D();

			foreach (var p in diagram.Diagram)
			{
				diagramNew1.Add(p);
				if (Extension.IsEqualWithTolerance(p, new Point(0, 0), 1e-9))
					break;
			}

			diagramNew1.Add(new Point(y2, y1));

			if (!double.IsNaN(strainY1))
				if (!Extension.IsEqual(strainY1, y2, 1e-8) || !Extension.IsEqual(stressY1, y1, 1))
					diagramNew1.Add(new Point(strainY1, stressY1));

			diagramNew1.Add(new Point(strainLast, stressLast));

			if (!double.IsNaN(strainY2))
				diagramNew1.Add(new Point(strainY2, stressY2));

			applyStiffening = true;
			return diagramNew1;
		}
	}
}
