using System.Collections.Generic;
using System.Linq;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Connections.Data;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Results.Checks;
using GALVENO.WsTypes;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.Common.Parameters;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.GALVENO006
{
	public class DetailingTests
	{
		[Fact]
		public void The_worst_broken_rule_decides_the_status()
		{
			var checks = new DetailingChecksBolt();
			Assert.True(checks.IsDetailingStatusForReportOK());

			checks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldIsTooBigDeepPenetrationNecessary(0.02));
			Assert.Equal(DetailingCheckCategory.Information, checks.DecisiveDetailingCheckCategory);
			Assert.True(checks.IsDetailingStatusForReportOK());

			checks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooSmallRecommended(0.003));
			Assert.Equal(DetailingCheckCategory.Warning, checks.DecisiveDetailingCheckCategory);
			Assert.False(checks.IsDetailingStatusForReportOK());
			Assert.False(checks.ShouldDetailingCheckControlOverallStatus);

			checks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckWeldTooShort(0.04));
			Assert.True(checks.ShouldDetailingCheckControlOverallStatus);
			Assert.Equal(DetailingCheckType.WeldTooShort, checks.Results.Last().DetailingCheckType);
		}
	}

	public class WeldAndAnchorTests
	{
		[Fact]
		public void Weld_size_default_follows_the_design_code()
		{
			Assert.Equal(WeldSizeType.ThroatThickness, WeldSizeType.Default.GetValidWeldSizeTypeOrDefaultAccToDesignCode(CodeType.EN1993));
			Assert.Equal(WeldSizeType.LegSize, WeldSizeType.Default.GetValidWeldSizeTypeOrDefaultAccToDesignCode(CodeType.AISC360));
			Assert.Equal(WeldSizeType.LegSize, WeldSizeType.LegSize.GetValidWeldSizeTypeOrDefaultAccToDesignCode(CodeType.EN1993));
			Assert.Throws<UnexpectedWeldSizeTypeException>(() => WeldSizeType.Default.IsLegSize());
		}

		[Fact]
		public void Weld_shapes()
		{
			Assert.True(WeldTypeCode.DoubleFillet.IsFrontFillet() && WeldTypeCode.DoubleFillet.IsRearFillet());
			Assert.False(WeldTypeCode.FilletRear.IsFrontFillet());
			Assert.True(WeldTypeCode.PJPRear.IsRear());
			Assert.True(WeldTypeCode.Rear.HasNoShape());
			Assert.False(WeldTypeCode.Bevel.HasNoShape());
		}

		[Fact]
		public void Cast_in_anchors()
		{
			Assert.True(AnchorType.Hook.IsCastInAnchor());
			Assert.False(AnchorType.Straight.IsCastInAnchor());
			Assert.True(ShearForceTransferMethods.ShearIron.IsShearForceTransferedByShearLug());
		}
	}

	public class CheckResultTests
	{
		private class Res : IResultCheckBase
		{
			public CheckResult Result { get; set; }
			public double CheckValue { get; set; }
		}

		[Fact]
		public void The_worst_result_wins()
		{
			var results = new List<Res>
			{
				new Res { Result = CheckResult.Passed, CheckValue = 0.9 },
				new Res { Result = CheckResult.Failed, CheckValue = 1.2 },
				new Res { Result = CheckResult.PassedWithWarnings, CheckValue = 0.5 },
			};

			Assert.Same(results[1], CheckResultHelper.FirstResultByOrder(results));
			Assert.Same(results[1], CheckResultHelper.MaxChekValue(results));
			Assert.True(results[0].ComparePriority(results[2]) < 0);
			Assert.True(new Res { Result = CheckResult.NotDone }.ComparePriority(results[1]) > 0);
			Assert.Null(CheckResultHelper.FirstResultByOrder(new List<Res> { new Res { Result = CheckResult.CheckIsOff } }));
		}
	}

	public class AppliedTemplateTests
	{
		[Fact]
		public void Copying_a_template_twice_into_the_same_target_leaves_one_copy_of_each_entry()
		{
			var from = new AppliedTemplate();
			from.PredictionParameters.Parameters.Add(new ParameterData { Id = 1 });
			from.PredictionParameters.MemberMappings.Add(new MemberPredictorParameter { MemberName = "B1" });
			var to = new AppliedTemplate();

			AppliedTemplate.Copy(from, to);
			AppliedTemplate.Copy(from, to);

			Assert.Equal(1, Assert.Single(to.PredictionParameters.Parameters).Id);
			Assert.Equal("B1", Assert.Single(to.PredictionParameters.MemberMappings).MemberName);
		}

		[Fact]
		public void A_copy_of_prediction_parameters_keeps_their_id()
		{
			var to = new PredictionParameters();

			PredictionParameters.Copy(new PredictionParameters { Id = 7 }, to);

			Assert.Equal(7, to.Id);
		}
	}
}
