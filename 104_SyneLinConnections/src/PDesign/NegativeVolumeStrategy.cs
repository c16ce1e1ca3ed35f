/*
 * Fills in solid (negative volume) command data for a connection during predesign, following the
 * same flow as the gusset strategy. GetCmdData stores the solid parameter, joint and connection
 * part, then runs the init equations. On the non-Predesign path it first runs the predesign
 * equations, which return their input unchanged. Both design types therefore end with SizeA and
 * SizeB set to the same rounding-dependent value.
 */
namespace SyneLin.Connections.PDesign
{
	public class NegativeVolumeStrategy : PDStrategyBase
	{
		private readonly GALVENO.ApplicationSettings.PreDesign.IPDSettings _settings;

		private readonly double _maxEdgeMargin;

		private readonly double _edgeMarginWeldable;

		private readonly double _defaultStep;

		private readonly double _defaultStepWeldable;

		private ISolidParam _SolidParam;

		private SyneLin.Connections.Model.IConnectedBeam _ConnectedBeam;

		private SyneLin.Connections.Model.IConnectionPart _ConnectionPart;

		public NegativeVolumeStrategy(GALVENO.ApplicationSettings.PreDesign.IPDSettings pDSettings)
		{
			_settings = pDSettings;
			_maxEdgeMargin = pDSettings.GetDimensionsSettings().MaximumPreferredEdgeMargin;
			_edgeMarginWeldable = pDSettings.GetDimensionsSettings().EdgeMarginMaxWeldable;
			_defaultStep = pDSettings.GetDimensionsSettings().DefaultStep;
			_defaultStepWeldable = pDSettings.GetDimensionsSettings().DefaultStepWeldable;
		}

		/// <summary>
		/// Returns null when GetCmdData throws, for example for a parameter of the wrong type.
		/// </summary>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			PDDesignData predesignEx = null;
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
			_SolidParam = pDInput.GetConnectedBeamParam() as ISolidParam;
			// Thrown when the beam parameter is not a solid parameter; Design catches it.
			if (_SolidParam == null)
			{
				throw new System.Exception(string.Format(Singletons.StringTable.GetText(21258), preDesignType, typeof(IGussetParam)));
			}
			_ConnectedBeam = _SolidParam.GetJoint();
			_ConnectionPart = _SolidParam.GetConnectionPart();
			SyneLin.Connections.Data.SolidData cmdData = null;
			// If the parameter does not supply SolidData, null is returned.
			if (_SolidParam is ICommandData<SyneLin.Connections.Data.SolidData> CoverPlateParamSubParam)
			{
				try
				{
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

		public SyneLin.Connections.Data.SolidData CalculateInitDesignEquations(SyneLin.Connections.Data.SolidData newSolidData, IPDInput pDInput)
		{
			double mm = 0.0254;
			// Weldable rounding gives 4 × 0.0254 = 0.1016; any other rounding gives 0.1.
			double num = ((_settings.GetDimensionsSettings().PreferredRounding != GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Weldable) ? 0.1 : (4.0 * mm));
			SyneLin.Connections.Data.SolidData solidData = newSolidData;
			// solidData refers to the same object as newSolidData, so this chained assignment sets
			// SizeB and then SizeA of that one object to num.
			newSolidData.GetSize().SizeA.V = (solidData.GetSize().SizeB.V = num);
			return newSolidData;
		}

		/// <summary>
		/// Passes the data through unchanged, so the non-Predesign path differs from Predesign only
		/// by this call.
		/// </summary>
		public SyneLin.Connections.Data.SolidData CalculatePreDesignEquations(SyneLin.Connections.Data.SolidData newSolidData, IPDInput pDInput)
		{
			return newSolidData;
		}
	}
}
