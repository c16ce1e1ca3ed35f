using System;
using CountryCode = GALVENO.CountryCode;
using GALVENO.Common;
using GALVENO.Services.Setup;
using GALVENO.StructModel.CodeEditions;
using PrideZa;
using SyneLin.WsLibCssService;
using Xunit;
using OmCountryCode = SyneLin.OpenModel.CountryCode;

namespace Tests.GALVENO006
{
	public class CountryCodeTests
	{
		[Fact]
		public void Country_codes_convert_between_open_model_common_code_and_code_type()
		{
			Assert.Equal(OmCountryCode.TypeEN, OmCountryCode.TypeEN.GetCountryCode().GetOpenModelCountryCode());
			// AASHTO has no open-model value of its own.
			Assert.Equal(OmCountryCode.TypeAISC, CountryCode.TypeAASHTO.GetOpenModelCountryCode());
			Assert.Equal(CodeType.CAN, CountryCode.CAN.ToCodeType());
			Assert.Equal(CountryCode.EN, CodeType.Unknown.GetCountryCode());
			Assert.Throws<NotImplementedException>(() => CountryCode.TypeBS.GetCodeType());
		}

		[Fact]
		public void Code_names_and_flags()
		{
			// WPF registers the pack: scheme when it starts; the flags are pack URIs.
			_ = System.IO.Packaging.PackUriHelper.UriSchemePack;

			Assert.Equal("HKG", CountryCode.TypeHK.GetCodeName());
			Assert.Equal(string.Empty, CountryCode.Nothing.GetCodeName());
			Assert.Equal("EN", CodeType.Unknown.GetCodeName());
			Assert.EndsWith("/ca.png", CountryCode.TypeCSA.GetCodeFlag().OriginalString);
			// An annex without its own image falls back to the EU flag.
			Assert.EndsWith("/eu.png", NationalAnnexCode.Denmark.GetNationalAnnexFlag().OriginalString);
		}

		[Fact]
		public void Annex_codes_convert_both_ways_and_french_has_no_annex_type()
		{
			Assert.Equal(NationalAnnexCode.Poland, NationalAnnexCode.Poland.GetAnnexType().GetNationalAnnexCode());
			Assert.Throws<NotImplementedException>(() => NationalAnnexCode.French.GetAnnexType());
		}

		[Fact]
		public void Design_codes_convert_to_the_connection_analysis_code_of_their_country()
		{
			Assert.Equal(global::AnalysisModel.ConnectionDesignCode.RUS, CodeType.RUS_SNIP.ToConnectionAnalysisDesignCode());
			Assert.Equal(global::AnalysisModel.ConnectionDesignCode.AUS, CodeType.AUS.ToConnectionAnalysisDesignCode());
		}
	}

#pragma warning disable CS0618 // the old edition classes are read to migrate old projects
	public class CodeEditionTests
	{
		[Fact]
		public void Invalid_editions_are_replaced_by_the_defaults_of_the_code()
		{
			var data = new CodeEditionData { SteelEdition = SteelCodeEdition.AISC_360_16_LRFD };

			Assert.False(CodeEditionDataHelper.AreValid(data, CodeType.Canada));
			CodeEditionData valid = CodeEditionDataHelper.GetValidOrDefault(data, CodeType.Canada);
			Assert.Equal(SteelCodeEdition.CSA_S16_14, valid.SteelEdition);
			Assert.True(CodeEditionDataHelper.AreValid(valid, CodeType.Canada));
		}

		[Fact]
		public void Old_american_subcode_migrates_to_the_steel_edition()
		{
			var projectInfo = new ProjectInfo
			{
				CountryCode = CountryCode.USA,
				CodeEditionData = new CodeEditionDataAmerica { SteelCodeEdition = AmericanSubcode.ASD10 },
			};

			CodeEditionDataMigrator.MigrateCodeEditionDataForVersion33(projectInfo);

			Assert.Equal(SteelCodeEdition.AISC_360_10_ASD, projectInfo.CodeEditionData.SteelEdition);
			Assert.Equal(ConcreteCodeEdition.ACI_318_14, projectInfo.CodeEditionData.ConcreteEdition);
			Assert.IsNotType<CodeEditionDataAmerica>(projectInfo.CodeEditionData);
		}

		[Fact]
		public void Design_code_specification_joins_the_labels_or_falls_back_to_the_code_name()
		{
			var data = new CodeEditionData
			{
				SteelEdition = SteelCodeEdition.AISC_360_16_LRFD,
				ConcreteEdition = ConcreteCodeEdition.ACI_318_19,
			};

			Assert.Equal("AISC 360-16 (LRFD) / ACI 318-19", CodeEditionHelper.GetDesignCodeSpecification(data, CodeType.American));
			Assert.Equal("EN", CodeEditionHelper.GetDesignCodeSpecification(new CodeEditionData(), CodeType.EN1993));
		}

		[Fact]
		public void Edition_string_of_the_old_edition_data()
		{
			Assert.Equal("CSA S16-14", GALVENO.CodeEditionDataHelper.GetCodeEditionStringByCodeType(
				GALVENO.CodeEditionDataCanada.Default, CodeType.Canada));
			Assert.Equal(string.Empty, GALVENO.CodeEditionDataHelper.GetCodeEditionStringByCodeType(null, CodeType.EN1993));
		}
	}
#pragma warning restore CS0618

	public class ProjectTypeTests
	{
		[Fact]
		public void A_project_opens_only_in_the_application_that_created_it()
		{
			var projectInfo = new ProjectInfo { IdeaApplicationType = IdeaApplicationType.Beam };

			Assert.True(IdeaProjectVisibility.IsVisibleInMember(projectInfo.IdeaApplicationType));
			projectInfo.ValidateApplicationType(IdeaApplicationType.Beam);
			Assert.Throws<InvalidOperationException>(() => projectInfo.ValidateApplicationType(IdeaApplicationType.Checkbot));
			new ProjectInfo().ValidateApplicationType(IdeaApplicationType.Checkbot);
		}
	}
}
