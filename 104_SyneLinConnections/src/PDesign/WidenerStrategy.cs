/*
 * Builds pre-design command data for a column widener connection part. Design wraps GetCmdData,
 * which reads the widener parameters from the input and stores the left beam and widener part in
 * fields. It then fills the widener's ColumnWidenerData, either with CalculateInitDesignEquations
 * alone or with CalculatePreDesignEquations followed by CalculateInitDesignEquations. Both
 * calculation methods read the stored fields, so GetCmdData has to run before either of them.
 * Exceptions are swallowed: a failure inside the calculations gives null command data, and a
 * failure in Design gives null design data.
 */
using System;
using System.Linq;

using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Section;
using GALVENO.StructModel.Libraries.Section.Parametric;

using SyneLin.Connections.Model;
using SyneLin.Connections.Open;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Connection;

namespace SyneLin.Connections.PDesign
{
	public class WidenerStrategy : PDStrategyBase
	{
		/// <summary>
		/// Supplies the current units, the thickness units and the rounding preference used to
		/// convert the computed sizes.
		/// </summary>
		private readonly IPDSettings pDSettings;

		/// <summary>
		/// These are overwritten on every GetCmdData call and read afterwards by the calculation
		/// methods.
		/// </summary>
		private IColumnWidenerParam widenerInfo;
		private IConnectedBeam part1;
		private IConnectionPart widenerPart;

		public WidenerStrategy(IPDSettings pDSettings)
		{
			this.pDSettings = pDSettings;
		}

		/// <summary>
		/// This returns null when anything throws, including the ArgumentException that GetCmdData
		/// raises for inputs that are not widener parameters.
		/// </summary>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			IPDDesignData designData = null;

			try
			{
				var cmdData = GetCmdData(pDInput, preDesignType);
				var newDesignData = new PDDesignData();
				newDesignData.AddCmdData(cmdData);
				designData = newDesignData;
			}
			catch (Exception) {} //ignored

			return designData;
		}

		public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			this.widenerInfo = pDInput.ConnectionPart as IColumnWidenerParam;

			if (this.widenerInfo == null)
				throw new ArgumentException(@"GetCmdData could not be processed for current predesignType:" + preDesignType);

			this.part1 = this.widenerInfo.BeamLeft;
			this.widenerPart = this.widenerInfo.Widener;

			ColumnWidenerData cmdData = null;

			var cmdDataOriginal = this.widenerInfo as ICommandData<ColumnWidenerData>;

			// Nothing is computed unless the widener parameters also carry ColumnWidenerData;
			// otherwise the result stays null.
			if (cmdDataOriginal != null)
			{
				try
				{
					if (preDesignType == PreDesignType.Predesign)
						cmdData = this.CalculateInitDesignEquations(cmdDataOriginal.Data, pDInput);
					else
					{
						cmdData = this.CalculatePreDesignEquations(cmdDataOriginal.Data, pDInput);
						// The init equations run last, so their WidthA, WidthB, Shape and Position
						// replace any values set by the pre-design step.
						cmdData = this.CalculateInitDesignEquations(cmdData, pDInput); // some data modification based on other properties has to be made
					}
				}
				catch (Exception) {} //ignored
			}

			return cmdData;
		}

		public ColumnWidenerData CalculateInitDesignEquations(ColumnWidenerData newWidenerData, IPDInput pDInput)
		{
			// First throws when the beam has no plates, and GetCmdData swallows that exception.
			// MaterialName changes only when the first plate is steel.
			var column = this.part1.Plates.Values.First().Material as IMatSteel;
			if (column != null)
				newWidenerData.MaterialName = "S " + column.Sigmay;

			newWidenerData.Shape = 4;
			newWidenerData.Position = PositionCode.BothSides;

			newWidenerData.GetWeld().WeldType = WeldTypeCode.FilletArc;

			// set RW values based on the left beam
			var circumscribedBox = this.part1.CircumscribedBox();
			// For example, a box width of 0.45 gives 0.2 for Element and 0.3 for SideElement
			// before unit conversion.
			var segmentLengthX = circumscribedBox.Width / 2.25;
			var segmentLengthY = circumscribedBox.Width / 1.5;

			newWidenerData.Element = segmentLengthX.InUnits(this.pDSettings.CurrentUnits, "");
			newWidenerData.SideElement = segmentLengthY.InUnits(this.pDSettings.CurrentUnits, "");

			// CCW settings
			newWidenerData.PlateShape = PlateShapeCode.Triangular;

			double CCWPlateWidth = this.pDSettings.PreferredRoundingType == PreferredRounding.Mm ? 1d : .02; // 0.02m = 20mm
			// Unlike Element, these widths are assigned without InUnits.
			newWidenerData.WidthA = CCWPlateWidth;
			newWidenerData.WidthB = CCWPlateWidth;

			return newWidenerData;
		}

		public ColumnWidenerData CalculatePreDesignEquations(ColumnWidenerData newWidenerData, IPDInput pDInput)
		{
			// Each set is ordered by ascending width, so FirstOrDefault picks the narrowest plate.
			// The Beam | Stiffener mask keeps plates with either type flag set.
			var plates = this.part1.Plates.Values.Where(c => (c.Type & (ConnectionPartType.Beam | ConnectionPartType.Stiffener)) > 0).OrderBy(c => c.Width);
			var plate1 = plates?.FirstOrDefault();
			var plate2 = this.part1.Plates.Values.Where(c => c.Type == ConnectionPartType.Column).OrderBy(c => c.Width)?.FirstOrDefault();
			var plate1_1 = plates.Where(c => c.Type == ConnectionPartType.Stiffener).OrderBy(c => c.Width).FirstOrDefault();
			var plate2_1 = plates.Where(c => c.Type == ConnectionPartType.Beam).OrderBy(c => c.Width).FirstOrDefault();

			// When bit 16 of Options is set, WidthA and WidthB are recomputed; otherwise they keep
			// their current values.
			if (((int)newWidenerData.Options & 16) > 0)
			{
				// The plate used for WidthB falls back from the narrowest beam or stiffener plate,
				// to the narrowest column plate, to the first plate.
				var plate = plate1 ?? plate2 ?? this.part1.Plates.Values.FirstOrDefault();
				var box = new BoundingBox3D();
				if (plate != null)
				{
					double widthA;
					if (plate1 != null)
					{
						// WidthA is the local X extent of plate1's interface perimeter, found by
						// moving each segment end into plate1's coordinate system and growing a
						// box around it.
						var web = plate1.InterfaceGeometry();
						var polyline = web?.Perimeter();
						var segments = polyline?.Segments();
						foreach (var v in segments)
						{
							var point1 = plate1.CoordinateSystem.GlobalToLocal(v.P0);
							var point2 = plate1.CoordinateSystem.GlobalToLocal(v.P1);
							box.Add(point1);
							box.Add(point2);
						}

						widthA = box.SizeX;
						widthA = widthA.InUnits(this.pDSettings.CurrentUnits, "");
					}
					else
					{
						// With no beam or stiffener plate, WidthA is ten times the fallback
						// plate's width; for example, 0.01 gives 0.1 before conversion.
						widthA = (plate.Width * 10d).InUnits(this.pDSettings.CurrentThicknessUnits, "");
					}

					var widthB = plate.Width.InUnits(this.pDSettings.CurrentThicknessUnits, "m");
					newWidenerData.WidthB = widthB;
					newWidenerData.WidthA = widthA;
				}
			}

			double? height;
			// Location chooses which plate's width becomes Height. If that plate is missing,
			// Height keeps its old value.
			switch ((WidenerLocation)newWidenerData.Location)
			{
				case WidenerLocation.Both:
					height = plate2?.Width;
					break;
				case WidenerLocation.InFlange:
					height = plate1_1?.Width;
					break;
				case WidenerLocation.InWeb:
					height = plate2_1?.Width;
					break;
				default:
					height = plate1?.Width;
					break;
			}
			if (height.HasValue)
			{
				height = height.Value.InUnits(this.pDSettings.CurrentThicknessUnits, "m");
				newWidenerData.Height = height.Value;
			}

			IWeld bestMatchKfWeld = null;

			// Only welds whose ConnectionPartId matches the widener parameters take part in sizing
			// KV.
			var weldsLeftBeam = pDInput.Connection.Welds.Values.Where(weld => weld.ConnectionPartId == this.widenerInfo.Id);

			if(weldsLeftBeam.Any())
			{
				var welds1 = weldsLeftBeam.Where(c => c.WeldType == WeldTypeCode.Fillet).ToList();
				// When every weld is a fillet weld, the first one whose second part is a stiffener
				// plate is sized. That plate's width is first set to the widener thickness. A null
				// result keeps the previous KV.
				if (welds1.Count == weldsLeftBeam.Count())
				{
					var best = welds1.Find(c => c.ConnectedParts()[1] is IPlate flangePlate && flangePlate.Type == ConnectionPartType.StiffenerPlate);
					var part2 = best?.ConnectedParts()[1] as IPlate;
					if (part2 != null)
					{
						part2.Width = newWidenerData.Thickness;
						var result = best.DnvWeldCalculation(
							this.pDSettings,
							pDInput.CodeType,
							WeldDesignApproach.RuleOfThumb, 
							WeldLoadType.Static, 
							double.NaN,
							null);
						newWidenerData.GetWeld().KV = result.HasValue ? result.Value : newWidenerData.GetWeld().KV;
						bestMatchKfWeld = best;
					}
				}
				else
				{
					// Otherwise only two-part, non-fillet welds are calculated, and the largest
					// result wins; on ties the later weld wins. If none qualifies, KV becomes 0.
					var kV = 0.0;

					foreach (var w in weldsLeftBeam)
					{
						if (w.ConnectedParts().Length == 2)
						{
							if (w.WeldType != WeldTypeCode.Fillet)
							{
								var part2 = w.ConnectedParts()[1] as IPlate;
								if (part2 != null)
								{
									if (part2.Type == ConnectionPartType.StiffenerPlate)
									{
										// Each connected plate is given its widener thickness
										// before the calculation, which changes the model plate
										// itself.
										part2.Width = newWidenerData.Thickness;
									}
									else if (part2.Type == ConnectionPartType.ColumnDoubler)
									{
										part2.Width = newWidenerData.DoublerThickness;
									}

									var result = w.DnvWeldCalculation(
										this.pDSettings,
										pDInput.CodeType, 
										WeldDesignApproach.RuleOfThumb,
										WeldLoadType.Static, 
										double.NaN,
										null);
									if (result.HasValue && result.Value.IsGreaterOrEqual(kV, 1e-10))
									{
										kV = result.Value;
										bestMatchKfWeld = w;
									}
								}
							}
						}
					}
					newWidenerData.GetWeld().KV = kV;
				}
			}

			var centralPlate = this.part1.Plates?.Values?.FirstOrDefault();
			// MaterialName is recomputed from the first beam plate and becomes an empty string
			// when that plate is not steel.
			newWidenerData.MaterialName = (centralPlate?.Material is IMatSteel materialSteel) ? "S " + materialSteel.Sigmay : String.Empty;

			// Weld material is filled only when it is empty. It comes from the best-matching weld,
			// or else from the widener's material name.
			if (string.IsNullOrEmpty(newWidenerData.GetWeld().WeldMaterial))
			{
				var finalListOfBoltMaterials = bestMatchKfWeld?.WeldMaterialDnV(out _) ?? newWidenerData.MaterialName;
				newWidenerData.GetWeld().WeldMaterial = finalListOfBoltMaterials;
			}
			
			return newWidenerData;
		}
	}
}
