/*
 * Builds cleat design data from a pre-design input. Design asks GetCmdData for command data and
 * wraps it in design data from the cleat factory. GetCmdData requires the input's connection
 * parameters to be an ICleatParam and throws otherwise. When those parameters also provide
 * CleatData command data, it derives the result according to the design type. Design swallows
 * every exception, including that ArgumentException, and returns null instead.
 */
namespace SyneLin.Connections.PDesign
{
	using GALVENO.ApplicationSettings.PreDesign;
	using SyneLin.Connections.Data;
	using System;

	public class CleatStrategy : PDStrategyBase
	{
		private readonly IPDSettings _pDSettings;

		/// <summary>
		/// Overwritten on each GetCmdData call, so it holds the parameters of the most recent call
		/// only.
		/// </summary>
		private ICleatParam _cleatParam;

		public CleatStrategy(IPDSettings pDSettings)
		{
			this._pDSettings = pDSettings;
		}

		public override IPDDesignData Design(IPDInput pDInput, PreDesignType preDesignType)
		{
			// Stays null if anything in the try block throws, so a caller gets null rather than an
			// exception.
			IPDDesignData result = null;
			try
			{
				IConnectionCmdData cmdData = this.GetCmdData(pDInput, preDesignType);
				PDDesignData pDDesignData = Factories.CleatDesignDataFactory();
				pDDesignData.SetData(new IConnectionCmdData[]
				{
					cmdData
				});
				result = pDDesignData;
			}
			catch (Exception)
			{
			}
			return result;
		}

		public IConnectionCmdData GetCmdData(IPDInput pDInput, PreDesignType preDesignType)
		{
			this._cleatParam = (pDInput.ConnectionParameters as ICleatParam);
			bool flag = this._cleatParam == null;
			if (flag)
			{
				// The message comes from the string table, formatted with the requested design
				// type.
				throw new ArgumentException(string.Format(Singletons.StringTable.ReadPackedString(21258), new object[]
				{
					preDesignType,
					""
				}));
			}
			// Remains null when the parameters carry no CleatData command data or when the
			// derivation below throws.
			CleatData cleatData = null;
			ICommandData<CleatData> commandData = this._cleatParam as ICommandData<CleatData>;
			bool flag2 = commandData == null;
			if (!flag2)
			{
				try
				{
					// Predesign applies the initial equations to fresh command data, while any
					// other type recalculates first and then applies the same equations to that
					// result.
					bool flag3 = preDesignType == PreDesignType.Predesign;
					if (flag3)
					{
						cleatData = this.ApplyInitDesignEquations(commandData.CreateCommandData(), pDInput);
					}
					else
					{
						cleatData = this.RecalculateDesign(commandData.CreateCommandData(), pDInput);
						cleatData = this.ApplyInitDesignEquations(cleatData, pDInput);
					}
				}
				catch (Exception)
				{
				}
			}
			return cleatData;
		}

		public CleatData CalculateInitDesignEquations(CleatData newCleatData, IPDInput pDInput)
		{
			return newCleatData;
		}

		private CleatData ApplyInitDesignEquations(CleatData cleatData, IPDInput pDInput)
		{
			return cleatData;
		}
	}
}
