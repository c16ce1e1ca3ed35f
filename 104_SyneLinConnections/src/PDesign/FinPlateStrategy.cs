/*
 * Builds one predesign command for a fin plate connection from the settings and the predesign
 * input. Design calls GetCmdData, which reads the fin plate parameter from the input and stores
 * the member, its plate, the connected-to member and the helper plate in fields. It then fills
 * FinPlateData in one or two steps. CalculateInitDesignEquations writes default distances in
 * metric or inch units. For any type other than Predesign, CalculatePreDesignEquations also sizes
 * bolt groups, plate thicknesses, offsets and welds from the plate's resistance. That second step
 * reads the fields, so GetCmdData or the full constructor must run first, and it changes the
 * helper plate's thickness in the model.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using PrideZa.ConnectionBasicTypes;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.Connections.PDesign
{
	public class FinPlateStrategy : PDStrategyBase
	{
		/// <summary>
		/// Settings supplied at construction; Design passes them on, while the calculation methods
		/// use whatever settings they are given.
		/// </summary>
		readonly IPDSettings mPDSettings;

		/// <summary>
		/// The fin plate parameter. GetCmdData overwrites this and the following fields on every
		/// call, and CalculatePreDesignEquations reads them.
		/// </summary>
		IFinPlateParam mPredesignParam;

		IConnectedBeam mMember1;

		IPlate mMember1Plate;

		/// <summary>
		/// Plate from the connection that has the parameter's operation id and type Pplt. Its steel
		/// sets the helper yield and ultimate strengths, and its thickness is overwritten during
		/// predesign.
		/// </summary>
		IPlate mHelperFinPlate;

		IConnectedBeam mConnectedToMember;

		/// <summary>
		/// Leaves every field except the settings unset until GetCmdData fills them.
		/// </summary>
		public FinPlateStrategy(IPDSettings pDSettings)
		{
			mPDSettings = pDSettings;
		}

		/// <summary>
		/// Fills every field up front, so CalculatePreDesignEquations can be called directly
		/// without GetCmdData.
		/// </summary>
		public FinPlateStrategy(IPDSettings pDSettings, IFinPlateParam finPlateParam, IConnectedBeam member1, IConnectedBeam connectedToMember, IPlate member1Plate, IPlate oldFinPlate)
		{
			mPDSettings = pDSettings;
			mPredesignParam = finPlateParam;
			mMember1 = member1;
			mConnectedToMember = connectedToMember;
			mMember1Plate = member1Plate;
			mHelperFinPlate = oldFinPlate;
		}

		/// <summary>
		/// Any exception is caught, so a failure comes back as a null result, the same as a null
		/// command.
		/// </summary>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			IPDDesignData result = null;
			try
			{
				IConnectionCmdData cmdData = GetCmdData(pDInput, mPDSettings, preDesignType);
				if (cmdData == null)
				{
					return null;
				}
				PDDesignData pDDesignData = new PDDesignData();
				// The design data holds a single command: the fin plate data built by GetCmdData.
				pDDesignData.AddCommand(new IConnectionCmdData[1] { cmdData });
				result = pDDesignData;
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Throws when the parameter is not a fin plate parameter. Returns null when the parameter
		/// does not implement ICommandData&lt;FinPlateData&gt;.
		/// </summary>
		public IConnectionCmdData GetCmdData(IPDInput pDInput, IPDSettings pDSettings, PreDesignType preDesignType)
		{
			mPredesignParam = pDInput.GetParameter() as IFinPlateParam;
			if (mPredesignParam == null)
			{
				throw new Exception("Extracted parameters is not FinPlateParam for Type = " + preDesignType + ".");
			}
			mMember1 = mPredesignParam.GetMember1();
			mMember1Plate = mPredesignParam.GetPlate() as IPlate;
			mConnectedToMember = mPredesignParam.GetConnectedToMember();
			// The helper plate is the first connection plate with the same operation id and type
			// Pplt. If none exists, the predesign step later stops early.
			mHelperFinPlate = pDInput.GetConnection().GetPlates()?.Values?.FirstOrDefault(m => m.OperationId == mPredesignParam.OperationId && m.Type == ConnectionPartType.Pplt);
			FinPlateData finPlateData = null;
			if (mPredesignParam is ICommandData<FinPlateData> commandData)
			{
				// An exception here is swallowed. If the second step fails, finPlateData still
				// holds the result of the init step, so the init defaults are returned.
				try
				{
					if (preDesignType == PreDesignType.Predesign)
					{
						finPlateData = CalculateInitDesignEquations(commandData.GetCommandData(), pDInput, pDSettings);
					}
					else
					{
						finPlateData = CalculateInitDesignEquations(commandData.GetCommandData(), pDInput, pDSettings);
						finPlateData = CalculatePreDesignEquations(finPlateData, pDInput, pDSettings);
					}
				}
				catch (Exception)
				{
				}
			}
			return finPlateData;
		}

		/// <summary>
		/// Writes starting values only. Imperial rounding uses 0.0254 m per inch, so the edge
		/// distance is 0.0127, the weld leg length 0.1016 and the position -0.0381, against the
		/// metric values 0.01, 0.1 and -0.04.
		/// </summary>
		public FinPlateData CalculateInitDesignEquations(FinPlateData newFinPlateData, IPDInput pDInput, IPDSettings pDSettings)
		{
			// Only shop manufacturing gives Hybrid. Every other preference gives Welded, which
			// makes CalculatePreDesignEquations return right after setting the position reference.
			newFinPlateData.SetConnectionType((pDSettings.ManufacturingPreference != ManufacturingPreference.ShopManufacturing) ? ConnectionType.Welded : ConnectionType.Hybrid);
			newFinPlateData.SetInitPredesign(isInit: true);
			double num = 0.0254;
			newFinPlateData.SetEdgeDistance((pDSettings.PreferredRounding == PreferredRounding.Imperial) ? 0.5 * num : 0.01);
			newFinPlateData.SetWeldLegLength((pDSettings.PreferredRounding == PreferredRounding.Imperial) ? (4.0 * num) : 0.1);
			double position = (pDSettings.PreferredRounding == PreferredRounding.Imperial) ? (-1.5 * num) : (-0.04);
			newFinPlateData.SetPositionFromToColumn(position);
			newFinPlateData.SetPositionFromToSupport(position);
			newFinPlateData.SetSide(PositionCode.LeftSide);
			newFinPlateData.SetTopDistance((pDSettings.PreferredRounding == PreferredRounding.Imperial) ? (0.5 * num) : 0.01);
			newFinPlateData.SetPositionRelatedTo(SyneLin.OpenModel.Parameters.PositionRelatedTo.Bot);
			return newFinPlateData;
		}

		/// <summary>
		/// Returns the data unchanged at each check that fails: the plate not steel, the
		/// connected-to member's first plate not steel, the helper plate not steel, or the member
		/// lacking a web or any flange.
		/// </summary>
		public FinPlateData CalculatePreDesignEquations(FinPlateData newFinPlateData, IPDInput pDInput, IPDSettings pDSettings)
		{
			newFinPlateData.SetPositionRelatedTo(SyneLin.OpenModel.Parameters.PositionRelatedTo.Bot);
			if (newFinPlateData.GetConnectionType() == ConnectionType.Welded)
			{
				return newFinPlateData;
			}
			double preddesignAppliedLoad = pDSettings.PredesignLoadPercentage;
			double fy = 0;
			double fu = 0;
			if (mMember1Plate?.GetConstitutiveMaterial() is IMatSteel matSteel)
			{
				fy = matSteel.Fy;
				fu = matSteel.Fu;
			}
			else
			{
				return newFinPlateData;
			}
			double thickness = mMember1Plate.GetThickness();
			double width = mMember1Plate.GetUsefulWidthAtSpecifiedPPosition();
			if (!(mConnectedToMember?.GetPlates()?.Values.FirstOrDefault()?.GetConstitutiveMaterial() is IMatSteel))
			{
				return newFinPlateData;
			}
			double helperFy = 0;
			double helperFu = 0;
			if (mHelperFinPlate?.GetConstitutiveMaterial() is IMatSteel helperSteel)
			{
				newFinPlateData.SetPlateMaterialName(string.Format("Settings.Standard.AssumedConnectedMemberPlate", helperSteel.Name));
				helperFy = helperSteel.Fy;
				helperFu = helperSteel.Fu;
			}
			else
			{
				return newFinPlateData;
			}
			// Both loads scale the plate capacity by the load percentage. With width 0.2,
			// thickness 0.01, fy 235e6 and 0.5, tension is 235000 and shear is 235000/√3, about
			// 135677.
			double tensionResistance = width * thickness * fy * preddesignAppliedLoad;
			double shearResistance = width * thickness * fy / Math.Sqrt(3.0) * preddesignAppliedLoad;
			double memberHeight = mMember1.GetCrossSection().Height;
			ICollection<IPlate> memberPlates = mMember1.GetPlates().Values;
			// Each list is sorted by useful width in ascending order, so index 0 below is the
			// narrowest plate of that kind.
			List<(IPlate Plate, double Width)> webPlates = memberPlates
				.Where(m => m.Type == ConnectionPartType.Web)
				.Select(m => (m, m.GetUsefulWidthAtSpecifiedPPosition()))
				.OrderBy(p => p.Item2)
				.ToList();
			List<(IPlate Plate, double Width)> topFlangePlates = memberPlates
				.Where(m => m.Type == ConnectionPartType.TopFlange)
				.Select(m => (m, m.GetUsefulWidthAtSpecifiedPPosition()))
				.OrderBy(p => p.Item2)
				.ToList();
			List<(IPlate Plate, double Width)> bottomFlangePlates = memberPlates
				.Where(m => m.Type == ConnectionPartType.BottomFlange)
				.Select(m => (m, m.GetUsefulWidthAtSpecifiedPPosition()))
				.OrderBy(p => p.Item2)
				.ToList();
			double webThickness;
			double topFlangeThickness;
			double bottomFlangeThickness;
			double flangeThickness;
			double topFlangeWidth;
			double bottomFlangeWidth;
			double rootRadius = 0d;
			bool hasFlange = topFlangePlates.Count > 0 || bottomFlangePlates.Count > 0;
			if (webPlates.Count > 0 && hasFlange)
			{
				webThickness = webPlates[0].Plate.GetThickness();
				topFlangeThickness = topFlangePlates.Count != 0 ? topFlangePlates[0].Plate.GetThickness() : 0d;
				bottomFlangeThickness = bottomFlangePlates.Count != 0 ? bottomFlangePlates[0].Plate.GetThickness() : 0d;
				// With only one flange present, the missing flange counts as thickness 0, so
				// flangeThickness becomes 0.
				flangeThickness = Math.Min(topFlangeThickness, bottomFlangeThickness);
				topFlangeWidth = topFlangePlates.Count == 0 ? 0d : topFlangePlates[0].Width;
				bottomFlangeWidth = bottomFlangePlates.Count != 0 ? bottomFlangePlates[0].Width : 0d;
				ICssComponent component = mMember1.GetMember().CrossSection.Components[0];
				if (component.Geometry is CssSteelShapeIrec irec)
				{
					rootRadius = irec.R;
				}
				else if (component.Geometry is CssSteelChannel channel)
				{
					rootRadius = channel.R;
				}
				else if (MathExtension.IsZero(rootRadius, 1e-09))
				{
					rootRadius = 1.5 * Math.Min(topFlangeThickness, bottomFlangeThickness);
				}
			}
			else
			{
				return newFinPlateData;
			}
			// Top flange plates are placed on the right side. Bottom flange and web plates are
			// placed on the left.
			newFinPlateData.SetSide(mMember1Plate.Type == ConnectionPartType.TopFlange ? PositionCode.RightSide : PositionCode.LeftSide);
			// Fin plate thickness is taken as member height / 30, rounded to the plate thickness
			// step. For example, 0.3 gives 0.01 before rounding.
			double plateThickness = NumberExtension.RoundToNearest(memberHeight / 30.0, pDSettings.PlateThicknessRounding, "FinPLT_minimum_plate_width");
			double topPlateWidth = NumberExtension.RoundToNearest(topFlangeWidth, pDSettings.PlateDimensionRounding, "FinPLT_minimum_plate_width");
			double bottomPlateWidth = NumberExtension.RoundToNearest(bottomFlangeWidth, pDSettings.PlateDimensionRounding, "FinPLT_minimum_plate_width");
			// Web depth between the root radii. Height 0.3, flange 0.0107 and radius 0.015 give
			// 0.3 - 2·0.0257 = 0.2486.
			double webClearDepth = memberHeight - (flangeThickness + rootRadius) * 2.0;
			// Cleat capacity uses both the helper plate and the member plate. The second tuple
			// item is the bolt capacity that the load is divided by.
			IPlate[] plates = new IPlate[] { mHelperFinPlate, mMember1Plate };
			(double, double) cleatCapacity = FasteningCalculator.ComputeCleatCapacity(mPredesignParam.GetFastening(), pDSettings, false, plates);
			double boltCapacity = cleatCapacity.Item2;
			double requiredShearBolts = shearResistance / boltCapacity;
			double requiredTensionBolts = tensionResistance / boltCapacity;
			var (endDistance, edgeDistance, pitch, clearance) = FasteningCalculator.ComputeSpacingValues(mPredesignParam.GetFastening().BoltAssembly.Diameter, pDSettings);
			// Usable width per side of the flange: the plate width minus two edge distances and
			// the gap around the web, where that gap is capped at one pitch.
			double topSpace = (topPlateWidth - 2.0 * edgeDistance - Math.Min(webThickness + 2.0 * clearance, pitch)) / 2.0;
			double bottomSpace = (bottomPlateWidth - 2.0 * edgeDistance - Math.Min(webThickness + 2.0 * clearance, pitch)) / 2.0;
			double webSpace = webClearDepth - 2.0 * endDistance;
			// Bolts that fit along a space are floor(space / pitch) + 1. A space of 0.15 with a
			// pitch of 0.07 gives floor(2.14) + 1 = 3. A space within 1e-10 of zero counts as 0.
			double topFit = MathExtension.AlmostEquals(topSpace, 0.0, 1e-10) ? 0 : (int)Math.Floor(topSpace / pitch) + 1;
			double bottomFit = MathExtension.AlmostEquals(bottomSpace, 0.0, 1e-10) ? 0 : (int)Math.Floor(bottomSpace / pitch) + 1;
			double webFit = MathExtension.AlmostEquals(webSpace, 0.0, 1e-10) ? 0 : (int)Math.Floor(webSpace / pitch) + 1;
			// Flange bolts are counted in pairs, one on each side of the web. With nothing
			// fitting, lines are ceil(required / 2). Otherwise they are ceil(required / (fit·2)).
			double topLines = MathExtension.IsZero(topFit, 1e-09) ? Math.Ceiling(requiredTensionBolts / 2.0) : Math.Ceiling(requiredTensionBolts / (topFit * 2.0));
			double bottomLines = MathExtension.IsZero(bottomFit, 1e-09) ? Math.Ceiling(requiredTensionBolts / 2.0) : Math.Ceiling(requiredTensionBolts / (bottomFit * 2.0));
			double webLinesNeeded = MathExtension.IsZero(webFit, 1e-09) ? Math.Ceiling(requiredShearBolts) : Math.Ceiling(requiredShearBolts / webFit);
			// The web line count is never below the settings' minimum number of bolt lines.
			double webLines = Math.Max(pDSettings.MinimumNumberOfBoltLines, webLinesNeeded);
			double topBolts = MathExtension.IsZero(topFit, 1e-09) ? 2.0 : topFit * 2.0;
			double bottomBolts = MathExtension.IsZero(bottomFit, 1e-09) ? 2.0 : bottomFit * 2.0;
			// Bolts per web line are at least the number that fit. They rise when the required
			// shear bolts spread over the chosen lines need more.
			double webBoltsPerLine = MathExtension.IsZero(webFit, 1e-09) ? 1.0 : Math.Max(webFit, Math.Ceiling(requiredShearBolts / webLines));
			// Group length is (count - 1)·pitch + 2·end distance. For example, 3 lines with pitch
			// 0.07 and end distance 0.04 give 0.22.
			double topPlateHeight = (topLines - 1.0) * pitch + endDistance * 2.0;
			double bottomPlateHeight = (bottomLines - 1.0) * pitch + endDistance * 2.0;
			double webPlateLength = 2.0 * endDistance + (webLines - 1.0) * pitch;
			double webPlateHeight = (webBoltsPerLine - 1.0) * pitch + 2.0 * endDistance;
			double topOffset = topFlangeWidth - topPlateWidth;
			double bottomOffset = bottomFlangeWidth - bottomPlateWidth;
			// Centres the web plate on the member height by shifting it down by half of the unused
			// height.
			double webOffset = -(memberHeight - webPlateHeight) / 2.0;
			// Member plate thickness scaled by the ratio of ultimate strengths. It caps every
			// helper thickness below.
			double equivalentThickness = thickness * fu / helperFu;
			double topRequirement = tensionResistance / (topPlateWidth * helperFy);
			double topHelperThickness = NumberExtension.RoundToNearest(Math.Min(topRequirement, equivalentThickness), pDSettings.PlateThicknessRounding, "Value_t_p_calculation");
			double bottomRequirement = tensionResistance / (bottomPlateWidth * helperFy);
			double bottomHelperThickness = NumberExtension.RoundToNearest(Math.Min(bottomRequirement, equivalentThickness), pDSettings.PlateThicknessRounding, "Value_t_p_calculation");
			// The lever arm is the plate thickness, plus the end distance, plus half the length of
			// the bolt group.
			double bendingMoment = (plateThickness + endDistance + (webLines - 1.0) * pitch / 2.0) * shearResistance;
			double shearRequirement = shearResistance * Math.Sqrt(3.0) / (webPlateHeight * helperFy) * 1.5;
			// Thickness needed for elastic bending of a rectangle of height h, whose section
			// modulus is t·h²/6.
			double bendingRequirement = 6.0 * bendingMoment / (helperFy * webPlateHeight * webPlateHeight);
			double webHelperThickness = NumberExtension.RoundToNearest(Math.Min(Math.Min(shearRequirement, bendingRequirement), equivalentThickness), pDSettings.PlateThicknessRounding, "Value_t_p_calculation");
			newFinPlateData.SetTopDistance(plateThickness);
			newFinPlateData.SetEdgeDistance(plateThickness);
			newFinPlateData.SetInitPredesign(isInit: true);
			// Only top flange, bottom flange and web plates get sized values. Any other plate type
			// keeps the init step's weld length, positions and helper thickness.
			if (mMember1Plate.Type == ConnectionPartType.TopFlange)
			{
				newFinPlateData.SetWeldLegLength(topPlateHeight);
				newFinPlateData.SetPositionFromToColumn(topOffset);
				newFinPlateData.SetPositionFromToSupport(topOffset);
				mHelperFinPlate.SetThickness(topHelperThickness);
				newFinPlateData.SetHelperPlateThickness(topHelperThickness);
			}
			else if (mMember1Plate.Type == ConnectionPartType.BottomFlange)
			{
				newFinPlateData.SetWeldLegLength(bottomPlateHeight);
				newFinPlateData.SetPositionFromToColumn(bottomOffset);
				newFinPlateData.SetPositionFromToSupport(bottomOffset);
				mHelperFinPlate.SetThickness(bottomHelperThickness);
				newFinPlateData.SetHelperPlateThickness(bottomHelperThickness);
			}
			else if (mMember1Plate.Type == ConnectionPartType.Web)
			{
				newFinPlateData.SetWeldLegLength(webPlateLength);
				newFinPlateData.SetPositionFromToColumn(webOffset);
				newFinPlateData.SetPositionFromToSupport(webOffset);
				mHelperFinPlate.SetThickness(webHelperThickness);
				newFinPlateData.SetHelperPlateThickness(webHelperThickness);
			}
			List<ValueCount> rowDistances = new List<ValueCount>();
			List<ValueCount> defaultDistances = new List<ValueCount>();
			// A single zero offset is used when no distances were produced for the plate type.
			defaultDistances.Add(new ValueCount(0.0, 1));
			if (mMember1Plate.Type == ConnectionPartType.TopFlange)
			{
				if (MathExtension.IsZero(topFit, 1e-09))
				{
					// When no flange bolts fit, one row is placed at a quarter of the flange
					// width.
					rowDistances.AddValueCount(topFlangeWidth / 4.0, 1);
				}
				else
				{
					// The first row offset is half the plate width minus the edge distance and the
					// span of the rows past the first. Plate width 0.3, edge 0.03, 4 bolts and
					// pitch 0.06 give 0.15 - 0.09 = 0.06, followed by one more pitch.
					rowDistances.AddValueCount(topPlateWidth / 2.0 - (edgeDistance + (topBolts / 2.0 - 1.0) * pitch), 1);
					rowDistances.AddValueCount(pitch, (int)(topBolts / 2.0) - 1);
				}
			}
			else if (mMember1Plate.Type == ConnectionPartType.BottomFlange)
			{
				if (MathExtension.IsZero(bottomFit, 1e-09))
				{
					rowDistances.AddValueCount(bottomFlangeWidth / 4.0, 1);
				}
				else
				{
					rowDistances.AddValueCount(bottomPlateWidth / 2.0 - (edgeDistance + (bottomBolts / 2.0 - 1.0) * pitch), 1);
					rowDistances.AddValueCount(pitch, (int)(bottomBolts / 2.0) - 1);
				}
			}
			else if (mMember1Plate.Type == ConnectionPartType.Web)
			{
				if (MathExtension.IsZero(webFit, 1e-09))
				{
					rowDistances.AddValueCount(0.0, 1);
				}
				else
				{
					AddCenteredDistances(rowDistances, webBoltsPerLine, pitch);
				}
			}
			NumberGroups rowGroups = new NumberGroups();
			if (rowDistances.Count == 0)
			{
				rowGroups.SetGroups(defaultDistances);
			}
			else
			{
				rowGroups.SetGroups(rowDistances);
			}
			List<ValueCount> columnDistances = new List<ValueCount>();
			if (mMember1Plate.Type == ConnectionPartType.TopFlange)
			{
				AddCenteredDistances(columnDistances, topLines, pitch);
			}
			else if (mMember1Plate.Type == ConnectionPartType.BottomFlange)
			{
				AddCenteredDistances(columnDistances, bottomLines, pitch);
			}
			else if (mMember1Plate.Type == ConnectionPartType.Web)
			{
				AddCenteredDistances(columnDistances, webLines, pitch);
			}
			NumberGroups columnGroups = new NumberGroups();
			if (columnDistances.Count == 0)
			{
				columnGroups.SetGroups(defaultDistances);
			}
			else
			{
				columnGroups.SetGroups(columnDistances);
			}
			// Row offsets go into the first distance set and line offsets into the second.
			newFinPlateData.GetBoltPattern().SetDistances(rowGroups);
			newFinPlateData.GetBoltPattern().SetDistancesCol2(columnGroups);
			IEnumerable<IWeld> operationWelds = pDInput.GetConnection().GetWelds()?.Values?.Where(w => w.OperationId == mPredesignParam.OperationId);
			// The support weld is the first weld of this operation not touching the member plate.
			// The member weld touches the plate, or falls back to the support weld.
			IWeld supportWeld = operationWelds?.FirstOrDefault(w => !w.GetConnectedItems().Contains((IWeldable)mMember1Plate));
			IWeld memberWeld = operationWelds?.FirstOrDefault(w => w.GetConnectedItems().Contains((IWeldable)mMember1Plate)) ?? supportWeld;
			if (supportWeld != null)
			{
				if (supportWeld.GetMaterial() is IMatSteel weldSteel)
				{
					string materialName = string.Format("Settings.Standard.AssumedConnectedMemberPlate", weldSteel.Name);
					// A weld material name already present is kept. Only empty names are filled.
					if (string.IsNullOrEmpty(newFinPlateData.GetWeldToSupport().MaterialName))
					{
						newFinPlateData.GetWeldToSupport().SetMaterial(materialName);
					}
					if (string.IsNullOrEmpty(newFinPlateData.GetWeldToMember().MaterialName))
					{
						newFinPlateData.GetWeldToMember().SetMaterial(materialName);
					}
				}
				// Both welds are designed for shear on web plates and for tension on flange
				// plates. A null design result is stored as thickness 0.
				double weldLoad = mMember1Plate.Type == ConnectionPartType.Web ? shearResistance : tensionResistance;
				double? supportWeldThickness = Utils.StoreWeldResultFromPredesignInput(supportWeld, pDSettings, pDInput.GetLoading(), WeldDesignApproach.Resistance, WeldLoadType.Inhereted, weldLoad, null);
				double? memberWeldThickness = Utils.StoreWeldResultFromPredesignInput(memberWeld, pDSettings, pDInput.GetLoading(), WeldDesignApproach.Resistance, WeldLoadType.Inhereted, weldLoad, null);
				newFinPlateData.GetWeldToSupport().SetThickness(supportWeldThickness.GetValueOrDefault());
				newFinPlateData.GetWeldToMember().SetThickness(memberWeldThickness.GetValueOrDefault());
			}
			return newFinPlateData;
		}

		/// <summary>
		/// Writes symmetric offsets as value groups. An odd count starts on the centreline, so 3
		/// gives 0 then pitch ×1. An even count starts half a pitch off, so 4 gives pitch/2 then
		/// pitch ×1. A count of 1 gives a single 0.
		/// </summary>
		private static void AddCenteredDistances(List<ValueCount> distances, double count, double pitch)
		{
			if (((int)count) % 2 != 0)
			{
				distances.AddValueCount(0.0, 1);
				distances.AddValueCount(pitch, (int)((count - 1.0) / 2.0));
			}
			else
			{
				distances.AddValueCount(pitch / 2.0, 1);
				distances.AddValueCount(pitch, (int)(count / 2.0 - 1.0));
			}
		}
	}
}
