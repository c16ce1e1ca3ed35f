using System.Collections.Generic;
using GALVENO.UI.Common.Controls;
using Xunit;

namespace Tests.GALVENOUICommon
{
	/// <summary>The items of the choice lists, matched by their value.</summary>
	public class ListItemDataTests
	{
		[Fact]
		public void AnEmptyItemInTheListIsComparedAndHashedByItsValue()
		{
			var items = new List<ListItemData> { new ListItemData(), new ListItemData(1, "Steel"), new ListItemData(2, "Concrete") };

			Assert.Equal(2, items.IndexOf(new ListItemData(2, "Beton")));
			Assert.Contains(new ListItemData(), new HashSet<ListItemData>(items));
		}
	}
}
