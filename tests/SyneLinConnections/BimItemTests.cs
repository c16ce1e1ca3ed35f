using PrideZa.BIM.Common;
using Xunit;

namespace Tests.SyneLinConnections
{
	public class BimItemTests
	{
		private sealed class Wrapper : Item
		{
			public Wrapper(object parent) : base(parent)
			{
			}
		}

		[Fact]
		public void An_item_is_not_equal_to_null_or_to_an_object_that_is_no_item()
		{
			var source = new object();
			var item = new Wrapper(source);

			Assert.False(item.Equals(null));
			Assert.False(item.Equals("not an item"));
			// wrappers of one source object stay equal
			Assert.True(item.Equals(new Wrapper(source)));
		}
	}
}
