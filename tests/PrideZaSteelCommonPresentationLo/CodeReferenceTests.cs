using ConModeler.ConnectionPlugIn;
using CodeEditionData = GALVENO.CodeEditionData;
using CodeEditionDataAmerica = GALVENO.CodeEditionDataAmerica;
using CodeEditionDataCanada = GALVENO.CodeEditionDataCanada;
using GALVENO.StructModel.CodeEditions;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Factory;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaSteelCommonPresentationLo
{
	public class CodeReferenceTests
	{
		private static readonly CodeReferenceFactory Factory = new CodeReferenceFactory(new CodeReferenceLoader());

		private static ConnectionHeaderData Header(CodeType code, CodeEditionData edition)
		{
			var header = new ConnectionHeaderData { DesignCode = code };
			header.CreateCodeDependentDataDefault(edition);
			return header;
		}

		// The clause of the bolt spacing and edge distances: EN 1993-1-8 for both European codes,
		// AISC 360 J3.3/J3.4 of the connection's edition, nothing for a code without provider.
		[Fact]
		public void ClauseTextFollowsTheCodeFamilyAndEdition()
		{
			Assert.Equal("EN 1993-1-8 – Table 3.3", Factory.GetCodeReferenceProvider(Header(CodeType.EN, null)).GetSteel(ReferenceSteel.CodeReferenceID_495));
			Assert.Equal("EN 1993-1-8 – 4.5.2(2)", Factory.GetCodeReferenceProvider(Header(CodeType.EN_Generation_1, null)).GetSteel(ReferenceSteel.CodeReferenceID_497));

			var aisc22 = Factory.GetCodeReferenceProvider(Header(CodeType.AISC, new CodeEditionDataAmerica { SteelCodeEdition = AmericanSubcode.ASD22 }));
			Assert.Equal("AISC 360-22 – J3.3, J3.4", aisc22.GetSteel(ReferenceSteel.CodeReferenceID_485));
			Assert.Equal("AISC 360-10 – J2.1", Factory.GetCodeReferenceProvider(Header(CodeType.AISC, new CodeEditionDataAmerica { SteelCodeEdition = AmericanSubcode.LRFD10 })).GetSteel(ReferenceSteel.CodeReferenceID_494));
			// The American provider is given no concrete edition: its concrete lookups are empty.
			Assert.Equal(string.Empty, aisc22.GetConcrete(ReferenceConcrete.AnchorTensionResistance));

			Assert.Equal("CSA S16-19 – 22.3.1, 22.3.2", Factory.GetCodeReferenceProvider(Header(CodeType.CSA, new CodeEditionDataCanada { SteelCodeEdition = CanadianCodeEdition.CSA19 })).GetSteel(ReferenceSteel.CodeReferenceID_495));
			Assert.Null(Factory.GetCodeReferenceProvider(Header(CodeType.AUS, null)));
		}

		// The concrete clauses follow the connection's ACI 318 edition.
		[Fact]
		public void ConcreteClauseFollowsTheConcreteEdition()
		{
			foreach (var (edition, clause) in new[] { (ConcreteCodeEdition.ACI_318_19, "ACI 318-19 – 17.6.1"), (ConcreteCodeEdition.ACI_318_14, "ACI 318-14 – 17.4.1") })
			{
				ConnectionHeaderData header = Header(CodeType.AISC, new CodeEditionDataAmerica { SteelCodeEdition = AmericanSubcode.LRFD16 });
				header.GetAISCData().CodeEditionData.ConcreteCodeEdition = edition;
				Assert.Equal(clause, Factory.GetCodeReferenceProvider(header).GetConcrete(ReferenceConcrete.AnchorTensionResistance));
			}
		}
	}
}
