using System;
using System.Collections.Generic;
using System.Linq;
using CI.Mathematics;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material.GFRP;
using Geom2D = GALVENO.Geometry2D;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP
{
	/// <summary>
	/// Creep and shrinkage coefficient Calculator
	/// </summary>
	internal class CreepAndShrinkageCoeffCalculatorGFRP : ICreepAndShrinkageCoeffCalculator
	{
		#region BasicData

		/// <summary>
		/// Internal class holding basic properties for the calculation
		/// </summary>
		internal class BasicData
		{
			public double Ac { get; set; }
			/// <summary>
			/// H0 is 2 * Ac / U scaled by 1000. For example, Ac 0.1 and U 1 give 200. A zero U
			/// makes it infinite.
			/// </summary>
			public double H0 { get { return 2000.0 * Ac / U; } }
			public GALVENO.StructModel.Libraries.Material.GFRP.IMatConcreteGFRP Material { get; set; }
			public double U { get; set; }
		}

		#endregion

		/// <summary>
		/// This stays null until SetItems is called. The calculation methods read it through
		/// GetBasicData.
		/// </summary>
		private BasicData[] basicData;

		#region ICreepAndShrinkageCoeffCalculator_GFRP Members

		/// <summary>
		/// Calculates creep coefficient
		/// </summary>
		/// <param name="endCreepCoefficient">Ultimate creep coefficient</param>
		/// <param name="t">Concrete age in seconds</param>
		/// <param name="t0">Concrete age at the loading time in seconds </param>
		/// <param name="tinf">Age of concrete infinity </param>
		/// <param name="rh">Ambient humidity (i.e. in range &lt;0,1&gt;)</param>
		/// <param name="useGammalt">Flag determining if creep coefficient should account for the loading age (i.e. time factor Gammat)</param>
		/// <param name="highStrength">Flag determining if concrete is a high strength concrete</param>
		/// <param name="resCreepAndShrinkage">Additional information on creep and shrinkage returned by the method</param>
		/// <returns>creep coefficient</returns>
		public double CalculateCreepCoefficient(
			double endCreepCoefficient, double t, double t0, double tinf, double rh, bool useGammalt, bool highStrength,
			IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
		{
			// Only the first part is used. The time curve is scaled so that it equals
			// endCreepCoefficient at tinf, giving endCreepCoefficient * Betac(t) / Betac(tinf).
			BasicData[] basicData = GetBasicData();
			double phi = 0.0;
			if (basicData.Length < 1)
			{
				phi = 0.0;
				return 0;
			}

			double fcm = Conversions.SystemToMPa(basicData[0].Material.Fcm);
			double h0 = 2000.0 * basicData[0].Ac / basicData[0].U;

			double fTotal, betacInfToTotal;
			fTotal = Betac_t_t0(fcm, rh, h0, tinf, t0);
			// If tinf equals t0, fTotal is zero and the ratio is not finite.
			betacInfToTotal = endCreepCoefficient / fTotal;
			phi = Betac_t_t0(fcm, rh, h0, t, t0);

			return betacInfToTotal * phi;
		}

		/// <summary>
		/// Calculates creep coefficient
		/// </summary>
		/// <param name="t">Concrete curing time in seconds</param>
		/// <param name="t0">Concrete age at the loading time in seconds </param>
		/// <param name="ts">Time of concrete at the beginning of desiccation in seconds</param>
		/// <param name="rh">Humidity (i.e. in range &lt;0,1&gt; </param>
		/// <param name="useGammalt">Flag determining if creep coefficient should account for the loading age (i.e. time factor Gammat)</param>
		/// <param name="highStrength">Flag determining if concrete is a high strength concrete</param>
		/// <param name="resCreepAndShrinkage">Additional information on creep and shrinkage returned by the method</param>
		/// <returns>creep coefficient</returns>
		public double CalculateCreepCoefficient(double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage)
		{
			BasicData[] bData = GetBasicData();
			if (bData.Length < 1)
			{
				return 0.0;
			}

			double phi0;
			double areaTotal = 0.0;
			double weightPhiSum = 0.0;
			double phi;

			// The result is the area-weighted mean of the creep coefficient over all parts.
			foreach (BasicData d in bData)
			{
				// unit of t and t0 is seconds -> they are converted to days there
				phi = Phi_t_t0(d, rh, t0, t, useGammalt, out phi0);

				double areaItem = d.Ac;
				weightPhiSum += phi * d.Ac;
				areaTotal += areaItem;
			}


			// Only the first part's Ac, U and H0 are reported, with H0 divided back by 1000.
			if (resCreepAndShrinkage != null)
			{
				resCreepAndShrinkage.Ac = bData[0].Ac;
				resCreepAndShrinkage.U = bData[0].U;
				resCreepAndShrinkage.H0 = bData[0].H0 / 1000.0;
			}

			// A total area of zero gives NaN.
			return weightPhiSum / areaTotal;
		}

		/// <summary>
		/// Calculates creep coefficient
		/// </summary>
		/// <param name="itemIndex">Index of item (member, section) for which the calculation is performed</param>
		/// <param name="t">Concrete curing time in seconds</param>
		/// <param name="t0">Concrete age at the loading time in seconds </param>
		/// <param name="ts">Time of concrete at the beginning of desiccation in seconds</param>
		/// <param name="rh">Humidity (i.e. in range &lt;0,1&gt; </param>
		/// <param name="useGammalt">Flag determining if creep coefficient should account for the loading age (i.e. time factor Gammat)</param>
		/// <param name="highStrength">Flag determining if concrete is a high strength concrete</param>
		/// <param name="resCreepAndShrinkage">Additional information on creep and shrinkage returned by the method</param>
		/// <returns>creep coefficient</returns>
		public double CalculateCreepCoefficient(int itemIndex, double t, double t0, double ts, double rh, bool useGammalt, bool highStrength, IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Calculates shrinkage coefficient
		/// </summary>
		/// <param name="t">Concrete age in seconds</param>
		/// <param name="ts">Concrete age at the beginning of desiccation (i.e. time at the end of incubation) in seconds </param>
		/// <param name="rh">Ambient humidity (i.e. in range &lt;0,1&gt;)</param>
		/// <param name="useGammalt">Flag determining if shrinkage coefficient should account for the time factor Gamma_t</param>
		/// <param name="highStrength">Flag determining if concrete is a high strength concrete</param>
		/// <param name="resCreepAndShrinkage">Additional information on shrinkage returned by the method </param>
		/// <returns>Shrinkage coefficient</returns>
		public double CalculateShrinkageCoefficient(double t, double ts, double rh, bool useGammalt, bool highStrength,
			IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
		{
			BasicData[] bData = GetBasicData();
			if (bData.Length < 1)
			{
				return 0.0;
			}
			double shrinkageSum = 0.0;
			double areaTotal = 0.0;
			// The result is the area-weighted mean of total shrinkage over all parts.
			foreach (BasicData d in bData)
			{
				double epsCs = Eps_cs_t(d, t, ts, rh, useGammalt);

				double areaItem = d.Ac;
				shrinkageSum += epsCs * d.Ac;
				areaTotal += areaItem;
			}

			// As with creep, only the first part's geometry is reported.
			if (resCreepAndShrinkage != null)
			{
				resCreepAndShrinkage.Ac = bData[0].Ac;
				resCreepAndShrinkage.U = bData[0].U;
				resCreepAndShrinkage.H0 = bData[0].H0 / 1000.0;
			}
			return shrinkageSum / areaTotal;
		}

		/// <summary>
		/// Calculates shrinkage coefficient
		/// </summary>
		/// <param name="itemIndex">Index of item (member, section) for which the calculation is performed </param>
		/// <param name="t">Concrete age in seconds</param>
		/// <param name="ts">Concrete age at the beginning of desiccation (i.e. time at the end of incubation) in seconds </param>
		/// <param name="rh">Humidity (i.e. in range &lt;0,1&gt; </param>
		/// <param name="useGammalt">Flag determining if shrinkage coefficient should account for the time factor Gamma_t</param>
		/// <param name="highStrength">Flag determining if concrete is a high strength concrete</param>
		/// <param name="resCreepAndShrinkage">Additional information on shrinkage returned by the method </param>
		/// <returns>Shrinkage coefficient</returns>
		public double CalculateShrinkageCoefficient(int itemIndex, double t, double ts, double rh, bool useGammalt, bool highStrength,
			IResCreepAndShrinkageOneTimeInterval resCreepAndShrinkage = null)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves data required for further calculations
		/// </summary>
		/// <param name="items"></param>
		/// <param name="innerPerimeter"></param>
		public void SetItems(IEnumerable<GALVENO.Services.Concrete.SectionModel.ICssPolygonCompModel> items, double innerPerimeter)
		{
			basicData = CreateBasicData(items);
		}


		/// <summary>
		/// Saves data required for further calculations
		/// </summary>
		/// <param name="items"></param>
		/// <param name="dryingCircumferences"></param>
		/// <param name="innerPerimeter"></param>
		public void SetItems(IEnumerable<ICssComponent> items, IDictionary<ICssComponent, double> dryingCircumferences, double innerPerimeter)
		{
			basicData = CreateBasicData(items, dryingCircumferences).ToArray();
		}

		#endregion

		#region Auxilliary private methods

		internal static double Phi_t_t0(BasicData basicData, double rh, double t0, double t, bool useGammalt, out double phi0)
		{
			double phiT = 0.0;
			phi0 = 0.0;

			double fcm = Conversions.SystemToMPa(basicData.Material.Fcm);
			// This uses the same scaled h0 as the H0 property, unlike shrinkage, which passes 2 *
			// Ac / U unscaled.
			double h0 = 2000.0 * basicData.Ac / basicData.U;
      // The cement class exponent is -1 for S, 0 for N and 1 otherwise. It adjusts the loading
      // age, which is floored at 0.5 days.
      double alfa = 1.0;
			if (basicData.Material.CementClass == ConcCementClassGFRP.N)
			{
				alfa = 0.0;
			}
			else if (basicData.Material.CementClass == ConcCementClassGFRP.S)
			{
				alfa = -1.0;
			}
			// With alfa 0, the adjusted age equals t0 in days. For example, with t0 of 28 days and
			// alfa 1, the factor is about 1.23, giving about 34.5 days.
			double t0ADj = Math.Max(0.5, Conversions.SystemToDays(t0) * Math.Pow(9.0 / (2.0 + Math.Pow(Conversions.SystemToDays(t0), 1.2)) + 1.0, alfa));

			double fBetaCTotal;
      fBetaCTotal = Betac_t_t0(fcm, rh, h0, t, t0);

			double fBetaFcm = 0.0;
			// For fcm up to 35 MPa the humidity factor is 1 + (1 - rh) / (0.1 * h0^(1/3)). Above
			// 35 MPa, alpha1 and alpha2 reduce it.
			if (Extension.IsLesserOrEqual(fcm, 35.0, 0.001))
			{
				fBetaFcm = 1.0 + (1.0 - rh) / (0.1 * Math.Pow(h0, 1.0 / 3.0));
			}
			else
			{
				double alpha1 = Math.Pow(35.0 / fcm, 0.7);
				double alpha2 = Math.Pow(35.0 / fcm, 0.2); ;
				fBetaFcm = (1.0 + (1.0 - rh) / (0.1 * Math.Pow(h0, 1.0 / 3.0)) * alpha1) * alpha2;
			}

			// For example, fcm 38 gives 16.8 / 6.16, about 2.73.
			double fBetaFcm1 = 16.8 / Math.Sqrt(fcm);
			// For example, an adjusted age of 28 days gives 1 / (0.1 + 1.95), about 0.49.
			double fBetaFtj = 1.0 / (0.1 + Math.Pow(t0ADj, 0.2));

			phi0 = fBetaFcm * fBetaFcm1 * fBetaFtj;

			phiT = phi0 * fBetaCTotal;
			// The long-term factor uses t, the concrete age, not the load duration.
			if (useGammalt)
			{
				phiT *= PrivateGamma_lt(t);
			}

			return phiT;
		}

		internal double Gamma_lt(double t)
		{
			return PrivateGamma_lt(t);
		}


		internal BasicData[] GetBasicData()
		{
			return basicData;
		}

		protected static double Betac_t_t0(
			double fcm, double rh, double h0, double t, double t0)
		{
			double phiRH;
			// beta_H is capped at 1500 (scaled by alpha3 above 35 MPa). For example, rh 0.5 and h0
			// 200 give about 1.5 * 200 + 250 = 550.
			if (Extension.IsLesserOrEqual(fcm, 35.0, 0.001))
			{
				phiRH = Math.Min(1500.0, 1.5 * (1.0 + Math.Pow(1.2 * rh, 18.0)) * h0 + 250.0);
			}
			else
			{
				double alpha3 = Math.Pow(35.0 / fcm, 0.5);
				double phiT0 = Math.Min(1500.0 * alpha3, 1.5 * (1.0 + Math.Pow(1.2 * rh, 18.0)) * h0 + 250.0 * alpha3);
				phiRH = phiT0;
			}

			// This gives ((t - t0) / (beta_H + t - t0))^0.3 in days. It is 0 when t equals t0 and
			// tends to 1 as t grows. A t below t0 gives NaN.
			return Math.Pow(
				Conversions.SystemToDays(t - t0)
				/ (phiRH + Conversions.SystemToDays(t) - Conversions.SystemToDays(t0)), 0.3);
		}

		private static BasicData[] CreateBasicData(IEnumerable<GALVENO.Services.Concrete.SectionModel.ICssPolygonCompModel> items)
		{
			// Calculate circumferences
			Geom2D.CircumferencesCalculator cirCalc = new Geom2D.CircumferencesCalculator();
			var itemGeomsEnum = from c in items select c.Geometry;
			cirCalc.Calculate(itemGeomsEnum);

			List<BasicData> tempBasicData = new List<BasicData>();

			// The circumferences are computed once over all geometries before each part queries
			// its own outline drying circumference.
			foreach (ICssPolygonCompModel c in items)
			{
				BasicData item = new BasicData();
				item.Ac = c.Chars.A;
				item.Material = c.StressStrainDiagram.Material as GALVENO.StructModel.Libraries.Material.GFRP.IMatConcreteGFRP; ;
				item.U = cirCalc.GetRegionDryingCircumference(
					c.Geometry, Geom2D.DryingCircumference.Outline);
				tempBasicData.Add(item);
			}

			return tempBasicData.ToArray();
		}

		private static BasicData[] CreateBasicData(IEnumerable<ICssComponent> items, IDictionary<ICssComponent, double> dryingCircumferences)
		{
			// Calculate circumferences
			Geom2D.CircumferencesCalculator cirCalc = new Geom2D.CircumferencesCalculator();
			var itemGeomsEnum = from c in items select c.Geometry;
			cirCalc.Calculate(itemGeomsEnum);

			List<BasicData> tempBasicData = new List<BasicData>();

			foreach (ICssComponent c in items)
			{
				BasicData item = new BasicData();
				item.Ac = c.CssCharact.A;
				item.Material = c.Material as IMatConcreteGFRP; ;
				// A drying circumference supplied for the component takes precedence over the
				// geometric outline value.
				double circ = -1.0;
				if (dryingCircumferences.TryGetValue(c, out circ))
				{
					item.U = circ;
				}
				else
				{
					item.U = cirCalc.GetRegionDryingCircumference(c.Geometry, Geom2D.DryingCircumference.Outline);
				}
				tempBasicData.Add(item);
			}

			return tempBasicData.ToArray();
		}

		/// <summary>
		/// The factor is 1 up to one year, then 1 + 0.1 * ln(years). For example, 10 years gives
		/// about 1.23.
		/// </summary>
		private static double PrivateGamma_lt(double t)
		{
			double gamma_lt = 1.0;
			double tInYears = Conversions.SystemToDays(t) / (365.0);
			if (Extension.IsLesserOrEqual(tInYears, 1.0, 0.001))
			{
				gamma_lt = 1.0;
			}
			else
			{
				gamma_lt = 1.0 + 0.1 * Math.Log(tInYears / 1.0);
			}

			return gamma_lt;
		}

		private double Eps_ca_t(double fck, double t)
		{
			// time development
			double fBetaAs;
			// The autogenous time factor is 1 - exp(-0.2 * sqrt(days)). For example, 100 days
			// gives about 0.86.
			fBetaAs = 1.0 - Math.Exp(-0.2 * (Math.Pow(Conversions.SystemToDays(t), 0.5)));
			double fEpsCaInf;
			// For example, fck 30 MPa gives 50e-6. An fck below 10 MPa gives a negative strain.
			fEpsCaInf = 2.5 * (fck - 10.0) * 0.000001;
			// result
			return fBetaAs * fEpsCaInf;
		}

		private double Eps_cd_t(double eps_cd0, double t, double ts, double h0, bool useGammalt)
		{
			double epsCd = 0.0;

			// h0 arrives unscaled and is multiplied by 1000 here. The factor is (t - ts) / ((t -
			// ts) + 0.04 * h0^1.5). It is 0 when t equals ts.
			double fBetaDs = Conversions.SystemToDays(t - ts)
				  / (Conversions.SystemToDays(t - ts) + 0.04 * Math.Sqrt(Math.Pow(h0 * 1000.0, 3.0)));

			double fKh = Kh(h0);

			epsCd = fBetaDs * fKh * eps_cd0;
			if (useGammalt)
			{
				// As in creep, the long-term factor uses the age t.
				epsCd *= Gamma_lt(t);
			}
			return epsCd;
		}

		private double Eps_cd0(BasicData basicData, double rh)
		{
			double fRh = 10.0;
			double fFcm = Conversions.SystemToMPa(basicData.Material.Fcm);
			double fAlpha = 6.0;
			double fBeta = 0.11;
			// Cement class sets the coefficient pair: 3 / 0.13 for S, 4 / 0.12 for N, and 6 / 0.11
			// otherwise.
			if (basicData.Material.CementClass == ConcCementClassGFRP.N)
			{
				fAlpha = 4.0;
				fBeta = 0.12;
			}
			else if (basicData.Material.CementClass == ConcCementClassGFRP.S)
			{
				fAlpha = 3.0;
				fBeta = 0.13;
			}

			// rh is a fraction, so rh 0.5 gives 1.55 * 0.875, about 1.36. At rh 1 the drying
			// shrinkage is zero.
			double fPhi = 1.55 * (1.0 - Math.Pow(rh, 3.0));
			return 0.85 * ((220.0 + 110.0 * fAlpha) * Math.Exp(-fBeta * fFcm / fRh)) * 0.000001 * fPhi;
		}

		/// <summary>
		/// Calculates total shrinkage strain (drying and autogenous)
		/// </summary>
		/// <param name="basicData">Basic data of the item</param>
		/// <param name="t">concrete age in seconds</param>
		/// <param name="ts">concrete age at the beginning of desiccation in seconds</param>
		/// <param name="rh">Humidity</param>
		/// <param name="useGammalt">Flag determining if shrinkage should account for the time factor Gamma_t</param>
		/// <returns></returns>
		private double Eps_cs_t(BasicData basicData, double t, double ts, double rh, bool useGammalt)
		{
			// Total shrinkage is drying plus autogenous. Drying uses Fcm and autogenous uses Fck.
			return
			 Eps_cd_t(Eps_cd0(basicData, rh), t, ts, 2.0 * basicData.Ac / basicData.U, useGammalt) +
			 Eps_ca_t(Conversions.SystemToMPa(basicData.Material.Fck), t);
		}

		/// <summary>
		/// kh is piecewise linear in the unscaled h0: 1.0 at 0.1 or below, 0.85 at 0.2, 0.75 at
		/// 0.3, and 0.7 from 0.5. For example, h0 0.15 gives 0.925.
		/// </summary>
		private double Kh(double h0)
		{
			double fKh = 0.7; // for h0 greater or equal to 0.5 m
			double fEps = 0.0001;
			if (Extension.IsLesserOrEqual(h0, 0.1, fEps))
			{
				fKh = 1.0;
			}
			else if (Extension.IsLesserOrEqual(h0, 0.2, fEps))
			{
				// The slope 1.5 runs from 1.0 at 0.1 down to 0.85 at 0.2.
				fKh = 0.85 + (0.2 - h0) * 1.4999999999999998;
			}
			else if (Extension.IsLesserOrEqual(h0, 0.3, fEps))
			{
				fKh = 0.75 + (0.3 - h0) * 1.0;
			}
			else if (Extension.IsLesser(h0, 0.5, fEps))
			{
				fKh = 0.7 + (0.5 - h0) * 0.25;
			}

			return fKh;
		}

		#endregion
	}
}
