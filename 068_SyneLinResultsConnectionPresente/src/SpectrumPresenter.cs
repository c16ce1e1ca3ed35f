/*
 * Builds 2D legend scenes for result plots. CreateColorSpectrum picks one of three outputs.
 * Effective-area results and elastic-plateau stress or strain get a check meter of actual value
 * against limit. Everything else gets a 20-sector palette whose limits are read back from the
 * formatted min and max text. CreateCheckColorSpectrum draws the four fixed check bands built by
 * CreateIsobandsCheckColorSpectrum. CreateColorSpectrumTemp builds a temperature palette whose
 * labels are converted to display units.
 */
using GALVENO.Common.UnitConverters;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using GALVENO.SceneDrw2D;
using static GALVENO.SceneDrw2D.ExpressPictures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using GALVENO.Results;
using GALVENO.Results.Presenter;

namespace SyneLin.ResultsConnectionPresenter
{
	/// <summary>
	/// Spectrum presentation operation
	/// </summary>
	public static class SpectrumPresenter
	{
		/// <summary>
		/// Create color spectrum presentation.
		/// </summary>
		/// <param name="resultsData">Results data</param>
		/// <param name="customTitle">Custom title for chart. If it is null, title is resutlDataa name.</param>
		/// <returns></returns>
		public static Scene2D CreateColorSpectrum(IResultsData resultsData, string customTitle = null)
		{
			// sectors of spectrum
			if (resultsData == null)
			{
				// Callers must handle a null scene when no results data is given.
				return null;
			}
			int sectorNumber = 20;

			// The converter may be null. The else branch below then formats the values itself.
			IValueConverter unit = resultsData.ResultsSettings.ActResultsProp.Unit;

		

			string unitStr = string.Empty;
			string minStr = string.Empty;
			string maxStr = string.Empty;

			double min = 0;
			double max = 0;

			if (unit != null)
			{
				// The "signOnly" parameter makes the converter return only the unit symbol, which
				// is used in the title brackets.
				unitStr = unit.Convert(0d, typeof(double), "signOnly", null) as string;

				minStr = unit.Convert(resultsData.MinValue, typeof(double), null, null) as string;
				maxStr = unit.Convert(resultsData.MaxValue, typeof(double), null, null) as string;
			}
			else
			{
				// Without a converter, values are scaled by 1000 and formatted to width 5 with one
				// to three decimals. For example, 0.0123 becomes " 12.3".
				minStr = string.Format("{0, 5:0.0##}", resultsData.MinValue * 1000);
				maxStr = string.Format("{0, 5:0.0##}", resultsData.MaxValue * 1000);
			}		

			// The palette limits are parsed back from the display text, so they match the printed
			// labels. A failed parse leaves the limit at 0.
			double.TryParse(minStr, out min);
			double.TryParse(maxStr, out max);

			// The number of decimals shown on the palette follows the formatted maximum.
			int digit = GetNumDigit(maxStr);

			// title of palette
			string propName = resultsData.ResultsSettings.ActResultsProp.Name;
			string title = string.Format("{0}\n[{1}]", propName, unitStr);
			if (!string.IsNullOrEmpty(customTitle))
			{
				title = string.Format("{0}\n[{1}]", customTitle, unitStr);
			}

			// For MaxStrain, any custom title is discarded in favor of the property name.
			if (resultsData.ResultsSettings.TypeResults == TypeResults.MaxStrain)
			{
				title = string.Format("{0}\n[{1}]", propName, unitStr);
			}

			// create color spectrum
			var colorSpectrum = new Isobands(sectorNumber);
			// This branch only returns for magnitude 0. Otherwise execution falls through to the
			// checks below.
			if (resultsData.ResultsSettings.TypeResults == TypeResults.EffectiveArea && resultsData.ResultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.ElasticPlateau)
			{
				//EffAreaPercent

				IList<double> effAreaOut = new List<double>();
				resultsData.GetIsobandsCheckValuesEffArea(effAreaOut);

				double actualEffAreaSistuationStressIn_MPa = 0;
				double limitIn_MPa_100 = 0;

				double optimalCheckValue = resultsData.OptimalCheckLevel;
				double warnCheckValue = resultsData.WarnCheckLevel;


				if (resultsData.ResultsSettings.ActResultsProp.magnitude == 0) // for stress
				{
					actualEffAreaSistuationStressIn_MPa = resultsData.EffectiveAreaStress;
					limitIn_MPa_100 = resultsData.LimitEffectiveAreaStress100Per;

					// With the "double" parameter the converter returns a number rather than text,
					// hence the cast.
					actualEffAreaSistuationStressIn_MPa = (double)unit.Convert(actualEffAreaSistuationStressIn_MPa, typeof(double), "double", null); ;
					limitIn_MPa_100 = (double)unit.Convert(limitIn_MPa_100, typeof(double), "double", null); ;

					var metterData = new CheckMeterData(title, actualEffAreaSistuationStressIn_MPa, limitIn_MPa_100, true)
					{
						TextHeight = -0.0032,
						TitleTextHeight = -0.004,
						OkPercent = optimalCheckValue,
						WarningPercent = warnCheckValue
					};

					return ExpressPictures.CheckMeter(metterData);
				}
			}
			// Magnitude 1 is handled as stress and magnitude 0 as strain. Any other magnitude
			// still produces a meter, with all values left at 0.
			if (resultsData.ResultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.ElasticPlateau && resultsData.ResultsSettings.TypeResults == TypeResults.Stress)
			{
				IList<double> limitCheckValuesFromBottom = new List<double>();

				resultsData.GetIsobandsCheckValues(limitCheckValuesFromBottom, false);

				double actualValue = 0;
				double limitValue = 0;

				double optimalCheckValue = 0;
				double warnCheckValue = 0;

				if (resultsData.ResultsSettings.ActResultsProp.magnitude == 1) // for stress
				{
					colorSpectrum.PrepareCheckIsobandsStress(limitCheckValuesFromBottom);

					actualValue = resultsData.MaxValue;
					limitValue = resultsData.LimitStress100Per;
					actualValue = (double)unit.Convert(actualValue, typeof(double), "double", null); ;
					limitValue = (double)unit.Convert(limitValue, typeof(double), "double", null); ;

					// For stress, the ok and warning percentages are both set to LimitEqStress.
					optimalCheckValue = resultsData.LimitEqStress;

					warnCheckValue = resultsData.LimitEqStress;
				}
				if (resultsData.ResultsSettings.ActResultsProp.magnitude == 0) // for strain
				{
					colorSpectrum.PrepareCheckIsobandsStrain(limitCheckValuesFromBottom);

					actualValue = resultsData.MaxValue;
					limitValue = resultsData.LimitPlasticStrain;
					actualValue = (double)unit.Convert(actualValue, typeof(double), "double", null); ;
					limitValue = (double)unit.Convert(limitValue, typeof(double), "double", null); ;

					// The warning share is capped at 1. For example, WarnPlasticStrain 0.04 with
					// LimitPlasticStrain 0.05 gives 0.8.
					warnCheckValue = Math.Min(1, resultsData.WarnPlasticStrain / resultsData.LimitPlasticStrain);

					// The ok share is the minimum result relative to the strain limit. Shares
					// below 0.1 are replaced by 0.009.
					optimalCheckValue = resultsData.MinValue / resultsData.LimitPlasticStrain;
					if (optimalCheckValue < 0.1)
					{
						optimalCheckValue = 0.009; // wanted value for smooth display
					}
				}

				// The last argument is true only in the strain case.
				var metterData = new CheckMeterData(title, actualValue, limitValue, resultsData.ResultsSettings.ActResultsProp.magnitude == 0)
				{
					TextHeight = -0.0032,
					TitleTextHeight = -0.004,
					WarningPercent = warnCheckValue,
					OkPercent = optimalCheckValue
				};

				return ExpressPictures.CheckMeter(metterData);
			}
			// The remaining cases fall back to a plain 20-sector palette between the parsed min
			// and max.
			ResetColors(colorSpectrum, resultsData);
			colorSpectrum.PrepareIsobandLimits(sectorNumber, min, max);

			if (resultsData.ResultsSettings.TypeResults == TypeResults.Stress && resultsData.ResultsSettings.ActResultsProp.magnitude == 0)
			{
				IList<double> limitCheckValuesFromBottom = new List<double>();

				resultsData.GetIsobandsCheckValues(limitCheckValuesFromBottom, false);

				// At least two check values are needed, because the first two bound the empty band
				// inserted at index 0.
				if (limitCheckValuesFromBottom.Count > 1)
				{
					// inserting an empty value for the display of the "grey" area
					colorSpectrum.InsertEmptyIsoband(limitCheckValuesFromBottom[0], limitCheckValuesFromBottom[1], 0);
				}
			}

			return ExpressPictures.PaletteInfo(title, colorSpectrum.GetColorList(colorSpectrum.NumberColors), min, max, digit, -0.0032);
		}

		/// <summary>
		/// Creates the color spectrum check.
		/// </summary>
		/// <param name="resultsData">The results data.</param>
		/// <param name="isobands">The isobands.</param>
		/// <param name="title">The title.</param>
		/// <returns>Scene 2D.</returns>
		public static Scene2D CreateCheckColorSpectrum(IResultsData resultsData, out Isobands isobands, string title = null)
		{
			// The isobands are returned through the out parameter so the caller can color the
			// model with the same bands as the legend.
			isobands = CreateIsobandsCheckColorSpectrum(resultsData);
			var palettBands = isobands.BaseBands.Count;
			IList<PalleteItem> lsItems = new List<PalleteItem>();

			foreach (Isoband isoband in isobands.BaseBands)
			{
				// Each band's drawn height is its value width. The open-ended red band has
				// infinite width, so it gets a fixed 0.25 instead.
				double dif = isoband.MaxValue - isoband.MinValue;
				if (double.IsPositiveInfinity(isoband.MaxValue))
				{
					dif = 0.25;
				}
				// Zero-width bands are left out of the legend. For example, if OptimalCheckLevel
				// equals WarnCheckLevel, the green band is dropped.
				if (!GALVENO.Extension.IsZero(dif))
				{
					lsItems.Add(new PalleteItem()
					{
						Color = isoband.Color,
						MinValue = isoband.MinValue,
						MaxValue = isoband.MaxValue,
						DisplayValue = true,
						DrawSize = dif
					});
				}
			}

			IValueConverter converter = new CheckValueConverter();
			// Labels go through CheckValueConverter. The unit text comes from converting 1 with
			// "signOnly".
			return ExpressPictures.PaletteInfo(title, lsItems, converter, -0.0032, converter.Convert(1d, typeof(string), "signOnly", null) as string, -0.004, true, false, true);
		}

		/// <summary>
		/// Creates the isobands check color spectrum.
		/// </summary>
		/// <param name="resultsData">The results data.</param>
		/// <returns>Isobands.</returns>
		public static Isobands CreateIsobandsCheckColorSpectrum(IResultsData resultsData)
		{
			// The base bands are replaced below by exactly four check bands, regardless of the 20
			// passed here.
			var isobands = new Isobands(20);
			isobands.CheckSpectrum = eTypeColorSpectrum.CheckSpectrum;
			isobands.NumberColors = 4;
			isobands.BaseBands.Clear();
			isobands.BaseBands.Capacity = isobands.NumberColors;
			// The bands are contiguous: 0 to optimal is gray, optimal to warning is green, warning
			// to 1 is orange, and 1 upward is red. They come out in ascending order only when 0 ≤
			// OptimalCheckLevel ≤ WarnCheckLevel ≤ 1.
			isobands.BaseBands.Add(new Isoband(0) { MinValue = 0, MaxValue = resultsData.OptimalCheckLevel, Color = Colors.LightGray });
			isobands.BaseBands.Add(new Isoband(1) { MinValue = resultsData.OptimalCheckLevel, MaxValue = resultsData.WarnCheckLevel, Color = Colors.Green });
			isobands.BaseBands.Add(new Isoband(2) { MinValue = resultsData.WarnCheckLevel, MaxValue = 1, Color = Colors.Orange });
			isobands.BaseBands.Add(new Isoband(3) { MinValue = 1, MaxValue = double.PositiveInfinity, Color = Colors.Red });

			return isobands;
		}

		private static int GetNumDigit(string max)
		{
			// The method splits on comma or period and counts the fractional digits only when
			// there are exactly two parts, defaulting to 3 otherwise. For example, "12.34" gives
			// 2, "12" gives 3, and "1,234.5" gives 3.
			int digit = 3;
			string[] split = max.Split(new[] { ',', '.' });
			if (split.Count() == 2)
			{
				digit = split[1].Length;
			}

			return digit;
		}	

		/// <summary>
		/// Resets the colors.
		/// </summary>
		/// <param name="isobands">The isobands.</param>
		/// <param name="resultsData">The results data.</param>
		private static void ResetColors(Isobands isobands, IResultsData resultsData)
		{
			// Empty indigo, shown as a grey area, is applied for stress of magnitude 0, plastic
			// strain, effective area and material utilization. Other result types keep plain
			// indigo.
			isobands.SetIndigo();
			if (resultsData.ResultsSettings.TypeResults == TypeResults.Stress && resultsData.ResultsSettings.ActResultsProp.magnitude == 0)
			{
				isobands.SetEmptyIndigo();
			}

			if (resultsData.ResultsSettings.TypeResults == TypeResults.PlasticStrain ||
				resultsData.ResultsSettings.TypeResults == TypeResults.EffectiveArea ||
				resultsData.ResultsSettings.TypeResults == TypeResults.MaterialUtilization)
			{
				// display grey area
				isobands.SetEmptyIndigo();
			}
		}

		/// <summary>
		/// Create color spectrum presentation.
		/// </summary>
		public static Scene2D CreateColorSpectrumTemp(IList<double> temps, string title)
		{
			// sectors of spectrum
			int sectorNumber = 20;

			// create color spectrum
			var colorSpectrum = new Isobands(sectorNumber);

			// Min, Max converted by converter for text in scaler
			// Min a Max sú v stupňoch Celzia
			double max = temps.Max();
			// Max and Min throw on an empty list. The isoband limits use these raw values, while
			// the labels use the converted values computed below.
			double min = temps.Min();

			IValueConverter unit = new TemperatureConverter();
			string unitStr = unit.Convert(0d, typeof(double), "signOnly", null) as string;

			// computing of paltte digits precision
			int digit = 2;

			// in sCale we want to see convert values
			double maxScale = (double)unit.Convert(max, typeof(double), "double", null);
			double minScale = (double)unit.Convert(min, typeof(double), "double", null);

			colorSpectrum.PrepareIsobandLimits(sectorNumber, min, max);

			// The unit symbol is appended directly to the title, with no separator.
			Scene2D scene = ExpressPictures.PaletteInfo(title + unitStr, colorSpectrum.GetColorList(colorSpectrum.NumberColors),
				 minScale, maxScale, digit, -0.0032);
			return scene;
		}
	}
}
