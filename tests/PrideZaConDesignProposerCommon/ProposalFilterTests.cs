using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConDesignProposer.Common;
using SyneLin.OpenModel;
using Xunit;

namespace Tests.PrideZaConDesignProposerCommon
{
	/// <summary>
	/// The design items a proposal keeps for a connection (ProposalFilter against the options made from
	/// the connection's typology), and the search document of an item.
	/// </summary>
	public class ProposalFilterTests
	{
		private static readonly Guid privateSet = Guid.NewGuid();

		private static ConDesignItem Item(string name, ContinuityType bearing, int connected, ManufacturingTypes manufacturing, double inclination = 0)
		{
			var item = new ConDesignItem { Name = name, ConDesignItemId = Guid.NewGuid(), ConDesignSetId = Guid.Parse(Constants.PrideZaDesignSetID) };
			item.DesignData.Typology.BearingMember = new BearingMemberData { ContinuityType = bearing, Inclination = inclination, CssMetaData = new CssData { FormCode = FormCode.Unknown, Type = "I" } };
			for (int i = 0; i < connected; i++)
			{
				item.DesignData.Typology.ConnectedMembers.Add(new ConnectedMemberData { TypologicalSectorCode = 2, CssMetaData = new CssData { FormCode = FormCode.Unknown, Type = "I" } });
			}
			item.DesignData.Manufacture.ManufacturingType = manufacturing;
			return item;
		}

		[Fact]
		public void ItemsOfOtherTypologyOrLackingARequiredOperationAreLeftOut()
		{
			ConTypology required = Item("required", ContinuityType.Left, 1, 0).DesignData.Typology;
			required.ConnectedMembers[0].CssMetaData.FormCode = FormCode.Any;
			var options = ProposalFilteringOptions.FromRequiredTypology(required, CountryCode.ECEN);
			options.Bolted = TripleState.Must;
			ConDesignItem kept = Item("kept", ContinuityType.Left, 1, ManufacturingTypes.Bolted | ManufacturingTypes.Welded);
			ConDesignItem inPrivateSet = Item("private", ContinuityType.Left, 1, ManufacturingTypes.Bolted);
			inPrivateSet.ConDesignSetId = privateSet;
			ConDesignItem withPinGrid = Item("pin grid", ContinuityType.Left, 1, ManufacturingTypes.Bolted);
			withPinGrid.DesignData.Manufacture.OperationsInfo.PinGrid = new PinGrid { Count = 1 };
			var items = new List<IConDesignItem>
			{
				Item("two members", ContinuityType.Left, 2, ManufacturingTypes.Bolted),
				Item("bearing ends", ContinuityType.None, 1, ManufacturingTypes.Bolted),
				Item("welded only", ContinuityType.Left, 1, ManufacturingTypes.Welded),
				kept,
				withPinGrid,
				inPrivateSet,
			};
			var reasons = new List<string>();

			IEnumerable<IConDesignItem> filtered = new ProposalFilter().FilterItems(items, options, id => id == privateSet ? ConDesignSetType.Private : ConDesignSetType.Company, (m, a) => { }, (m, a) => reasons.Add(m));
			Assert.Equal(new[] { "kept", "private" }, filtered.Select(i => i.Name).ToArray());
			Assert.Contains(reasons, r => r.Contains("members count 2 does not match"));
			Assert.Contains(reasons, r => r.Contains("continuity type None does not match"));
			Assert.Contains(reasons, r => r.Contains("does not have a {Property} required by filter"));

			// the private sets switched off: its item goes too; the built-in set's stays
			options.DesignSetTypeFilterCriteria = new DesignSetTypeFilterCriteria { PrivateSet = false };
			Assert.Equal(new[] { "kept" }, new ProposalFilter().FilterItems(items, options, id => id == privateSet ? ConDesignSetType.Private : ConDesignSetType.Company, (m, a) => { }, (m, a) => { }).Select(i => i.Name).ToArray());
		}

		[Fact]
		public void ItemWithoutOperationsInfoIsKeptOutsideTheAmericanCode()
		{
			var options = ProposalFilteringOptions.FromRequiredTypology(Item("required", ContinuityType.Left, 1, 0).DesignData.Typology, CountryCode.ECEN);
			ConDesignItem item = Item("no operations", ContinuityType.Left, 1, ManufacturingTypes.Bolted);
			item.DesignData.Manufacture.OperationsInfo = null;

			IEnumerable<IConDesignItem> filtered = new ProposalFilter().FilterItems(new IConDesignItem[] { item }, options, id => ConDesignSetType.Company, (m, a) => { }, (m, a) => { });
			Assert.Equal(new[] { "no operations" }, filtered.Select(i => i.Name).ToArray());
		}

		[Fact]
		public void ItemsAreOrderedByTheInclinationOfTheirBearingMember()
		{
			var options = ProposalFilteringOptions.FromRequiredTypology(Item("required", ContinuityType.Left, 1, 0, 0.5).DesignData.Typology, CountryCode.ECEN);
			var items = new IConDesignItem[] { Item("far", ContinuityType.Left, 1, 0, 2.0), Item("near 80", ContinuityType.Left, 1, 0, 1.5), Item("within 10", ContinuityType.Left, 1, 0, 0.6) };

			Assert.Equal(new[] { "within 10", "near 80", "far" }, new ProposalFilter().OrderItemsByTypologyRelevance(items, options, (m, a) => { }).Select(i => i.Name).ToArray());
		}

		[Fact]
		public void SearchDocumentHoldsTheMembersAndTheFeaturesOfTheItem()
		{
			ConDesignItem item = Item("end plate", ContinuityType.Left, 2, ManufacturingTypes.Bolted | ManufacturingTypes.Welded, 1.2);
			item.DesignData.Manufacture.OperationsInfo.EndPlate = new EndPlate { Count = 1 };
			item.DesignData.Manufacture.OperationsInfo.Stiffener = new Stiffener { Count = 0 };

			CdiDocument document = item.ToCdiDocument();
			Assert.Equal(StructMemberType.Beam, document.BearingMember.MemberType);
			Assert.Equal(2, document.ConnectedMemberCount);
			Assert.True(document.Member2.Exist);
			Assert.False(document.Member3.Exist);
			Assert.Equal(new[] { FeatureTypes.EndPlate, FeatureTypes.EndPlateGroup, FeatureTypes.Bolt, FeatureTypes.Weld }, document.Features);
			Assert.Equal("[I][I][I]", item.DesignData.Typology.GetExtendedTypologyCode());
		}
	}
}
