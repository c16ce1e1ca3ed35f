/*
 * Runs a bearing check of a concrete block for one load case, using ctx as the shared result
 * object. Initialize copies block, stress and base plate values into ctx. ExecuteChecks then
 * computes average stress, bearing strength, offset and unity check on ctx and sets the pass flag,
 * so Initialize must run first.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.ConnectionCalculator.CrtBlockSupportAreas;
using SyneLin.ConnectionCalculator.CrtBlockSupportAreas.CrtBlockSupportAreaCalculators;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckHK.Calculators
{
	public class ConcreteBlockCalculatorHK
	{

		/// <summary>
		/// Supplied by the caller; each step reads its inputs from it and writes its outputs back
		/// to it.
		/// </summary>
		ConcreteBlockCheckResDataExt ctx;

		public ConcreteBlockCalculatorHK(ConcreteBlockCheckResDataExt ctx)
		{
			this.ctx = ctx;
		}

		public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, KeyValuePair<int, string> lc, IOpenPlate basePlate)
		{
			ctx.Id = crtBlock.UniqueId;
			ctx.Name = crtBlock.Name;
			ctx.LoadCaseId = lc.Key;
			ctx.LoadCase = lc.Value;
			ctx.ConcreteGrade = crtBlock.Material.Name;
			ctx.Nsd = crtStressData.NormalForceResultant;
			ctx.Aeff2 = crtStressData.SupportingArea;
			ctx.Fck = crtBlock.Material.Fc;
			// A missing base plate gives thickness 0.
			ctx.BasePlateThickness = basePlate?.Thickness ?? 0;
			// fy is also 0 when the plate's material is not an IMatSteel.
			ctx.BasePlateFy = (basePlate?.Material as GALVENO.StructModel.Libraries.Material.IMatSteel)?.fy ?? 0;
		}

		#region Extension

		private void CalculateAeffOffset()
		{
			CrtBlockSupportAreaCalculatorHK clcAeffOffset = new CrtBlockSupportAreaCalculatorHK();
			OffsetCalcInputData data = new OffsetCalcInputData
			{ 
				BasePlateThickness = ctx.BasePlateThickness, 
				BasePlateFy = ctx.BasePlateFy,
				CrtBlockFck= ctx.Fck
			};
			ctx.EffAreaOffset = clcAeffOffset.GetOffsetHK(data);
		}

		private void CalculateConcreteBlockAverageStress()
		{
			// For example, Nsd 90 over Aeff2 10 gives 9. A zero Aeff2 yields infinity or NaN under
			// double division rather than an exception.
			ctx.AverageStress = ctx.Nsd / ctx.Aeff2;
		}

		private void CalculateConcreteBlockCompressiveResistance()
		{
			// For example, Fck 30 gives 18.
			ctx.CrtBearingStrength = 0.6 * ctx.Fck;
		}

		#endregion

		public void ExecuteChecks()
		{
			// When zero stress areas are reported, every calculation is skipped and the status
			// comes from the MaxUnityCheck that ctx already holds.
			bool hasConcreteBlockZeroStressAreas = ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx);
			if (!hasConcreteBlockZeroStressAreas)
			{
				CalculateConcreteBlockAverageStress();
				CalculateConcreteBlockCompressiveResistance();
				CalculateAeffOffset();
				UnityCheckStress();
				MaxUnityCheckExt();
			}

			CheckStatusExt();
		}

		#region Calculation steps methods

		public void UnityCheckStress()
		{
			// With the figures above, 9 / 18 = 0.5.
			ctx.UnityCheckStress = ctx.AverageStress / ctx.CrtBearingStrength;
		}

		#endregion Calculation steps methods

		#region Extensions calculation

		public void MaxUnityCheckExt()
		{
			ctx.MaxUnityCheck = ctx.UnityCheckStress;
		}

		public void CheckStatusExt()
		{
			// A unity check of exactly 1 still passes.
			ctx.CheckStatus = ctx.MaxUnityCheck <= 1d;
		}

		#endregion
	}
}
