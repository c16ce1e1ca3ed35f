using System;
using System.Linq;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;

namespace SyneLin.Connections.PDesign
{
	/// <summary>
	/// General weld strategy.
	/// </summary>
	public class GeneralWeldStrategy : PDStrategyBase
	{
		readonly IPDSettings _pDSettings;
		IGeneralWeldParam generalWeldParam;

		/// <summary>
		/// Initializes a new instance of the <see cref="GeneralWeldStrategy"/> class.
		/// </summary>
		/// <param name="pDSettings">PDSettings.</param>
		public GeneralWeldStrategy(IPDSettings pDSettings)
		{
			_pDSettings = pDSettings;
		}

		/// <summary>
		/// Designs or modify general weld.
		/// </summary>
		/// <returns>The predesign data.</returns>
		/// <param name="pDInput">IPDInput.</param>
		/// <param name="preDesignType">PreCreate or PreDesign.</param>
		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			// Stays null when any step throws, so callers must handle a null result.
			IPDDesignData output = null;
			try
			{
				var generalWeldData = GetCmdData(pDInput, preDesignType);

				var pdd = PDDesignData.Create();
				pdd.SetCmdData(new IConnectionCmdData[] { generalWeldData });

				output = pdd;
			}
			catch (Exception)
			{
				//logging is not necessary
			}

			return output;
		}

		/// <summary>
		/// Gets the cmd data.
		/// </summary>
		/// <returns>The general weld cmd data.</returns>
		/// <param name="pDInput">IPDInput.</param>
		/// <param name="preDesignType">PreCreate or PreDesigN.</param>
		public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			// This field is read by CalculatePreDesignEquations, so GetCmdData must run before it.
			generalWeldParam = ConnParameters.FromString(pDInput) as IGeneralWeldParam;
			if (generalWeldParam == null)
			{
				throw new NotImplementedException(string.Format(Resources.KnownBugPreDesignTypeNotImplemented, preDesignType, GetType()));
			}

			GeneralWeldData newGeneralWeldData = null;

			var equalLengthPl = generalWeldParam as ICommandData<GeneralWeldData>;
			if (equalLengthPl != null)
			{
				if (preDesignType == PreDesignType.Predesign)
					newGeneralWeldData = CalculatePreDesignEquations(equalLengthPl.GetCommandData(), pDInput);
				else
				{
					// Any type other than Predesign runs the init equations first and then the
					// pre-design equations on their result.
					newGeneralWeldData = CalculateInitDesignEquations(equalLengthPl.GetCommandData(), pDInput);
					newGeneralWeldData = CalculatePreDesignEquations(newGeneralWeldData, pDInput);
				}
			}

			// Null when the parameters carry no GeneralWeldData; an exception from an equation is passed on.
			return newGeneralWeldData;
		}

		public GeneralWeldData CalculateInitDesignEquations(GeneralWeldData newGeneralWeldData, IPDInput pDInput)
		{
			return newGeneralWeldData;
		}

		public GeneralWeldData CalculatePreDesignEquations(GeneralWeldData newGeneralWeldData, IPDInput pDInput)
		{
			// Only welds that belong to the selected beam take part.
			var welds = pDInput.PartsModel.AllWelds.Where((cb) => cb.OriginType == generalWeldParam.SelectedBeam);

			if (welds.Any())
			{
				// Starting at 0 means only throats greater than zero can win. If all are zero, the
				// thickness becomes 0 and the material stays empty.
				var max = 0.0;
				var material = "";
				foreach (var weld in welds)
				{
					double throat = weld.GetThicknessForWeldRatioCheck(_pDSettings, pDInput.CodeSettings.CodeType, 0, WeldLoadType.OnWeldAxis).Value;
					// A throat must beat the current maximum by more than the tolerance. With
					// equal throats, the material comes from the first weld found.
					if (IsGreater(throat, max, 1e-10))
					{
						max = throat;
						IMaterial _;
						material = weld.GetMaterial(out _);
					}
				}

				// The thickness is always overwritten with the largest throat, whatever was there
				// before.
				newGeneralWeldData.Weld.Thickness = max;
				var isAISC36016or20168 = pDInput.CodeSettings.CodeType == CodeType.AISC360_16 || pDInput.CodeSettings.CodeType == CodeType.CISC;
				// The material is copied only for AISC360_16 or CISC, and only when the user has
				// not already set one.
				if (string.IsNullOrEmpty(newGeneralWeldData.Weld.Material) && isAISC36016or20168)
					newGeneralWeldData.Weld.Material = material;
			}

			return newGeneralWeldData;
		}
	}
}
