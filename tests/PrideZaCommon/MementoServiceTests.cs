using System;
using PrideZa.Common.Memento;
using Xunit;

namespace Tests.PrideZaCommon
{
	public class MementoServiceTests
	{
		private class Filter
		{
			[Memento]
			public string Code { get; set; }

			[Memento]
			public int Count { get; set; }

			public string Note { get; set; }
		}

		private class Holder
		{
			[Memento]
			public Filter Inner { get; set; } = new Filter();
		}

		[Fact]
		public void MarkedPropertiesAreRestored()
		{
			var memento = new MementoService(new InMemoryPropValStore());
			memento.StoreValues(new Filter { Code = "EC", Count = 3, Note = "kept" });

			var other = new Filter { Code = "AISC", Count = 1, Note = "own" };
			memento.LoadValues(other);

			Assert.Equal("EC", other.Code);
			Assert.Equal(3, other.Count);
			Assert.Equal("own", other.Note);
		}

		[Fact]
		public void MarkedObjectPropertyIsRefused()
		{
			var memento = new MementoService(new InMemoryPropValStore());
			Assert.Throws<NotImplementedException>(() => memento.StoreValues(new Holder()));
		}
	}
}
