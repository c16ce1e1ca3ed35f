using GALVENO;
using GALVENO.Geometry2D;
using CI.Mathematics;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.GFRP;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CreepShrinkage
{
	/// <summary>
	/// Implementation of the interface ICreepAndShrinkageCoeffCalculator for GFRP model.
	/// </summary>
	internal partial class CreepAndShrinkageCalculator : ICreepAndShrinkageCoeffCalculator
	{
		#region fields

		/// <summary>
		/// Polygonal components.
		/// </summary>
		private SectionComponentData[] _polygonalComponents;

		#endregion

		#region constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public CreepAndShrinkageCalculator()
		{

		}

		#endregion

		#region methods

		/// <summary>
		/// Calculates creep coefficient.
		/// </summary>
		/// <param name="endCreepCoefficient">Final creep coefficient.</param>
		/// <param name="t">Time.</param>
		/// <param name="t0">Time of loading.</param>
		/// <param name="tinf">Time of infinity.</param>
		/// <param name="rh">Relative humidity.</param>
		/// <param name="useGammalt">Coefficient setting.</param>
		/// <param name="highStrength">Concrete high strength.</param>
		/// <param name="resCreepAndShrinkage">Coefficients for one time interval.</param>
		/// <returns>Creep coefficient.</returns>
		public double CalculateCreepCoefficient(double endCreepCoefficient, double t, double t0, double tinf, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
		{
			// Only the first component sets fcm and h0 here, unlike the area-weighted overload.
			// The result is undefined if SetItems was never called, because the components are
			// then null.
			var pcomps = this.GetComponents();

			if (pcomps.Length < 1)
			{
				return 0.0;
			}

			var fcm = Conversions.SystemToMPa(pcomps[0].Material.Fcm);
			// h0 is 2·Ac/u scaled by 1E3. For example, Ac = 0.09 and u = 1.2 give h0 = 150.
			var h0 = 2E3 * pcomps[0].ConcreteArea / pcomps[0].DryingPerimeter;

			//Creep coefficient according to the time of final creep coefficient
			var phitinf = DevelopmentCoefficient(fcm, rh, h0, tinf, t0);
			//Creep coefficient recalculation from the end creep coefficient to the actual end value
			var k = endCreepCoefficient / phitinf;


			//Final calculation
			var phit =  k*DevelopmentCoefficient(fcm, rh, h0, t, t0);
			return phit;
		}

		/// <summary>
		/// Calculates creep coefficient.
		/// </summary>
		/// <param name="t">Time.</param>
		/// <param name="t0">Time of loading.</param>
		/// <param name="rh">Relative humidity.</param>
		/// <param name="ts">Time.</param>
		/// <param name="useGammalt">Coefficient setting.</param>
		/// <param name="highStrength">Concrete high strength.</param>
		/// <param name="resCreepAndShrinkage">Coefficients for one time interval.</param>
		/// <returns>Creep coefficient.</returns>
		public double CalculateCreepCoefficient(double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage)
		{
			var pcomps = this.GetComponents();

			if (pcomps.Length < 1)
			{
				return 0.0;
			}

			double phit = 0.0;
			double Ac = 0.0;
			double A = 0.0;

			double phit1;

			foreach (var pc in pcomps)
			{
				// The phit1 output is overwritten on each pass and never read afterwards.
				var curphit = ComponentCreepCoefficient(pc, rh, t0, t, useGammalt, out phit1);

				Ac = pc.ConcreteArea;
				// This is an area-weighted mean of the component coefficients. For example, areas
				// 1 and 3 with phi 2.0 and 1.0 give (2 + 3) / 4 = 1.25.
				phit += curphit * pc.ConcreteArea;
				A += Ac;
			}

			if (resCreepAndShrinkage != null)
			{
				// Only the first component's area, perimeter and notional size are reported, even
				// when there are several components. H0 is divided by 1000 to undo the 2E3
				// scaling.
				resCreepAndShrinkage.Ac = pcomps[0].ConcreteArea;
				resCreepAndShrinkage.U = pcomps[0].DryingPerimeter;
				resCreepAndShrinkage.H0 = pcomps[0].NotionalSize / 1000.0;
			}

			// If the total area is zero, this returns NaN or infinity.
			return phit/A;
		}

		/// <summary>
		/// Calculates coeff of shrinkage for one time interval.
		/// </summary>
		/// <param name="ts">Time of drying start.</param>
		/// <param name="t">Time.</param>
		/// <param name="rh">Relative humidity.</param>
		/// <param name="highStrength">Concrete high strength.</param>
		/// <param name="useGammalt">Coefficient setting.</param>
		/// <param name="resCreepAndShrinkage">Coefficients for one time interval.</param>
		/// <returns>Shrinkage coefficient.</returns>
		public double CalculateShrinkageCoefficient(double t, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
		{
			var pcomps = this.GetComponents();

			if (pcomps.Length < 1)
			{
				return 0.0;
			}

			double shrinkage = 0.0;
			double A = 0.0;
			double ai;

			foreach (var pc in pcomps)
			{
				var curshrinkage = GetShrink(pc, t, ts, rh, useGammalt);

				ai = pc.ConcreteArea;
				// Shrinkage uses the same area weighting as creep, so a component with twice the
				// area counts twice as much.
				shrinkage += curshrinkage * pc.ConcreteArea;
				A += ai;
			}

			if (resCreepAndShrinkage != null)
			{
				resCreepAndShrinkage.Ac = pcomps[0].ConcreteArea;
				resCreepAndShrinkage.U = pcomps[0].DryingPerimeter;
				resCreepAndShrinkage.H0 = pcomps[0].NotionalSize / 1000.0;
			}

			return shrinkage / A;
		}

		/// <summary>
		/// Set items.
		/// </summary>
		/// <param name="items">Items.</param>
		/// <param name="innerPerimeter">Inner perimeter.</param>
		public void SetItems(IEnumerable<ICssPolygonCompModel> items, double innerPerimeter)
		{
			// innerPerimeter is ignored here. Drying perimeters come only from the outer
			// circumference.
			this._polygonalComponents = SetPolygonalComponents(items);
		}

		/// <summary>
		/// Set items.
		/// </summary>
		/// <param name="items">Items.</param>
		/// <param name="dryingCircumferences">Drying circumferences.</param>
		/// <param name="innerPerimeter">Inner perimeter.</param>
		public void SetItems(IEnumerable<ICssComponent> items, IDictionary<ICssComponent, double> dryingCircumferences, double innerPerimeter)
		{
			// Perimeters given in dryingCircumferences take precedence over the computed outer
			// circumference for matching components.
			this._polygonalComponents = SetPolygonalComponents(items, dryingCircumferences).ToArray();
		}

		/// <summary>
		/// Calculates phi1.
		/// </summary>
		/// <param name="pcomp">Polygonal component.</param>
		/// <param name="rh">Relative humidity.</param>
		/// <param name="t0">Time of loading.</param>
		/// <param name="t">Time.</param>
		/// <param name="useGammalt">Use age correction factor.</param>
		/// <param name="beta2">Notional creep coefficient.</param>
		/// <returns>Phi t1.</returns>
		internal static double ComponentCreepCoefficient(SectionComponentData pcomp, double rh, double t0, double t, bool useGammalt, out double beta2)
		{
			double phit1 = 0.0;
			beta2 = 0.0;

			var fcm = Conversions.SystemToMPa(pcomp.Material.Fcm);
			var h0 = 2E3 * pcomp.ConcreteArea / pcomp.DryingPerimeter;

			double gamma = 1.0;
			// The gamma exponent depends on cement class: N gives 0, S gives -1, and any other
			// class keeps 1. With gamma = 0 the adjusted age equals t0 in days.
			if (pcomp.Material.CementClass == ConcCementClassGFRP.CC_N)
			{
				gamma = 0.0;
			}
			else if (pcomp.Material.CementClass == ConcCementClassGFRP.CC_S)
			{
				gamma = -1.0;
			}

			// Adjusted age of concrete at loading
			var ti = Math.Max(0.5, Conversions.SystemToDays(t0) * Math.Pow(9.0 / (2.0 + Math.Pow(Conversions.SystemToDays(t0), 1.2)) + 1.0, gamma));


			var beta1 = DevelopmentCoefficient(fcm, rh, h0, t, t0);

			double fiRH;

			// Above 35 MPa, with a tolerance of 0.001, the strength factors alpha1 and alpha2
			// reduce the humidity term. rh is a fraction, so rh = 0.5 adds 0.5 / (0.1·h0^(1/3))
			// before any alpha factors.
			if (Extension.IsLesserOrEqual(fcm, 35d, 0.001))
			{
				fiRH = 1 + (1 - rh) / (0.1 * Math.Pow(h0, 1.0 / 3));
			}
			else
			{
				var alpha1 = Math.Pow(35.0 / fcm, 0.7);
				var alpha2 = Math.Pow(35.0 / fcm, 0.2);

				fiRH = (1.0 + (1.0 - rh) / (0.1 * Math.Pow(h0, 1.0 / 3)) * alpha1) * alpha2;
			}


			// Notional creep coefficient
			var betaFcm = 16.8 / Math.Sqrt(fcm);
			var beta0 = 1.0 / (0.1 + Math.Pow(ti, 0.2));
			beta2 = fiRH * betaFcm * beta0;
			phit1 = beta2 * beta1;

			if (useGammalt)
			{
				// Apply correction factor for the age of concrete
				phit1 *= GetDryCreepCorrectionFactor(t);
			}

			return phit1;
		}

		/// <summary>
		/// Returns correction factor for the age of concrete.
		/// </summary>
		/// <param name="t">Time.</param>
		/// <returns>Correction factor.</returns>
		internal double AgeFactor(double t)
		{
			return GetDryCreepCorrectionFactor(t);
		}

		/// <summary>
		/// Returns polygonal components.
		/// </summary>
		/// <returns>Polygonal components.</returns>
		internal SectionComponentData[] GetComponents()
		{
			return this._polygonalComponents;
		}

		/// <summary>
		/// Calculates coefficient of creep development with time.
		/// </summary>
		/// <param name="fcm">Concrete mean strength in compression.</param>
		/// <param name="rh">Relative humidity.</param>
		/// <param name="h0">H0.</param>
		/// <param name="t">Time.</param>
		/// <param name="t0">Time of loading.</param>
		/// <returns>Creep development coefficient.</returns>
		protected static double DevelopmentCoefficient(double fcm, double rh, double h0, double t, double t0)
		{
			double betaH;

			if (Extension.IsLesserOrEqual(fcm, 35d, 0.001))
			{
				// The 1.2·rh term is raised to the 18th power, so betaH rises sharply as rh
				// approaches 1. The cap is 1500, or 1500·alpha above 35 MPa.
				betaH = Math.Min(1500d, 1.5 * (1 + Math.Pow(1.2 * rh, 18)) * h0 + 250);
			}
			else
			{
				var alpha = Math.Pow(35d / fcm, 0.5);
				betaH = Math.Min(1500d * alpha, 1.5 * (1 + Math.Pow(1.2 * rh, 18)) * h0 + 250 * alpha);
			}

			// This curve is 0 at t = t0 and approaches 1 for large t. If t is less than t0, the
			// negative base makes the power NaN.
			return Math.Pow((Conversions.SystemToDays((t - t0))) / (betaH + Conversions.SystemToDays(t) - Conversions.SystemToDays(t0)), 0.3);
		}

		/// <summary>
		/// Autogeneous shrinkage - recalculated to strain
		/// </summary>
		/// <param name="fck">Characteristic strength of concrete;</param>
		/// <param name="t">Time.</param>
		/// <returns>Autogeneous shrinkage strain.</returns>
		private double GetEpsCas(double fck, double t)
		{
			// Autogenous shrinkage grows from 0 at t = 0 toward 2.5·(fck − 10)·1E-6. For example,
			// fck = 30 gives a final strain of 50E-6.
			var bas = 1.0 - Math.Exp(-0.2 * Math.Pow(Conversions.SystemToDays(t), 0.5));
			var epscas = 2.5 * (fck - 10.0) * 1.0E-6;
			return bas * epscas;
		}

		/// <summary>
		/// Drying shrinkage calculation.
		/// </summary>
		/// <param name="epscd0">Basic drying shrinkage strain.</param>
		/// <param name="t">Time.</param>
		/// <param name="ts">Time of drying start.</param>
		/// <param name="h0">H0.</param>
		/// <param name="zero">Whether the age correction factor is applied.</param>
		/// <returns>Drying shrinkage strain.</returns>
		private double GetEpscds(double epscd0, double t, double ts, double h0, bool zero)
		{
			double epsshrink = 0.0;
			// Here h0 is 2·Ac/u without the 1E3 scaling, so it is multiplied by 1000 inside the
			// root. For example, h0 = 0.15 gives 0.04·150^1.5 ≈ 73.5.
			var betaDs = Conversions.SystemToDays(t - ts) / (Conversions.SystemToDays(t - ts) + 0.04 * Math.Sqrt(Math.Pow(h0 * 1000.0, 3.0)));
			var kh = GetLimitFactor(h0);
			epsshrink = betaDs * kh * epscd0;
			if (zero)
			{
				epsshrink *= AgeFactor(t);
			}

			return epsshrink;
		}

		/// <summary>
		/// Get shrink for one item
		/// </summary>
		/// <param name="pcomp"></param>
		/// <param name="t"></param>
		/// <param name="ts"></param>
		/// <param name="rh"></param>
		/// <param name="useGammalt"></param>
		/// <returns></returns>
		private double GetShrink(SectionComponentData pcomp, double t, double ts, double rh, bool useGammalt)
		{
			// Total shrinkage is drying shrinkage plus autogenous shrinkage. The age factor
			// applies only to the drying part.
			return GetEpscds(GetEpscd0(pcomp, rh), t, ts, 2.0 * pcomp.ConcreteArea / pcomp.DryingPerimeter, useGammalt) + GetEpsCas(Conversions.SystemToMPa(pcomp.Material.Fck), t);
		}

		/// <summary>
		/// Calculates basic drying shrinkage strain.
		/// </summary>
		/// <param name="pcomp">Polygonal component.</param>
		/// <param name="rh">Relative humidity.</param>
		/// <returns>Basic drying shrinkage strain.</returns>
		private double GetEpscd0(SectionComponentData pcomp, double rh)
		{
			double fcmo = 10.0;
			var fcm = Conversions.SystemToMPa(pcomp.Material.Fcm);
			double alphaDs1 = 6.0;
			double alphaDs2 = 0.11;
			if (pcomp.Material.CementClass == ConcCementClassGFRP.CC_N)
			{
				alphaDs1 = 4.0;
				alphaDs2 = 0.12;
			}
			else if (pcomp.Material.CementClass == ConcCementClassGFRP.CC_S)
			{
				alphaDs1 = 3.0;
				alphaDs2 = 0.13;
			}

			// betaRH uses rh as a fraction. For example, rh = 0.7 gives 1.55·(1 − 0.343) ≈ 1.02.
			var betaRH = 1.55 * (1.0 - Math.Pow(rh, 3.0));
			// The default coefficients 6 and 0.11 apply to any class that is neither N nor S.
			return 0.85 * ((220.0 + 110.0 * alphaDs1) * Math.Exp(-alphaDs2 * fcm / fcmo)) * 1E-6 * betaRH;
		}

		#endregion

		#region static methods

		/// <summary>
		/// Sets polygonal components.
		/// </summary>
		/// <param name="items">Concrete polygonal components.</param>
		/// <returns>Polygonal components with relevant characteristics.</returns>
		private static SectionComponentData[] SetPolygonalComponents(IEnumerable<ICssPolygonCompModel> items)
		{
			var circumferencesCalculator = new CircumferencesCalculator();
			// All geometries are measured together first, so each region's outer drying
			// circumference is taken in the context of the whole section.
			circumferencesCalculator.Calculate(items.Select(x => x.Geometry));

			List<SectionComponentData> pcomps = new List<SectionComponentData>();
			foreach (var item in items)
			{
				var pcomp = new SectionComponentData
				{
					ConcreteArea = item.Chars.A,

					Material = item.StressStrainDiagram.Material as IMatConcreteGFRP,
					DryingPerimeter = circumferencesCalculator.GetRegionDryingCircumference(item.Geometry, DryingCircumference.Outer),
				};

				pcomps.Add(pcomp);
			}

			return pcomps.ToArray();
		}

		/// <summary>
		/// Sets polygonal components.
		/// </summary>
		/// <param name="items">Concrete polygonal components.</param>
		/// <param name="dryingCircumferences">Drying circumferences.</param>
		/// <returns>Polygonal components with relevant characteristics.</returns>
		private static SectionComponentData[] SetPolygonalComponents(IEnumerable<ICssComponent> items,
		IDictionary<ICssComponent, double> dryingCircumferences)
		{
			var circumferencesCalculator = new CircumferencesCalculator();
			circumferencesCalculator.Calculate(items.Select(x => x.Geometry));

			List<SectionComponentData> pcomps = new List<SectionComponentData>();
			foreach (var item in items)
			{
				var pcomp = new SectionComponentData
				{
					ConcreteArea = item.CssCharact.A,

					Material = item.Material as IMatConcreteGFRP,
				};

				if (dryingCircumferences.TryGetValue(item, out var circ))
				{
					pcomp.DryingPerimeter = circ;
				}
				else
				{
					pcomp.DryingPerimeter = circumferencesCalculator.GetRegionDryingCircumference(item.Geometry, DryingCircumference.Outer);
				}

				pcomps.Add(pcomp);
			}

			return pcomps.ToArray();
		}

		/// <summary>
		/// Calculates correction factor for the age of concrete in years.
		/// </summary>
		/// <param name="t">Time.</param>
		/// <returns>Correction factor.</returns>
		private static double GetDryCreepCorrectionFactor(double t)
		{
			double fact = 1.0;
			var tAt = Conversions.SystemToDays(t) / 365.0;
			if (Extension.IsLesserOrEqual(tAt, 1.0, 0.001))
			{
				fact = 1.0;
			}
			else
			{
				// Math.Log is the natural logarithm. For example, 5 years gives 1 + 0.1·ln5 ≈
				// 1.16.
				fact = 1.0 + 0.1 * Math.Log(tAt / 1);
			}
			return fact;
		}

		/// <summary>
		/// Calculates coefficient depending on the notional size.
		/// </summary>
		/// <param name="h0">Notional size.</param>
		/// <returns>Coefficient kh.</returns>
		private double GetLimitFactor(double h0)
		{
			var k = 0.7;
			// kh is interpolated linearly between the points 0.1→1.0, 0.2→0.85, 0.3→0.75 and
			// 0.5→0.7, with 0.7 from 0.5 upward. h0 here is in the unscaled 2·Ac/u units. For
			// example, h0 = 0.25 gives 0.75 + 0.05·1 = 0.80.
			if (Extension.IsLesserOrEqual(h0, 0.1, 0.0001))
			{
				k = 1.0;
			}
			else if (Extension.IsLesserOrEqual(h0, 0.2, 0.0001))
			{
				k = 0.85 + (0.2 - h0) * (0.15 / 0.1);
			}
			else if (Extension.IsLesserOrEqual(h0, 0.3, 0.0001))
			{
				k = 0.75 + (0.3 - h0) * (0.25 * 4);
			}
			else if (Extension.IsLesser(h0, 0.5, 0.0001))
			{
				k = 0.7 + (0.5 - h0) * (0.25 * 1);
			}

			return k;
		}

		#endregion

		/// <summary>
		/// Helper class.
		/// </summary>
		internal class SectionComponentData
		{
			/// <summary>
			/// Concrete area.
			/// </summary>
			double _concreteArea;

			/// <summary>
			/// Material.
			/// </summary>
			IMatConcreteGFRP _material;

			/// <summary>
			/// Drying perimeter.
			/// </summary>
			double _dryingPerimeter;

			/// <summary>
			/// Concrete area.
			/// </summary>
			public double ConcreteArea
			{
				get => this._concreteArea;
				set => this._concreteArea = value;
			}

			/// <summary>
			/// Notional size.
			/// </summary>
			public double NotionalSize => 2E3 * this.ConcreteArea / this.DryingPerimeter;

			/// <summary>
			/// Material.
			/// </summary>
			public IMatConcreteGFRP Material
			{
				get => this._material;
				set => this._material = value;
			}

			/// <summary>
			/// Drying perimeter.
			/// </summary>
			public double DryingPerimeter
			{
				get => this._dryingPerimeter;
				set => this._dryingPerimeter = value;
			}
		}
	}
}
