/*
 * Produces a cut-plate connection's pre-design result from the account's command data. Design
 * wraps the output of GetCmdData and returns null if anything throws. The initial-design path runs
 * the init calculation and then the pre-design calculation on its result, while the pre-design
 * path runs only the latter. Both calculations return the data they are given unchanged.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using System;

namespace SyneLin.Connections.PDesign
{
	public class CutPlateStrategy : PDStrategyBase
	{
		private readonly IPDSettings _pDSettings;
		private readonly double _minW;
		private readonly double _maxT;
		private readonly double _minAwBolts;
		private readonly double _h1GroovedPlate;
		private ICutPlateParam _cutPlateParam;
		/// <summary>
		/// Reads the plate limits from the settings once, so later changes to the settings do not
		/// reach this instance.
		/// </summary>
		public CutPlateStrategy(IPDSettings pDSettings) : base()
		{
			_pDSettings = pDSettings;
			_minW = _pDSettings.MinBoltedPlateWidth;
			_minAwBolts = _pDSettings.AwBoltsMin;
			_h1GroovedPlate = _pDSettings.H1GroovedPlate;
			_maxT = _pDSettings.MaxPlate;
		}
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			PDDesignData result = null;
			try
			{
				var newCmd = GetCmdData(pDInput, preDesignType);
				PDDesignData pdDesignOutput = new PDDesignData();
				pdDesignOutput.Init(newCmd);
				result = pdDesignOutput;
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Get commamd data (snapshot) based on input.
		/// </summary>
		/// <param name="pDInput"></param>
		/// <param name="preDesignType"></param>
		/// <returns></returns>
		public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			_cutPlateParam = pDInput.Account as ICutPlateParam;
			if (_cutPlateParam == null)
			{
				throw new InvalidOperationException("PreDesignEquationUpdate: " + preDesignType + ", " + GetType()); // only CutPlate can be used inside
			}
			CutPlateData result = null;
			// An account that does not expose CutPlateData as command data gives a null result,
			// and so does a calculation that throws.
			if (_cutPlateParam is ICommandData<CutPlateData> c)
			{
				try
				{
					if (preDesignType == PreDesignType.Predesign)
						result = CalculatePreDesignEquations(c.GetCommand(), pDInput);
					else
					{
						result = CalculateInitDesignEquations(c.GetCommand(), pDInput);
						result = CalculatePreDesignEquations(result, pDInput);
					}
				}
				catch (Exception)
				{
				}
			}

			return result;
		}

		public CutPlateData CalculateInitDesignEquations(CutPlateData newCutPlateData, IPDInput pDInput)
		{
			return newCutPlateData;
		}

		public CutPlateData CalculatePreDesignEquations(CutPlateData newCutPlateData, IPDInput pDInput)
		{
			return newCutPlateData;
		}
	}
}
