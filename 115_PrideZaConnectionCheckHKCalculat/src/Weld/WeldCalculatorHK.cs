/*
 * Checks one weld for one load case under the Hong Kong code, using ctx as the shared result
 * object. Initialize copies weld properties, material strength and the load case into ctx and
 * picks a calculation method. ExecuteChecks then sets design strengths, lets that method compute
 * stresses, derives the total length, takes the unity check and sets the pass flag. A strength
 * nonconformity recorded along the way overrides the unity check.
 */
using AnalysisModelCreatorConnection;
using AnalysisModelCreatorConnection.GenericCalculators;
using GALVENO.Connections.Data.Detailing;
using ConModeler.ConnectionData.ResultDataItems;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.CrtStresses.StressDistribution;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.CheckExport;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.Enums;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheckHK.Calculators.Plate;
using PrideZa.ConnectionCheckHK.Calculators.Weld;
using PrideZa.ConnectionCheckHK.Data;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckHK.Calculators.Weld
{
	public class WeldCalculatorHK
	{
		readonly WeldCheckResDataExt ctx;
		private IOpenWeld weld;
		/// <summary>
		/// Stress values per weld element; their count also scales the total weld length.
		/// </summary>
		WeldStressValuesElements weldStressElems;
		private IWeldCalculationMethodHK weldCalculationMethodHK;

		public WeldCalculatorHK(WeldCheckResDataExt ctx)
		{
			this.ctx = ctx;
		}

		public void Initialize(IOpenWeld weld, WeldStressValuesElements wldStressElems, KeyValuePair<int, string> lc, IConnectionSetup connectionSetup)
		{
			this.weld = weld;
			weldStressElems = wldStressElems;
			ctx.Id = weld.UniqueId;
			ctx.Name = weld.Name;
			ctx.MaterialName = weld.Material.Name;
			ctx.WeldType2 = weld.WeldType;
			ctx.LoadCaseId = lc.Key;
			ctx.LoadCase = lc.Value;
			ctx.Thickness = CalculatorUtil.GetWeldThickness(weld);
			ctx.Fuw = AnalysisModelCreatorOperations.GetWeldMaterialFu(weld);
			ctx.WeldCheckMethodHK = connectionSetup.WeldCheckMethodHK;
			weldCalculationMethodHK = SetCalculationMethod();
		}

		public void ExecuteChecks()
		{
			SetWeldDesignStrength();
			weldCalculationMethodHK.Calculate(ctx, weldStressElems);
			GetWeldLength();
			weldCalculationMethodHK.UnityCheckWeldExt(ctx);
			MaxUnityCheckExt();
			CheckStatusExt();
		}

		/// <summary>
		/// GetWeld length
		/// </summary>
		private void GetWeldLength()
		{
			// Total length is the per-element length times the element count, e.g. 25 × 8 = 200.
			// LengthElem is read only after the calculation method has run.
			ctx.Length = ctx.LengthElem * weldStressElems.Count;
		}

		/// <summary>
		/// Set Weld Calculation Method 
		/// </summary>
		private IWeldCalculationMethodHK SetCalculationMethod()
		{
			// Returns the simplified method for every connection setup.
			return new WeldSimplifiedCalculationMethodHK();
			
		}

		/// <summary>
		/// Set the weld design strength.
		/// </summary>
		private void SetWeldDesignStrength()
		{
			ctx.IsEcenWeldMaterialAndElectrode = GenericCalculatorHK.IsEnElectrode(weld);
			(double Rnd, double Ue, double Us, bool IsWeldDesignStrengthTableValue) = GenericCalculatorHK.GetWeldDesignStrength(weld);
			ctx.Rnd = Rnd;
			ctx.Ue = Ue;
			ctx.Us = Us;
			ctx.IsWeldDesignStrengthTableValue = IsWeldDesignStrengthTableValue;
			
			// This applies only to welds not flagged by IsEnElectrode. For those, an Ue below Us
			// records a maximum ultimate strength nonconformity, and the container is created on
			// first use.
			if (!ctx.IsEcenWeldMaterialAndElectrode)
			{
				if (ctx.Ue < ctx.Us)
				{
					ctx.ChecksNonconformities ??= new DetailingChecksWeld(CodeType.HongKong, weld);
					ctx.ChecksNonconformities.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldMaximumUltimateStrength(Us));
				}
			}
		}
		
		#region Extension

		private void MaxUnityCheckExt()
		{
			ctx.MaxUnityCheck = ctx.UnityCheckWeld ;
		}

		private void CheckStatusExt()
		{
			// The == true comparison treats a null container or a null result list as having no
			// nonconformity. A recorded one fails the weld whatever its unity check.
			if (ctx.ChecksNonconformities?.Results?.Any(x=>x.DetailingCheckType == DetailingCheckType.WeldMaximumUltimateStrength) == true)
			{
				ctx.CheckStatus = false;
			}
			else
			{
				// The comparison is strict, so a unity check of exactly 1 fails here.
				ctx.CheckStatus = ctx.MaxUnityCheck < 1d;
			}
		}
		
		#endregion
	}
}
