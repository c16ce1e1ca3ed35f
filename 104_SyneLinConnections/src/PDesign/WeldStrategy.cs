/*
 * Works out a predesigned size for a weld joining two plates, or returns null when the weld is
 * missing or a material is of an unhandled kind. It branches first on where the weld line sits and
 * then on the weld type code. For butt, large-penetration and bolt/rivet codes inside supports, it
 * derives a required size from a resistance force or from plate thickness. That size is then held
 * between a minimum w1 and a maximum w3, with the code type deciding whether rounding works on the
 * size directly or scaled by √2. Placements other than the three handled ones throw
 * NotSupportedException.
 */
namespace SyneLin.Connections.PDesign
{
	using GALVENO.ApplicationSettings.PreDesign;
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Libraries.Material;
	using SyneLin.Connections.Data;
	using SyneLin.Connections.Model;
	using SyneLin.WsLibCssService;
	using Singletons;
	using System;
	using System.Linq;

	public static class WeldStrategy
	{
		/// <summary>
		/// Metoda vypocita rozmer sva
		/// </summary>
		/// <param name="weld">Sv novrhovaneho svaru</param>
		/// <returns> Vypocteny rozmer sva</returns>
		public static double? WeldPreDesignAlgoritmus(IWeld weld, IPDSettings pDSettings, CodeType codeType, WeldDesignApproach weldDesignApproach, WeldLoadType weldLoadType = WeldLoadType.Normal, double inheretedResistanceForce = double.NaN, double? weldLength = null)
		{
			if (weld == null)
				return null;

			double gammaM0 = pDSettings.PreDesign_Weld_Gamma_M0;
			double gammaM2 = pDSettings.PreDesign_Weld_Gamma_M2;

			var plate1 = weld.GetProfiles[0] as IPlate;
			var plate2 = weld.GetProfiles[1] as IPlate;
			var weldLinePlacemet = weld.PlacemetOfWeldLine;
			WeldTypeCode weldTypeCode = weld.WeldTypeCode;

			// tP1 is the second plate's thickness and is the only thickness used by the strength
			// formulas and by w3; tP2 matters only through Math.Min for the minimum size.
			double tP1 = plate2.Thickness;
			double tP2 = plate1.Thickness;

			// Out-of-support welds get no strength check: only the partial-penetration fillet code
			// gets a nonzero size, the thinner plate's thickness.
			if (weldLinePlacemet == WeldLinePlacemet.OutOfSupports3Profile)
			{
				if (weldTypeCode == WeldTypeCode.NoConections128)
				{
					return 0.0;
				}
				else if (weldTypeCode == WeldTypeCode.FilletPartialPenetration4)
				{
					return Math.Min(tP1, tP2);
				}
				else
				{
					return 0;
				}
			}
			else if (weldLinePlacemet == WeldLinePlacemet.InSupports1Profile || weldLinePlacemet == WeldLinePlacemet.InSupports2Profile)
			{
				// For no-connection or undefined codes the weld's Lenght is returned as the
				// result, before any material is read.
				if (weldTypeCode == WeldTypeCode.NoConections128 || weldTypeCode == WeldTypeCode.NotDefined0)
				{
					return weld.Lenght;
				}

				var material = weld.MaterialFinal;
				double fu;
				// fu comes from either a steel or a welding material; any other material type ends
				// with null.
				if (material is IMatSteel matStell)
				{
					fu = matStell.FU;
				}
				else if (material is IWeldingMaterial weldingMaterial)
				{
					fu = weldingMaterial.FU;
				}
				else
				{
					return null;

				}

				var criteriaLine = weld.GetCriteriaLines().FirstOrDefault();
				// An explicit weldLength takes precedence over the first criteria line's Length.
				double lw = weldLength ?? criteriaLine.Length;
				double tw;
				double fuPlate;
				// tw and fuPlate are the second plate's Fy and FU; a non-steel second plate ends
				// with null.
				if (plate2.Material is IMatSteel matStell2)
				{
					tw = matStell2.Fy;
					fuPlate = matStell2.FU;
				}
				else
				{
					return null;
				}

				// Throat is the default, so a code type not listed in the switch is rounded as
				// throat.
				WeldSizeTriangle weldSizeTriangle = WeldSizeTriangle.Throat;
				switch (codeType)
				{
					case CodeType.Number1_1991_1:
					case CodeType.Number2_1991_1_EnErrata_99_10_15_Simplified:
					case CodeType.Number7_1991_1_Croatia:
					case CodeType.Number8_1991_1_France:
					case CodeType.Number9_1991_1_SRN:
						weldSizeTriangle = WeldSizeTriangle.Throat;
						break;
					case CodeType.Number3_1991_1_EnErrata_93_06_29:
					case CodeType.Number4_1991_1_EnErrata_2021_04:
					case CodeType.Number5_1990_EyeDesign:
					case CodeType.Number6_1991_1_5_7:
						weldSizeTriangle = WeldSizeTriangle.Leg;
						break;
				}

				// Plates whose normals are parallel or opposite (|dot| equal to 1 within 1e-6)
				// count as Doubler, any other angle as Rib; for unit normals, perpendicular plates
				// give dot 0 and so Rib.
				WeldPlatesRelation wpr = Numbers.isEqual(Math.Abs(Vector3D.DotProduct(plate2.PlateGeometry.Normal, plate1.PlateGeometry.Normal)), 1, 1e-6) ? WeldPlatesRelation.Doubler : WeldPlatesRelation.Rib;
				double weldStrength = 0;


				if (weldTypeCode == WeldTypeCode.FilletPartialPenetration4)
				{
					return tP1;
				}
				else if (weldTypeCode == WeldTypeCode.ButtLargePenetration2 || weldTypeCode == WeldTypeCode.ButtFullPenetration1 || weldTypeCode == WeldTypeCode.BoltOrRivet64)
				{
					if (weldDesignApproach == WeldDesignApproach.Resistance)
					{
						double resitanceForce = 0;
						if (weldLoadType == WeldLoadType.Normal)
						{
							// For Normal and Shear, lw cancels in the division below, e.g. tP1 =
							// 0.01, tw = 355e6, gammaM0 = 1, fu = 510e6 gives 0.01·355/(0.46·510)
							// ≈ 0.0151; Shear divides that by √3.
							resitanceForce = lw * tP1 * tw * gammaM0;
						}
						else if (weldLoadType == WeldLoadType.Shear)
						{
							resitanceForce = lw * tP1 * tw * gammaM0 / Math.Sqrt(3d);
						}
						else if (weldLoadType == WeldLoadType.Inhereted)
						{
							resitanceForce = inheretedResistanceForce;
						}

						// For the Inhereted load type lw does not cancel; with an approach other
						// than Resistance or Thickness, weldStrength stays 0 and is lifted to w1
						// later.
						weldStrength = resitanceForce / (0.46 * lw * fu);
					}
					else if (weldDesignApproach == WeldDesignApproach.Thickness)
					{
						// The Thickness approach scales tP1 by the plate-to-weld strength ratio
						// fuPlate/fu and ignores the weld length.
						weldStrength = 1.1 * tP1 * fuPlate / fu * gammaM0;
					}

				}
				else
				{
					return weld.Lenght;
				}


				// roundFunction is the floor for w1: 0.003175 when rounding to other standards,
				// otherwise 0.0025.
				double roundFunction = pDSettings.PreDesign_Weld_Preferred_Rounding == PreferredRounding.Roundingtootherstandards ? 0.003175 : 0.0025;
				// podmínky na rozumné a co nejmenší sva
				double w1 = Geometry.oldRoundingOfSizes(Math.Min(tP1, tP2) * 1000, 0.48) / 1000.0;
				w1 = Math.Max(roundFunction, w1);
				// Upper bound before rounding, e.g. tP1 = 0.01 gives about 0.00707.
				double w3 = tP1 / Math.Sqrt(2d);

				if (weldSizeTriangle == WeldSizeTriangle.Leg)
				{
					// Values are multiplied by √2 before RoundWeldSize and divided back after, so
					// rounding acts on the leg while the compared values keep their scale.
					w1 = PDBasicTypes.RoundWeldSize(w1 * Math.Sqrt(2d), gammaM2, StringTable.ReadPackedString(21306)) / Math.Sqrt(2d);

					if (wpr == WeldPlatesRelation.Doubler)
					{
						w3 = PDBasicTypes.RoundWeldSize(w3 * Math.Sqrt(2d), gammaM2, StringTable.ReadPackedString(21311)) / Math.Sqrt(2d);
					}
					else if (wpr == WeldPlatesRelation.Rib)
					{
						// Rib joints have no upper limit, so any size at or above w1 is accepted.
						w3 = double.PositiveInfinity;
					}

					if (weldTypeCode == WeldTypeCode.ButtFullPenetration1 || weldTypeCode == WeldTypeCode.BoltOrRivet64)
					{
						weldStrength = PDBasicTypes.RoundWeldSize(weldStrength * Math.Sqrt(2d), gammaM2, "") / Math.Sqrt(2d);
					}
					else if (weldTypeCode == WeldTypeCode.ButtLargePenetration2)
					{
						// Large-penetration butt welds halve the required size before rounding.
						weldStrength = PDBasicTypes.RoundWeldSize(weldStrength / 2.0 * Math.Sqrt(2d), gammaM2, "") / Math.Sqrt(2d);
					}

					// vyber minima z hodnot
					if (Numbers.isGreaterOrEqual(weldStrength, w1, 1e-10))
					{
						// weldStrength is returned when it lies within [w1, w3], both bounds with
						// 1e-10 tolerance.
						if (Numbers.isLessOrEqual(weldStrength, w3, 1e-10))
						{
							return weldStrength;
						}
					}
					// The lower bound is tested before the upper one, so w1 is returned whenever
					// weldStrength falls below it, even if w1 exceeds w3.
					if (Numbers.isLess(weldStrength, w1, 1e-10))
					{
						return w1;
					}
					if (Numbers.isGreater(weldStrength, w3, 1e-10))
					{
						return w3;
					}

					// null is reached only when none of the three comparisons holds.
					return null;
				}

				if (weldSizeTriangle == WeldSizeTriangle.Throat)
				{
					// Same selection as the leg branch, with no √2 scaling.
					w1 = PDBasicTypes.RoundWeldSize(w1, gammaM2, StringTable.ReadPackedString(21306));

					if (wpr == WeldPlatesRelation.Doubler)
					{
						w3 = PDBasicTypes.RoundWeldSize(w3, gammaM2, StringTable.ReadPackedString(21311));
					}
					else if (wpr == WeldPlatesRelation.Rib)
					{
						w3 = double.PositiveInfinity;
					}

					if (weldTypeCode == WeldTypeCode.ButtFullPenetration1 || weldTypeCode == WeldTypeCode.BoltOrRivet64)
					{
						weldStrength = PDBasicTypes.RoundWeldSize(weldStrength, gammaM2, "");
					}
					else if (weldTypeCode == WeldTypeCode.ButtLargePenetration2)
					{
						weldStrength = PDBasicTypes.RoundWeldSize(weldStrength / 2.0, gammaM2, "");
					}

					if (Numbers.isGreaterOrEqual(weldStrength, w1, 1e-10))
					{
						if (Numbers.isLessOrEqual(weldStrength, w3, 1e-10))
						{
							return weldStrength;
						}
					}
					if (Numbers.isLess(weldStrength, w1, 1e-10))
					{
						return w1;
					}
					if (Numbers.isGreater(weldStrength, w3, 1e-10))
					{
						return w3;
					}

					return null;
				}

				return null;

			}

			// Any placement other than out-of-support or the two in-support ones ends here.
			throw new NotSupportedException();
		}
	}
}
