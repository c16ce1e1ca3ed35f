/*
 * Sizes end-plate connections for a pre-design pass. Design calls GetCmdData, which stores the
 * end-plate parameter and its primary beam in fields, can seed default offsets and bolt rows, and
 * then runs ApplyWelds. ApplyWelds takes the first matching bolt grid and welded end plate,
 * derives spacing and bolt resistance, and branches on the template category into a pinned layout
 * or a moment layout. Both layouts write plate thickness, bolt rows and columns, plate offsets and
 * weld sizes into the EndPlateData, and also set the plate's own thickness. The instance methods
 * read fields that GetCmdData sets, so it has to run first.
 */
using GALVENO;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using Model.Messages;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SyneLin.Connections.PDesign
{
	public class EndPlateStrategy : PDStrategyBase
	{
		/// <summary>
		/// Multiplier applied to the bending-based plate thickness in DesignRigidConnector before
		/// rounding up, so the result is 70% of the raw square-root value.
		/// </summary>
		private const double txtShearForceFactor = 0.7;

		private readonly IPDSettings _pDSettings;

		/// <summary>
		/// Set by GetCmdData and read inside ApplyWelds for the bolt row type and the fastening;
		/// stale until GetCmdData has run on the current input.
		/// </summary>
		private IEndPlateParam _endPlateParam;

		/// <summary>
		/// Primary beam of the current parameter, set by GetCmdData; CalculateInitDesignEquations
		/// reads its first plate's material.
		/// </summary>
		private IConnectedBeam _targetBeam;

		/// <summary>
		/// Shared by all instances; it decides which cross sections are supported and supplies
		/// their depth, web, flange and root-radius values to both layout methods.
		/// </summary>
		private static readonly CrossSectionPropertyMap _crossSectionPropertyMap;

		public EndPlateStrategy(IPDSettings pDSettings)
		{
			_pDSettings = pDSettings;
		}

		/// <summary>
		/// Any exception from GetCmdData or the update, including the ArgumentException for a wrong
		/// parameter type, makes this return null instead of a design.
		/// </summary>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			IPDDesignData result = null;
			try
			{
				IConnectionCmdData cmdData = GetCmdData(pDInput, preDesignType);
				PDDesignData pDDesignData = new PDDesignData();
				pDDesignData.Update(cmdData);
				result = pDDesignData;
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Returns null when the parameter is an IEndPlateParam but not an
		/// ICommandData&lt;EndPlateData&gt;. Predesign keeps the command data's existing settings
		/// and only runs ApplyWelds; any other type first resets them to the defaults.
		/// </summary>
		public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			_endPlateParam = pDInput.Param as IEndPlateParam;
			if (_endPlateParam == null)
			{
				throw new ArgumentException(string.Format(Messages.Get(21258), preDesignType, MethodBase.GetCurrentMethod()));
			}
			// Must be set before CalculateInitDesignEquations, which reads this beam's plate
			// material.
			_targetBeam = _endPlateParam.GetPrimaryBeam();
			EndPlateData endPlateData = null;
			if (!(_endPlateParam is ICommandData<EndPlateData> commandData))
			{
				return endPlateData;
			}
			if (preDesignType == PreDesignType.Predesign)
			{
				endPlateData = ApplyWelds(commandData.CmdData, pDInput);
			}
			else
			{
				endPlateData = CalculateInitDesignEquations(commandData.CmdData);
				endPlateData = ApplyWelds(endPlateData, pDInput);
			}
			return endPlateData;
		}

		/// <summary>
		/// Writes starting defaults into the given data and returns the same object. Each
		/// rounding-dependent value has one option for Soft rounding and another for all other
		/// settings.
		/// </summary>
		public EndPlateData CalculateInitDesignEquations(EndPlateData newEndPlateData)
		{
			IMatSteel matSteel = _targetBeam.Component.Plates.FirstOrDefault()?.GetMaterial() as IMatSteel;
			if (matSteel != null)
			{
				// The material name is only written when the beam's first plate has steel
				// material; otherwise the existing value stays.
				newEndPlateData.EndPlateData_PlateMaterial(string.Format(Messages.Get(21297), matSteel.MatGrade()));
			}
			newEndPlateData.ConnectionType(_pDSettings.ManufacturingPreference() == ManufacturingPreference.Industrial ? ConnectionType.Welded : ConnectionType.EndPlatePlate);
			newEndPlateData.EndPlateData_SizeMode(PlateSizeMethodTypes.ToProfileSymmetrical);
			newEndPlateData.SETTING_UseMinOffsetForEquatedDimensions(state: false);
			newEndPlateData.EndPlateData_MinBeamPlateWeldA(_pDSettings.PreferredRoundingPlateForPDesign() == PreferredRounding.Soft ? 127.0 / 10000.0 : 0.01);
			newEndPlateData.EndPlateData_MinBeamPlateWeldAVerify(verify: false);
			newEndPlateData.EndPlateData_MinBeamEndPlateWeldS(_pDSettings.PreferredRoundingPlateForPDesign() == PreferredRounding.Soft ? 127.0 / 10000.0 : 0.01);
			newEndPlateData.EndPlateData_PlateMsetC(0.0);
			newEndPlateData.EndPlateData_PlateLenghtL(0.0);
			newEndPlateData.EndPlateData_PlateDimW(0.0);
			// The same edge distance is used above and below the beam, while the side offsets are
			// zeroed.
			double num = (_pDSettings.PreferredRoundingPlateForPDesign() == PreferredRounding.Soft) ? 0.015875 : 0.015;
			newEndPlateData.EndPlateData_MinOffsetBeamTop(num);
			newEndPlateData.EndPlateData_MinOffsetBeamBottom(num);
			newEndPlateData.EndPlateData_MinOffsetRight(0.0);
			newEndPlateData.EndPlateData_MinOffsetLeft(0.0);
			double num2 = (_pDSettings.PreferredRoundingPlateForPDesign() == PreferredRounding.Soft) ? (-0.0508) : (-0.05);
			double num3 = (_pDSettings.PreferredRoundingPlateForPDesign() == PreferredRounding.Soft) ? (-0.0254) : (-0.03);
			// One top row and one bottom row at num2, and one column on each side at num3, are the
			// seed pattern; the pinned or rigid layout later replaces them.
			List<ValueCount> list = new List<ValueCount>();
			List<ValueCount> list2 = new List<ValueCount>();
			list.Add(new ValueCount(num2, 1));
			newEndPlateData.EndPlateData_Fastening().TopRows = list.AsNumberGroups();
			newEndPlateData.EndPlateData_Fastening().BottomRows = list.AsNumberGroups();
			list2.Add(new ValueCount(num3, 1));
			newEndPlateData.EndPlateData_Fastening().LeftColumns = list2.AsNumberGroups();
			newEndPlateData.EndPlateData_Fastening().RightColumns = list2.AsNumberGroups();
			return newEndPlateData;
		}

		/// <summary>
		/// Only the first grid whose fastener type matches the parameter's bolt row is used, and
		/// only the first end plate in it that has welds. If none match, targetData comes back
		/// unchanged.
		/// </summary>
		private EndPlateData ApplyWelds(EndPlateData targetData, IPDInput input)
		{
			foreach (IFastenerGrid item in input.Model.Connection.FastenerGrids.Where((IFastenerGrid f) => f.FastenerType() == _endPlateParam.BoltRow).Take(1))
			{
				// Fictitious parts are dropped, so they affect neither the capacity calculation
				// nor the end-plate search.
				IPlate[] plates = item.Parts.Select((IConnectorGridPart p) => p.GetPlate()).Where((IPlate p) => p.ConnectionPartType() != ConnectionPartType.Fictitious).ToArray();
				var (beamEndPlateOffset, boltHoleLength, vBoltPitch, sBeamThickness) = FasteningCalculator.ComputeSpacingValues(_endPlateParam.Fastening.Bolt.Diameter, _pDSettings);
				(double tension, double shear) boltResistance = FasteningCalculator.ComputeCleatCapacity(_endPlateParam.Fastening, _pDSettings, false, plates);
				foreach (IPlate endPlate in plates.Where((IPlate p) => p.ConnectionPartType() == ConnectionPartType.EndPlate && p.Welds.Count > 0).Take(1))
				{
					// The beam is found through the first weld of the end plate; a plate without a
					// beam on that weld, or with an unsupported section, is skipped and leaves the
					// data untouched.
					IPlate beamPlate = endPlate.Welds[0].Weldables.OfType<IPlate>().FirstOrDefault((IPlate p) => p.Part is IConnectedBeam);
					if (beamPlate == null)
					{
						continue;
					}
					IConnectedBeam cb = beamPlate.Part as IConnectedBeam;
					if (!_crossSectionPropertyMap.IsSupported(cb.CrossSection))
					{
						continue;
					}
					// EndPlatePin gets the pinned web layout. EndPlateRigid gets the moment layout
					// with an extra row outside each flange. Every other category gets the moment
					// layout without those extended rows.
					switch (input.Template.Category)
					{
					case Category.EndPlatePin:
						ApplyWeldsAtUnstiffenedBackingBox(targetData, _pDSettings, input, cb, endPlate, beamEndPlateOffset, boltHoleLength, vBoltPitch, sBeamThickness, boltResistance);
						break;
					case Category.EndPlateRigid:
						DesignRigidConnector(targetData, _pDSettings, input, cb, endPlate, beamEndPlateOffset, boltHoleLength, vBoltPitch, sBeamThickness, boltResistance, isRigid: true);
						break;
					default:
						DesignRigidConnector(targetData, _pDSettings, input, cb, endPlate, beamEndPlateOffset, boltHoleLength, vBoltPitch, sBeamThickness, boltResistance, isRigid: false);
						break;
					}
				}
			}
			return targetData;
		}

		/// <summary>
		/// Sizes a pinned end plate that covers only the clear web depth. Web shear capacity sets
		/// the bolt count, the rows and columns that fit set the layout, and the plate thickness is
		/// the largest of a bearing check, a shear check and a bending check. All rows and offsets
		/// are measured from the beam top.
		/// </summary>
		private static void ApplyWeldsAtUnstiffenedBackingBox(EndPlateData endPlateData, IPDSettings pdSettings, IPDInput input, IConnectedBeam targetBeam, IPlate targetBackingBox, double beamEndPlateOffset, double boltHoleLength, double vBoltPitch, double sBeamThickness, (double tension, double shear) boltResistance)
		{
			double num = ComputeStiffenerLength(targetBeam, pdSettings);
			// Bolts needed to carry the web shear, e.g. 300000 / 70000 = 4.29, giving 5.
			int num2 = (int)Math.Ceiling(num / boltResistance.shear);
			var (h, tw, tfTop, tfBottom, bTop, bBottom, radius) = _crossSectionPropertyMap.GetSectionProperties(targetBeam.CrossSection);
			double num3 = (sBeamThickness + tw / 2.0).RoundUp(pdSettings.StandardWeldD2() / 2.0, Messages.Get(21306));
			// Clear web height between the root radii, e.g. h 0.3, flanges 0.01 each, radius 0.015
			// gives 0.25.
			double num4 = h - tfTop - tfBottom - 2.0 * radius;
			double num5 = Math.Max(vBoltPitch / 2.0, num3);
			double num6 = Math.Max(bTop, bBottom) + 2.0 * boltHoleLength;
			double num7 = num4 - 2.0 * beamEndPlateOffset;
			double num8 = (num6 - 2.0 * num5 - 2.0 * boltHoleLength) / 2.0;
			// Rows that fit between the edge distances at the bolt pitch, e.g. (0.25 - 2·0.04) /
			// 0.07 = 2.43, so 2 + 1 = 3 rows. A negative space gives 0 rows.
			int num9 = (num7 < 0.0) ? 0 : ((int)Math.Floor(num7 / vBoltPitch) + 1);
			int num10 = (num8 < 0.0) ? 0 : ((int)Math.Floor(num8 / vBoltPitch) + 1);
			// Two columns are enough when at most one row fits or when a double column already
			// exceeds the need. With num9 3 and num2 5, 3·2 = 6 > 5 gives 2 columns and then
			// min(3, ceil(5/2)) = 3 rows.
			int num11 = (num9 <= 1 || num9 * 2 > num2) ? 2 : ((num10 == 0) ? 2 : (num10 * 2));
			int num12 = (num9 <= 1) ? 1 : Math.Min(num9, (int)Math.Ceiling((double)num2 / (double)num11));
			// Plate height follows the rows actually used, e.g. 2·0.07 + 2·0.04 = 0.22; with no
			// rows the whole clear web is used.
			double num13 = (num9 == 0) ? num4 : ((num12 - 1) * vBoltPitch + 2.0 * beamEndPlateOffset);
			double num14 = ((num10 == 0) ? (num6 / 2.0) : (num5 + (num11 / 2 - 1) * vBoltPitch + boltHoleLength)) * 2.0;
			// The plate starts below the top flange and root radius. With the numbers above, num17
			// = -(0.3 - 0.025 - 0.22) = -0.055, so 0.025 + 0.22 + 0.055 adds back to h.
			double num15 = -(tfTop + radius);
			double num16 = (num14 - Math.Max(bTop, bBottom)) / 2.0;
			double num17 = -(h + num15 - num13);
			double num18 = num16;
			IMatSteel matSteel = targetBackingBox.GetMaterial() as IMatSteel;
			// Thickness is the largest of the three checks, rounded up to the StandardWeldD3 step.
			// The plate geometry is also changed through SetThickness.
			double val = new double[3]
			{
				boltResistance.shear / (Math.Min(beamEndPlateOffset, vBoltPitch) * matSteel.MatFu()),
				num * Math.Sqrt(3.0) / (2.0 * matSteel.MatFy() * num13) * 1.5,
				Math.Sqrt(0.4 * num * sBeamThickness / (2.0 * num13 * matSteel.MatFy()))
			}.Max().RoundUp(pdSettings.StandardWeldD3(), Messages.Get(21306));
			endPlateData.EndPlateData_PlateThicknessTcp(val);
			targetBackingBox.SetThickness(val);
			endPlateData.EndPlateData_SizeMode(PlateSizeMethodTypes.ToProfile);
			endPlateData.EndPlateData_MinOffsetBeamTop(num15);
			endPlateData.EndPlateData_MinOffsetLeft(num16);
			endPlateData.EndPlateData_MinOffsetBeamBottom(num17);
			endPlateData.EndPlateData_MinOffsetRight(num18);
			// With a backing plate, its C, L and W values are fixed and the beam weld size S
			// equals the plate thickness.
			if (endPlateData.EndPlateData_HasBackingPlate())
			{
				endPlateData.EndPlateData_PlateMsetC(0.01);
				endPlateData.EndPlateData_PlateLenghtL(0.0);
				endPlateData.EndPlateData_PlateDimW(0.0);
				endPlateData.EndPlateData_MinBeamEndPlateWeldS(val);
			}
			NumberGroups topRows;
			// The first row sits one edge distance below the plate top, followed by num12 - 1 rows
			// at the pitch. Without rows, a single row goes at mid-depth.
			if (num9 != 0)
			{
				List<ValueCount> list = new List<ValueCount>();
				list.Add(new ValueCount(num15 - beamEndPlateOffset));
				list.Add(new ValueCount(-vBoltPitch, num12 - 1));
				topRows = list.AsNumberGroups();
			}
			else
			{
				topRows = NumberGroups.Constant(-h / 2.0);
			}
			NumberGroups bottomRows = (num9 == 0) ? NumberGroups.Constant(-h / 2.0) : NumberGroups.Constant(num17 - beamEndPlateOffset);
			NumberGroups columns;
			// Columns start one hole length in from the plate edge and step inward by the pitch.
			// When none fit, one column is placed a quarter of the plate width in from the edge.
			if (num10 != 0)
			{
				List<ValueCount> list2 = new List<ValueCount>();
				list2.Add(new ValueCount(num16 - boltHoleLength));
				list2.Add(new ValueCount(-vBoltPitch, num11 / 2 - 1));
				columns = list2.AsNumberGroups();
			}
			else
			{
				columns = NumberGroups.Constant(num16 - num14 / 4.0);
			}
			endPlateData.EndPlateData_Fastening().TopRows = topRows;
			endPlateData.EndPlateData_Fastening().BottomRows = bottomRows;
			endPlateData.EndPlateData_Fastening().RightColumns = columns;
			endPlateData.EndPlateData_Fastening().LeftColumns = columns;
			WeldData webWeld = endPlateData.EndPlateData_WebWeld();
			IWeld weld = targetBackingBox.Welds.FirstOrDefault((IWeld w) => w.Weldables.Any((IWeldable p) => p is IPlate plate && plate.ConnectionPartType() == ConnectionPartType.Web));
			// The web weld carries the web shear over a length h + num15 + num17, which equals the
			// plate height num13 (0.22 in the example above).
			webWeld.Thickness = (weld == null) ? 0.0 : weld.DesignWeldSize(pdSettings, input.Code, WeldDesignApproach.Resistance, WeldLoadType.Inhereted, num, h + num15 + num17);
		}

		/// <summary>
		/// Sizes an end plate for flange force. Starting from the flange force times depth, it
		/// takes off each row's bolt tension times lever arm until nothing is left or the upper
		/// half's rows run out. The rows used are mirrored on top and bottom. isRigid adds a row
		/// outside each flange and extends the plate past the flanges.
		/// </summary>
		internal static void DesignRigidConnector(EndPlateData endPlateData, IPDSettings pdSettings, IPDInput input, IConnectedBeam targetBeam, IPlate targetBackingBox, double beamEndPlateOffset, double boltHoleLength, double vBoltPitch, double sBeamThickness, (double tension, double shear) boltResistance, bool isRigid)
		{
			IPlate iPlate = targetBeam.Component.Plates.FirstOrDefault((IPlate p) => (p.ConnectionPartType() & (ConnectionPartType.TopFlange | ConnectionPartType.BottomFlange)) != 0) ?? targetBeam.Component.Plates.First();
			IMatSteel matSteel = iPlate.GetMaterial() as IMatSteel;
			var (h, tw, tfTop, tfBottom, bTop, bBottom, _) = _crossSectionPropertyMap.GetSectionProperties(targetBeam.CrossSection);
			double num = Math.Max(tfTop, tfBottom);
			// Demand is the larger flange area times yield strength times section depth, scaled by
			// GammaM0.
			double num2 = Math.Max(tfTop * bTop, tfBottom * bBottom) * matSteel.MatFy() * h * pdSettings.GammaM0();
			double num3 = (sBeamThickness + tw / 2.0).RoundUp(pdSettings.StandardWeldD2() / 2.0, Messages.Get(21306));
			double num4 = (sBeamThickness + num).RoundUp(pdSettings.StandardWeldD2(), Messages.Get(21306));
			double num5 = h;
			double num6 = Math.Max(vBoltPitch / 2.0, num3);
			double num7 = Math.Max(beamEndPlateOffset, num4);
			double num8 = Math.Max(vBoltPitch / 2.0, sBeamThickness.RoundUp(pdSettings.StandardWeldD2(), Messages.Get(21306)));
			double num9 = Math.Max(bTop, bBottom) + 2.0 * boltHoleLength;
			double num10 = num5 - 2.0 * num7;
			double num11 = (num9 - 2.0 * num6 - 2.0 * boltHoleLength) / 2.0;
			// Rows and columns per side that fit between edge distances; a negative space gives 0.
			int num12 = (num10 < 0.0) ? 0 : ((int)Math.Floor(num10 / vBoltPitch) + 1);
			int num13 = (num11 < 0.0) ? 0 : ((int)Math.Floor(num11 / vBoltPitch) + 1);
			int num14 = (int)Math.Ceiling(num12 / 2.0);
			// Starting at -1 adds one loop pass for the extended row. The final i then counts only
			// the rows inside the flanges, e.g. rigid, exhausted after passes -1 and 0, gives
			// num18 = 1.
			int i = isRigid ? (-1) : 0;
			double num15 = num2;
			double num16 = 0.0;
			for (; i < num14 && num15 > 0.0; i++)
			{
				double num17;
				// The extended row's lever arm runs from the opposite flange centre to num8 beyond
				// the beam top. The first inner row sits num7 below it. Later rows each lose one
				// pitch and, unlike the first two, count only two bolts.
				if (i == -1)
				{
					num16 = num5 + num8 - num / 2.0;
					num17 = 2 * num13 * num16 * boltResistance.tension;
				}
				else if (i == 0)
				{
					num16 = num5 - num7 - num / 2.0;
					num17 = 2 * num13 * num16 * boltResistance.tension;
				}
				else
				{
					num16 -= vBoltPitch;
					num17 = 2.0 * num16 * boltResistance.tension;
				}
				num15 -= num17;
			}
			int num18 = i;
			int num19 = (num13 == 0) ? 2 : (num13 * 2);
			double num20 = Math.Max((num13 == 0) ? num9 : ((num6 + (num19 / 2.0 - 1.0) * vBoltPitch + boltHoleLength) * 2.0), Math.Max(bTop, bBottom));
			// Rigid plates extend past each flange by the extended-row distance plus one edge
			// distance; others start flush and may grow for the flange weld below.
			double num21 = isRigid ? (num8 + beamEndPlateOffset) : 0.0;
			double num22 = (num20 - Math.Max(bTop, bBottom)) / 2.0;
			double num23 = num22;
			IMatSteel steelFasteners = targetBackingBox.GetMaterial() as IMatSteel;
			// Plate thickness comes from bolt tension bending over a strip one pitch plus two hole
			// lengths wide, times 0.7, rounded up to StandardWeldD3.
			double val = (Math.Sqrt(2.0 * boltResistance.tension * sBeamThickness / ((vBoltPitch + 2.0 * boltHoleLength) * steelFasteners.MatFy())) * txtShearForceFactor).RoundUp(pdSettings.StandardWeldD3(), Messages.Get(21306));
			endPlateData.EndPlateData_PlateThicknessTcp(val);
			targetBackingBox.SetThickness(val);
			endPlateData.EndPlateData_SizeMode(PlateSizeMethodTypes.ToProfile);
			if (endPlateData.EndPlateData_HasBackingPlate())
			{
				endPlateData.EndPlateData_PlateMsetC(0.01);
				endPlateData.EndPlateData_PlateLenghtL(0.0);
				endPlateData.EndPlateData_PlateDimW(0.0);
				endPlateData.EndPlateData_MinBeamEndPlateWeldS(val);
			}
			NumberGroups numberGroups;
			if (isRigid)
			{
				numberGroups = NumberGroups.Constant(num8);
				// With no fitting rows or no inner rows needed, only the extended row remains.
				if (num12 != 0 && num18 != 0)
				{
					List<ValueCount> list = new List<ValueCount>();
					if (num12 == 1 && num18 == 1)
					{
						list.Add(new ValueCount(-h / 2.0));
					}
					else if (num12 == 2 && num18 == 1)
					{
						list.Add(new ValueCount(-num7));
					}
					else
					{
						list.Add(new ValueCount(-num7));
						// When the used rows from top and bottom meet exactly in the middle
						// (num18·2 - 1 = num12), they spread evenly over num10, e.g. 0.2 / (3 - 1)
						// = 0.1. Otherwise they use the bolt pitch.
						list.Add((num18 * 2 - 1 != num12) ? new ValueCount(-vBoltPitch, num18 - 1) : new ValueCount(-num10 / (num12 - 1), num18 - 1));
					}
					numberGroups.AddRange(list);
				}
			}
			else if (num12 > 1)
			{
				List<ValueCount> list2 = new List<ValueCount>();
				list2.Add(new ValueCount(-num7));
				list2.Add((num18 * 2 - 1 != num12) ? new ValueCount(-vBoltPitch, num18 - 1) : new ValueCount(-num10 / (num12 - 1), num18 - 1));
				numberGroups = list2.AsNumberGroups();
			}
			else
			{
				numberGroups = NumberGroups.Constant(-h / 2.0);
			}
			NumberGroups numberGroups2;
			if (num13 != 0)
			{
				List<ValueCount> list3 = new List<ValueCount>();
				list3.Add(new ValueCount(num22 - boltHoleLength));
				list3.Add(new ValueCount(-vBoltPitch, num19 / 2 - 1));
				numberGroups2 = list3.AsNumberGroups();
			}
			else
			{
				numberGroups2 = NumberGroups.Constant(num22 - num20 / 4.0);
			}
			endPlateData.EndPlateData_Fastening().BottomRows = numberGroups;
			endPlateData.EndPlateData_Fastening().TopRows = numberGroups;
			endPlateData.EndPlateData_Fastening().RightColumns = numberGroups2;
			endPlateData.EndPlateData_Fastening().LeftColumns = numberGroups2;
			// The flange weld is sized from the weld whose flange plate is thickest. It has to be
			// sized before the double-fillet allowance below reads its thickness.
			IWeld maxByOrDefault = targetBackingBox.Welds.Where((IWeld w) => w.Weldables.OfType<IPlate>().Any((IPlate p) => (p.ConnectionPartType() & (ConnectionPartType.TopFlange | ConnectionPartType.BottomFlange)) != 0)).MaxByOrDefault((IWeld w) => w.Weldables.First((IWeldable p) => ((p as IPlate).ConnectionPartType() & (ConnectionPartType.TopFlange | ConnectionPartType.BottomFlange)) != 0).Thickness);
			endPlateData.EndPlateData_FlangesWeld().Thickness = (maxByOrDefault != null) ? maxByOrDefault.DesignWeldSize(pdSettings, input.Code, WeldDesignApproach.Resistance, WeldLoadType.Normal, double.NaN, null) : 0.0;
			WeldData webWeld = endPlateData.EndPlateData_WebWeld();
			IWeld iWeld = targetBackingBox.Welds.FirstOrDefault((IWeld w) => w.Weldables.Any((IWeldable p) => p is IPlate plate && plate.ConnectionPartType() == ConnectionPartType.Web));
			webWeld.Thickness = (iWeld == null) ? 0.0 : iWeld.DesignWeldSize(pdSettings, input.Code, WeldDesignApproach.Resistance, WeldLoadType.Normal, double.NaN, null);
			if (!isRigid)
			{
				if (endPlateData.EndPlateData_FlangesWeld().WeldType == WeldTypeCode.DoubleFillet)
				{
					// Room for both fillet legs is added and rounded to the plate dimension step.
					// E.g. 0.005·√2·2 + 0.3 = 0.31414 → 0.315, giving (0.315 - 0.3) / 2 = 0.0075
					// per side.
					num21 += ((endPlateData.EndPlateData_FlangesWeld().Thickness * Math.Sqrt(2.0) * 2.0 + h).RoundUp(pdSettings.PlateDimensionRounding(), Messages.Get(21306)) - h) / 2.0;
				}
			}
			// Offsets are set last because num21 depends on the flange weld size found above.
			endPlateData.EndPlateData_MinOffsetBeamTop(num21);
			endPlateData.EndPlateData_MinOffsetLeft(num22);
			endPlateData.EndPlateData_MinOffsetBeamBottom(num21);
			endPlateData.EndPlateData_MinOffsetRight(num23);
		}

		/// <summary>
		/// Web shear capacity scaled by GammaM0; the pinned layout uses it both as the load for
		/// bolt count and plate thickness and as the web weld load.
		/// </summary>
		private static double ComputeStiffenerLength(IConnectedBeam targetBeam, IPDSettings pDSettings)
		{
			return ComputeFRd(targetBeam) * pDSettings.GammaM0();
		}

		/// <summary>
		/// Sums height times thickness times yield strength over all web plates and divides by √3.
		/// For example, 0.28 · 0.007 · 355e6 / 1.732 ≈ 401700.
		/// </summary>
		private static double ComputeFRd(IConnectedBeam targetBeam)
		{
			return targetBeam.Component.Plates.Where((IPlate p) => p.ConnectionPartType() == ConnectionPartType.Web).Select((IPlate p) => p.Geometry.Height * p.Thickness * (p.GetMaterial() as IMatSteel).MatFy()).Sum() / Math.Sqrt(3.0);
		}
	}
}
