using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using AnalysisModel;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;

namespace GALVENO.Results
{
	/// <summary>
	/// Class Result 2D
	/// </summary>
	public partial class ResultsGraph2D
	{
		#region private functions

		/// <summary>
		/// Add Text
		/// </summary>
		///
		/// <param name="ret">Scene to add the text to</param>
		/// <param name="resultsSettings">Stored settings for display of results texts</param>
		/// <param name="col">The color</param>
		/// <param name="height">The size</param>
		/// <param name="txt">The display location for the text</param>
		/// <param name="scale">Limit to be used</param>
		private static void AddText(Scene2D ret, IResultsSettings resultsSettings, System.Windows.Media.Color col, double height,
			TextLocation txt,
			double scale)
		{
			// Allow for case with no store MM44 values
			if (txt.lastmm44 == null)
			{
				// Without a stored transform the point cannot be placed, so no text is drawn.
				return;
			}

			// Transform to GCS
			GALVENO.Geometry3D.IPoint3D point = (txt.lastmm44 as GALVENO.Geometry3D.Matrix44).TransformToGCS(txt.pt);

			// Convert to 2D point
			Point ptTrans = new Point((double)point.X, (double)point.Z);

			// Set up a pen
			Scene2D.Pen pen = new Scene2D.Pen(col, -0.0001);

			// Center is kept only when the quadrant is outside 1 to 4.
			Scene2D.TextAlign align = Scene2D.TextAlign.Center;

			// ReSharper disable once LocalVariableHidesMember
			double val = txt.Val * resultsSettings.ActResultsProp.Multiple;
			// Alignment depends on the quadrant, the sign of the multiplied value and the sign of
			// scale. A negative Multiple therefore swaps Up and Down, while the text itself still
			// shows the unmultiplied txt.Val.
			switch (txt.quadrant)
			{
				case 1:
					if (val > 0)
					{
						// A scale at or above zero, within 1e-10, counts as non-negative. A
						// negative scale mirrors the vertical side.
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Down : Scene2D.TextAlign.Up;
					}
					else
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Up : Scene2D.TextAlign.Down;
					}

					// Labels past 90% of the member length can get a different horizontal
					// alignment: dx 9.5 on a length of 10 qualifies.
					if (txt.dx > 0.9 * txt.memberLength)
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Center : Scene2D.TextAlign.Right;
					}
					else
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Center : Scene2D.TextAlign.Right;
					}

					break;
				case 2:
					if (val > 0)
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Up : Scene2D.TextAlign.Down;
					}
					else
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Down : Scene2D.TextAlign.Up;
					}

					if (txt.dx > 0.9 * txt.memberLength)
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Right : Scene2D.TextAlign.Center;
					}
					else
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Center : Scene2D.TextAlign.Right;
					}

					break;
				case 3:
					if (val > 0)
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Down : Scene2D.TextAlign.Up;
					}
					else
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Up : Scene2D.TextAlign.Down;
					}

					if (txt.dx > 0.9 * txt.memberLength)
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Center : Scene2D.TextAlign.Right;
					}
					else
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Right : Scene2D.TextAlign.Center;
					}

					break;
				case 4:
					if (val > 0)
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Up : Scene2D.TextAlign.Down;
					}
					else
					{
						align = scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Down : Scene2D.TextAlign.Up;
					}

					if (txt.dx > 0.9 * txt.memberLength)
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Center : Scene2D.TextAlign.Right;
					}
					else
					{
						align |= scale.IsGreaterOrEqual(0.0, 1e-10) ? Scene2D.TextAlign.Right : Scene2D.TextAlign.Center;
					}

					break;
			}

			// ReSharper disable once LocalVariableHidesMember
			string text = (string)resultsSettings.ActResultsProp.Unit.Convert(txt.Val, typeof(string), txt.NameForConverter, null);

			// Add it
			ret.AddText(text, height, ptTrans, txt.Angle, align, null);
		}

		/// <summary>
		/// Add Text
		/// </summary>
		///
		/// <param name="ret">Scene to add the text to</param>
		/// <param name="resultsSettings">Stored settings for display of results texts</param>
		/// <param name="col">The color</param>
		/// <param name="height">The size</param>
		/// <param name="txt">The display location for the text</param>
		/// <param name="scale">Limit to be used</param>
		private static void AddTextCheckLine(Scene2D ret, IResultsSettings resultsSettings, System.Windows.Media.Color col, double height,
			TextLocation txt,
			double scale)
		{
			// Allow for case with no store MM44 values
			if (txt.lastmm44 == null)
			{
				return;
			}

			// Transform to GCS
			GALVENO.Geometry3D.IPoint3D point = (txt.lastmm44 as GALVENO.Geometry3D.Matrix44).TransformToGCS(txt.pt);

			// Convert to 2D point
			Point ptTrans = new Point((double)point.X, (double)point.Z);

			// Set up a pen
			Scene2D.Pen pen = new Scene2D.Pen(col, -0.0001);

			// ReSharper disable once JoinDeclarationAndInitializer
			Scene2D.TextAlign align;

			// Check-line labels take their side from the raw Val. Negative values go below, zero
			// and positive values go above, and all are left-aligned.
			if (txt.Val < 0)
			{
				align = Scene2D.TextAlign.Down | Scene2D.TextAlign.Left;
			}
			else
			{
				align = Scene2D.TextAlign.Up | Scene2D.TextAlign.Left;
			}

			// ReSharper disable once LocalVariableHidesMember
			string text = (string)resultsSettings.ActResultsProp.Unit.Convert(txt.Val, typeof(string), txt.NameForConverter, null);

			// Add it
			ret.AddText(text, height, ptTrans, txt.Angle, align, null);
		}

		/// <summary>
		/// Get the scale for drawing
		/// </summary>
		///
		/// <param name="member">The member</param>
		/// <param name="scale">Output The scale</param>
		public static void GetScale(IResultsBeamDrawData3D member, ref double scale)
		{
			double max = member.GetMaxValue();
			double min = Math.Abs(member.GetMinValue());

			// With both extremes non-zero, the smaller magnitude is used: max 5 and min -3 give
			// scale 3. Only min is made absolute, so an all-negative member with max -1 and min -4
			// gives -1, which flips label alignment in AddText.
			if (min.IsZero(1e-14) == false && max.IsZero(1e-14) == false)
			{
				scale = Math.Min(max, min);
			}
			else if (min.IsZero(1e-14))
			{
				// Only max is non-zero here, so its magnitude is doubled: max 4 gives scale 8.
				// When both extremes are zero, this branch is the one taken.
				scale = max * 2;
			}
			else if (max.IsZero(1e-14))
			{
				// Only min is non-zero here, so its magnitude is used directly: min -3 gives scale
				// 3.
				scale = min;
			}
			else
			{
				scale = 1.0;
			}
		}
		#endregion

		/// <summary>
		/// Draw a beam graph
		/// </summary>
		///
		/// <param name="scene2D">Scene2D to draw into</param>
		/// <param name="analysisModel">Analysis Model</param>
		/// <param name="resultsSettings">Results Settings</param>
		/// <param name="member">The member</param>
		/// <param name="endPos">Endposition of the member</param>
		/// <param name="lastDx">Last position</param>
		/// <param name="minDistHatch">Distance between labels</param>
		/// <param name="minimum">Min and max values</param>
		/// <param name="useLimit">Color limits as needed by results</param>
		/// <param name="listTextLocation">List of location</param>
		/// <param name="result2DDrawingSettings">Settings for Drawing</param>
		public static void DrawOneBeamGraph(Scene2D scene2D,
			IAnalysisModel analysisModel,
			IResultsSettings resultsSettings,
			IResultsBeamDrawData3D member,
			double endPos,
			ref double lastDx,
			double minDistHatch,
			MinMaxMoon minimum,
			TypeofColorsExtreme useLimit,
			SortedList<ComparePair, TextLocation> listTextLocation,
			Result2DDrawingSettings result2DDrawingSettings)
		{
			// A magnitude of 99 selects the deformed-shape drawing, and every other value selects
			// the standard drawing.
			if (resultsSettings.ActResultsProp.magnitude == 99)
			{
				DrawOneBeamGraphDeformed(scene2D, analysisModel, resultsSettings, member, endPos, minDistHatch, minimum, useLimit, listTextLocation, result2DDrawingSettings);
			}
			else
			{
				// Only the standard path receives lastDx, so the deformed path leaves it
				// unchanged.
				DrawOneBeamGraphStandard(scene2D, analysisModel, resultsSettings, member, endPos, ref lastDx, minDistHatch, minimum, useLimit, listTextLocation, result2DDrawingSettings);
			}
		}
	}
}
