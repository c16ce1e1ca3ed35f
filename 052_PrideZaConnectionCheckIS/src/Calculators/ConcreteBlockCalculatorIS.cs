/*
 * Runs the concrete compression check under a base plate for one block and load case, writing into
 * the caller's ctx object. Initialize copies the block, stress resultant, areas, concrete
 * strength, base plate data and selected clause into ctx. ExecuteChecks skips the calculation when
 * the helper reports zero stress areas. Otherwise it picks the IS 800 or IS 456 calculator by
 * clause, has it fill factors, average stress and bearing strength, and then takes unity as stress
 * over strength. The pass status is always set.
 */
using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Data;
using GALVENO.Services.Setup.Steel.IND;
using PrideZa.ConnectionCheckIS.Calculators.ConcreteBlock;

namespace PrideZa.ConnectionCheckIS.Calculators
{
	public class ConcreteBlockCalculatorIS
    {
		private ConcreteBlockCheckResDataExt ctx;
		private IConcreteBlock concreteBlock;
		private ConcreteBlockStressData crtStressData;
		private ISteelSetupIND steelSetup;

		public ConcreteBlockCalculatorIS(ConcreteBlockCheckResDataExt ctx)
		{
			this.ctx = ctx;
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="crtBlock"></param>
		/// <param name="crtStressData"></param>
		/// <param name="lc"></param>
		/// <param name="steelSetup"></param>
		/// <param name="basePlate"></param>
		/// <param name="crtCompCheckIS"></param>
		public void Initialize(IConcreteBlock crtBlock,
			ConcreteBlockStressData crtStressData,
			KeyValuePair<int, string> lc,
			ISteelSetupIND steelSetup,
			IOpenPlate basePlate,
			CrtCompCheckIS crtCompCheckIS)
        {
			this.concreteBlock = crtBlock;
			this.crtStressData = crtStressData;
			this.steelSetup = steelSetup;

			ctx.Id = crtBlock.UniqueId;
			ctx.Name = crtBlock.Name;
			ctx.LoadCaseId = lc.Key;
			ctx.LoadCase = lc.Value;

			ctx.ConcreteGrade = crtBlock.Material.Name;
			ctx.Nsd = crtStressData.NormalForceResultant;
			ctx.Aeff = crtStressData.SupportingArea;
			ctx.Aeff2 = crtStressData.StressArea;
			ctx.Fck = crtBlock.Material.Fc;
			// A null base plate gives thickness 0, and a missing or non-steel material gives fy 0.
			ctx.BasePlateThickness = basePlate?.Thickness ?? 0;
			ctx.BasePlateFy = (basePlate?.Material as GALVENO.StructModel.Libraries.Material.IMatSteel)?.fy ?? 0;
			ctx.CrtCompCheckIS = crtCompCheckIS;
		}

		private IConcreteBlockCalculatorIS GetCodeSpecificCalculator()
        {
            switch (ctx.CrtCompCheckIS)
            {
				case CrtCompCheckIS.IS800_Cl_7_4:
					return new ConcreteBlockCalculatorIS800();
				case CrtCompCheckIS.IS456_Cl_34_4:
					return new ConcreteBlockCalculatorIS456();
				// Any clause value other than the two listed is handled like IS800_Cl_7_4.
				default:
					return new ConcreteBlockCalculatorIS800();
			}
        }

		/// <summary>
		/// Execute checks
		/// </summary>
		public void ExecuteChecks()
		{
			// Do not calculate when plate or load case is skipped
			if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
			{
				// Get calculator based on code settings
				IConcreteBlockCalculatorIS codeSpecificCalculator = GetCodeSpecificCalculator();
				codeSpecificCalculator.GetFactors(ctx, steelSetup);
				codeSpecificCalculator.CalculateConcreteBlockAverageStress(ctx);
				codeSpecificCalculator.CalculateConcreteBlockCompressiveResistance(ctx);
				// UnityCheckStress reads AverageStress and CrtBearingStrength, so it runs after
				// the code-specific calls.
				UnityCheckStress();
				MaxUnityCheckExt();
			}

			// This also runs for skipped cases, where it uses whatever MaxUnityCheck ctx already
			// holds.
			CheckStatusExt();
		}

		public void UnityCheckStress()
		{
			// Example: an average stress of 8 over a bearing strength of 12 gives 0.667.
			ctx.UnityCheckStress = ctx.AverageStress / ctx.CrtBearingStrength;
		}

		public void MaxUnityCheckExt()
		{
			ctx.MaxUnityCheck = ctx.UnityCheckStress;
		}

		public void CheckStatusExt()
		{
			// A unity check of exactly 1 still passes.
			ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
		}
	}
}
