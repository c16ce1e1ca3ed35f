using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Prism.Regions;
using SyneLin.Controls.Behaviors;
using Xunit;

namespace Tests.SyneLinControls
{
	public class DisposeClosedViewsBehaviorTests
	{
		private sealed class Views : ObservableCollection<object>, IViewsCollection
		{
		}

		private sealed class Region : IRegion
		{
			public Views ViewList { get; } = new Views();

			public IViewsCollection Views => ViewList;
		}

		private sealed class View : IDisposable
		{
			public bool Disposed { get; private set; }

			public void Dispose() => Disposed = true;
		}

		[Fact]
		public void ViewsLeavingTheRegionAreDisposedTheOthersStay()
		{
			var region = new Region();
			var behavior = new DisposeClosedViewsBehavior { Region = region };
			behavior.Attach();
			View first = new View(), second = new View(), third = new View();
			region.ViewList.Add(first);
			region.ViewList.Add(second);

			region.ViewList.Remove(first);
			region.ViewList[0] = third;

			Assert.True(first.Disposed);
			Assert.True(second.Disposed);
			Assert.False(third.Disposed);
			region.ViewList.Clear();
			Assert.False(third.Disposed);
		}
	}
}
