/*
 * Fills in gusset-plate command data for one connection during predesign. Design wraps the result
 * of GetCmdData in a PDDesignData and turns any exception into a null result. GetCmdData stores
 * the gusset parameter, joint, beam part and column part in fields that the sizing method and the
 * three predicates read later, so it has to run first on each call. The Predesign type only
 * applies rounding-based margins and weld methods. Other types first size the weld throats from
 * the web, beam-flange and column-plate steel strengths, then apply those same margins.
 */
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.Connections.PDesign
{
	public class GussetPlateStrategy : PDStrategyBase
	{
		/// <summary>
		/// Kept so that the rounding mode and GammaM6 are read fresh from the settings on each
		/// sizing call.
		/// </summary>
		private readonly GALVENO.ApplicationSettings.PreDesign.IPDSettings _settings;

		private readonly double _maxEdgeMargin;

		private readonly double _edgeMarginWeldable;

		private readonly double _defaultStep;

		private readonly double _defaultStepWeldable;

		/// <summary>
		/// Overwritten by every GetCmdData call; getBottomFlangePlate and the weld predicates
		/// compare against it.
		/// </summary>
		private IGussetParam _GussetParam;

		private SyneLin.Connections.Model.IConnectedBeam _ConnectedBeam;

		private SyneLin.Connections.Model.IConnectionPart _BeamPart;

		private SyneLin.Connections.Model.IConnectionPart _ColumnPart;

		public GussetPlateStrategy(GALVENO.ApplicationSettings.PreDesign.IPDSettings pDSettings)
		{
			_settings = pDSettings;
			_maxEdgeMargin = pDSettings.GetDimensionsSettings().MaximumPreferredEdgeMargin;
			_edgeMarginWeldable = pDSettings.GetDimensionsSettings().EdgeMarginMaxWeldable;
			_defaultStep = pDSettings.GetDimensionsSettings().DefaultStep;
			_defaultStepWeldable = pDSettings.GetDimensionsSettings().DefaultStepWeldable;
		}

		/// <summary>
		/// Any exception from GetCmdData, such as a parameter of the wrong type, yields null
		/// instead of propagating. A null cmdData from GetCmdData is still wrapped and returned.
		/// </summary>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			IPDDesignData predesignEx = null;
			try
			{
				SyneLin.Connections.Data.IConnectionCmdData cmdData = GetCmdData(pDInput, preDesignType);
				PDDesignData pDDesignData = new PDDesignData();
				pDDesignData.UnsafeAddRange(new SyneLin.Connections.Data.IConnectionCmdData[] { cmdData });
				predesignEx = pDDesignData;
			}
			catch (System.Exception)
			{
			}
			return predesignEx;
		}

		public SyneLin.Connections.Data.IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			_GussetParam = pDInput.GetConnectedBeamParam() as IGussetParam;
			// Thrown when the beam parameter is not a gusset parameter; Design catches it.
			if (_GussetParam == null)
			{
				throw new System.Exception(string.Format(Singletons.StringTable.GetText(21258), preDesignType, typeof(IGussetParam)));
			}
			_ConnectedBeam = _GussetParam.GetJoint();
			_BeamPart = _GussetParam.GetConnectionPartBeam();
			_ColumnPart = _GussetParam.GetConnectionPartColumn();
			SyneLin.Connections.Data.GussetData cmdData = null;
			// If the parameter does not supply GussetData, cmdData stays null and null is
			// returned.
			if (_GussetParam is ICommandData<SyneLin.Connections.Data.GussetData> CoverPlateParamSubParam)
			{
				try
				{
					// On the non-Predesign path the init equations run last, so their margins and
					// weld methods override anything the sizing step set for those fields.
					if (preDesignType == PreDesignType.Predesign)
					{
						cmdData = CalculateInitDesignEquations(CoverPlateParamSubParam.GetSubmemberData(), pDInput);
					}
					else
					{
						cmdData = CalculatePreDesignEquations(CoverPlateParamSubParam.GetSubmemberData(), pDInput);
						cmdData = CalculateInitDesignEquations(cmdData, pDInput);
					}
				}
				catch (System.Exception)
				{
				}
			}
			return cmdData;
		}

		/// <summary>
		/// With weldable rounding the margins come from multiples of 0.0254, for example
		/// MinimumWidthMargin = 8 × 0.0254 = 0.2032; otherwise they are fixed values such as 0.2.
		/// The web weld uses the Material method when the joint is compressed internally or at the
		/// base and the throat method otherwise. The flange weld always uses the throat method.
		/// </summary>
		public SyneLin.Connections.Data.GussetData CalculateInitDesignEquations(SyneLin.Connections.Data.GussetData newGussetData, IPDInput pDInput)
		{
			double mm = 0.0254;
			bool weldable = _settings.GetDimensionsSettings().PreferredRounding == GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Weldable;
			newGussetData.Detail.MinimumWidthMargin = ((!weldable) ? 0.2 : (8.0 * mm));
			newGussetData.Detail.FilletMinThicknessMargin = ((!weldable) ? 0.15 : (6.0 * mm));
			newGussetData.Detail.WeldMinThicknessMargin = ((!weldable) ? 0.02 : mm);
			if (_ConnectedBeam.IsCompressedInternal() || _ConnectedBeam.IsCompressedBase())
			{
				newGussetData.GetWeld().Method = SyneLin.Connections.Data.WeldTypeCode.Material;
			}
			else
			{
				newGussetData.GetWeld().Method = SyneLin.Connections.Data.WeldTypeCode.Throat_thickness;
			}
			newGussetData.GetWeldflange().Method = SyneLin.Connections.Data.WeldTypeCode.Throat_thickness;
			return newGussetData;
		}

		public SyneLin.Connections.Data.GussetData CalculatePreDesignEquations(SyneLin.Connections.Data.GussetData newGussetData, IPDInput pDInput)
		{
			// The web plate is the joint's first IPlate. If there is none, or its material is not
			// steel, the data comes back unchanged.
			SyneLin.Connections.Model.IPlate plateWeb = _ConnectedBeam.ConnectionParts.OfType<SyneLin.Connections.Model.IPlate>().FirstOrDefault();
			GALVENO.StructModel.Libraries.Material.IMaterial materialWeb = plateWeb?.GetMaterial();
			double fy;
			if (!(materialWeb is GALVENO.StructModel.Libraries.Material.IMatSteel stell))
			{
				return newGussetData;
			}
			fy = stell.fy;
			double fuW = stell.fu;
			GALVENO.StructModel.Libraries.CrossSection.ICssComponent cssComponent = _ConnectedBeam.Beam.CrossSection.Components[0];
			double force = _ConnectedBeam.Beam.DesignInternalForces.N;
			double weldLength = _ConnectedBeam.Geometry.Length;
			// A beam part that is itself a connected beam contributes its first plate. The method
			// stops and returns the input when there is no beam part or its plate is not steel.
			if (_BeamPart != null)
			{
				SyneLin.Connections.Model.IPlate plateBeamFlange = null;
				if (_BeamPart is SyneLin.Connections.Model.IConnectedBeam ConnectedBeam)
				{
					plateBeamFlange = ConnectedBeam.ConnectionParts.OfType<SyneLin.Connections.Model.IPlate>().FirstOrDefault();
				}
				else if (_BeamPart is SyneLin.Connections.Model.IPlate plate)
				{
					plateBeamFlange = plate;
				}
				if (plateBeamFlange?.GetMaterial() is GALVENO.StructModel.Libraries.Material.IMatSteel steelBF)
				{
					double fyB = steelBF.fy;
					double fuB = steelBF.fu;
					double lwf = plateBeamFlange.T;
				}
				else
				{
					return newGussetData;
				}
			}
			else
			{
				return newGussetData;
			}
			// The column plate is the connection plate whose Order equals the gusset's
			// bottom-flange plate order. Its steel name is formatted into PlateMaterial.
			SyneLin.Connections.Model.IPlate plateColumn = pDInput.GetConnection().ConnectionParts.OfType<SyneLin.Connections.Model.IPlate>().FirstOrDefault(getBottomFlangePlate);
			double fyC;
			if (plateColumn?.GetMaterial() is GALVENO.StructModel.Libraries.Material.IMatSteel steelC)
			{
				newGussetData.PlateMaterial = string.Format(Singletons.StringTable.GetText(21297), steelC.Name);
				fyC = steelC.fy;
				double fuC = steelC.fu;
			}
			else
			{
				return newGussetData;
			}
			// Example: N = 100, fy = 2 and GammaM6 = 1 give throatRequired = 200. With L = 10 and
			// fyC = 2, a = 200 / (10 × 1.5 × 2) ≈ 6.67, which is then rounded up using the default
			// step.
			double throatRequired = force * fy * _settings.GetDimensionsSettings().GammaM6;
			double a = throatRequired / (weldLength * 1.5 * fyC);
			newGussetData.Detail.Flange_WebAngle = a.RoundUp(_defaultStep, "");
			IDictionary<int, SyneLin.Connections.Model.IWeld> bpWeelds = pDInput.GetConnection().Welds;
			List<SyneLin.Connections.Model.IWeld> weldBF = bpWeelds?.Values?.Where(getBottomFlangeWelds).ToList();
			// If the connection has no welds, weldBF is null here and the flange weld sizing is
			// skipped.
			if (weldBF != null && weldBF.Count > 0)
			{
				SyneLin.Connections.Model.IWeld bfWeld = weldBF[0];
				// Only the first matching flange weld is sized. A null result from the throat
				// calculation keeps the existing throat.
				newGussetData.GetWeldflange().Throat = ConnectionApi.CalculateThroatTickness(bfWeld, _settings, GetCodeType(pDInput), WeldDesignApproach.Throat, WeldLoadType.ShearForce, throatRequired, null) ?? newGussetData.GetWeldflange().Throat;
			}
			IDictionary<int, SyneLin.Connections.Model.IWeld> bpWeelds2 = pDInput.GetConnection().Welds;
			// The web weld is sized the same way, from the welds whose connected part is the
			// gusset's web weld parameter.
			List<SyneLin.Connections.Model.IWeld> weldW = bpWeelds2?.Values?.Where(getBottomFlangeWeldsWeb).ToList();
			if (weldW != null && weldW.Count > 0)
			{
				SyneLin.Connections.Model.IWeld wWeld = weldW[0];
				newGussetData.GetWeld().Throat = ConnectionApi.CalculateThroatTickness(wWeld, _settings, GetCodeType(pDInput), WeldDesignApproach.Throat, WeldLoadType.ShearForce, throatRequired, null) ?? newGussetData.GetWeld().Throat;
			}
			return newGussetData;
		}

		private bool getBottomFlangePlate(SyneLin.Connections.Model.IPlate p)
		{
			return p.Order == _GussetParam.GetBottomFlangePlateOrder();
		}

		private bool getBottomFlangeWelds(SyneLin.Connections.Model.IWeld item)
		{
			// The object cast makes this a reference comparison, so only the same instance
			// matches. When no gusset parameter is set, the comparison is against null.
			return (object)item.GetConnectedPart() == _GussetParam?.GetWeldParamBF();
		}

		private bool getBottomFlangeWeldsWeb(SyneLin.Connections.Model.IWeld item)
		{
			return (object)item.GetConnectedPart() == _GussetParam?.GetWeldParamWeb();
		}
	}
}
