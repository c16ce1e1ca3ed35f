using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using ConDesignBrowserUI;
using ConDesignBrowserUI.ViewModel;
using PrideZa.ConDesignProposer.Common;
using SyneLin.OpenModel;
using Xunit;

namespace Tests.ConDesignBrowserUI
{
	/// <summary>
	/// The design browser's filter bar writes the user's choices into the proposal's filtering
	/// options, which the proposal filter (070) applies to the design items.
	/// </summary>
	public class FilterBarTests
	{
		private static ConDesignItem Item(string name, int connected, ManufacturingTypes manufacturing, string code = "ECEN")
		{
			var item = new ConDesignItem { Name = name, DesignCode = code, ConDesignItemId = Guid.NewGuid(), ConDesignSetId = Guid.Parse(Constants.PrideZaDesignSetID) };
			item.DesignData.Typology.BearingMember = new BearingMemberData { ContinuityType = ContinuityType.Left, CssMetaData = new CssData { FormCode = FormCode.Unknown, Type = "I" } };
			for (int i = 0; i < connected; i++)
			{
				item.DesignData.Typology.ConnectedMembers.Add(new ConnectedMemberData { TypologicalSectorCode = 2, CssMetaData = new CssData { FormCode = FormCode.Any, Type = "I" } });
			}
			item.DesignData.Manufacture.ManufacturingType = manufacturing;
			return item;
		}

		[Fact]
		public void The_filter_bar_keeps_the_items_of_the_current_typology_and_code_without_welds()
		{
			ConTypology current = Item("current", 1, 0).DesignData.Typology;
			var options = new ProposalFilteringOptions(CountryCode.ECEN);
			var bar = new FilterBarVM(current, options, "ECEN", new Selection(), null);

			bar.Topology = TopologyFilter.Current;
			bar.Welded = TripleState.MustNot;
			bar.Code = true;

			var items = new List<IConDesignItem>
			{
				Item("bolted", 1, ManufacturingTypes.Bolted),
				Item("welded", 1, ManufacturingTypes.Bolted | ManufacturingTypes.Welded),
				Item("two members", 2, ManufacturingTypes.Bolted),
				Item("other code", 1, ManufacturingTypes.Bolted, "AISC"),
			};
			var kept = new ProposalFilter().FilterItems(items, options, id => ConDesignSetType.Company, (m, a) => { }, (m, a) => { });

			Assert.Same(current, options.RequiredTypology);
			Assert.True(bar.Code);
			Assert.Equal(new[] { "bolted" }, kept.Select(i => i.Name).ToArray());

			// Code off: the item of the other code comes back.
			bar.Code = false;
			Assert.Equal(new[] { "bolted", "other code" }, new ProposalFilter().FilterItems(items, options, id => ConDesignSetType.Company, (m, a) => { }, (m, a) => { }).Select(i => i.Name).ToArray());
		}

		private class Selection : IConTypologySelection
		{
			public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
			public ConTypology SelectedTypology { get; set; }
			public void PresentIn3DScene(ConTypology typology) { }
			public ICommand SelectionCommand => null;
			public ICommand FinishSelectionCommand => null;
			public ICommand CancelSelectionCommand => null;
			public bool SelectionInProgress => false;
		}
	}
}
