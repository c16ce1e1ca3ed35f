using System.Linq;
using GALVENO.GraphlorlaNex;
using Xunit;

namespace Tests.GALVENOGraphlorlaNex
{
	public class ViewportHelperTests
	{
		private sealed class Viewport : IViewport
		{
			public ViewActionMode ViewActionMode { get; set; }
			public string Calls = "";
			public void SetViewToHome() => Calls += "home ";
			public void ZoomFit() => Calls += "fit ";
			public void SetViewToClippingBox(bool value) => Calls += "box" + value + " ";
			public void Invalidate() => Calls += "redraw ";
		}

		/// <summary>
		/// The six picking and box selection modes count as selecting, no other; a named view
		/// command runs and the view redraws, an unknown name only redraws.
		/// </summary>
		[Fact]
		public void SelectionModesAndViewCommands()
		{
			var viewport = new Viewport();
			var selecting = System.Enum.GetValues(typeof(ViewActionMode)).Cast<ViewActionMode>()
				.Where(m => { viewport.ViewActionMode = m; return viewport.IsSelectionModeActive(); }).ToArray();
			Assert.Equal(new[] { ViewActionMode.SelectByPick, ViewActionMode.SelectByBox, ViewActionMode.SelectVisibleByPick,
				ViewActionMode.SelectVisibleByPickDynamic, ViewActionMode.SelectVisibleByBox, ViewActionMode.SelectByBoxEnclosed }, selecting);

			viewport.InvokeMethod("SetViewToClippingBox_FALSE");
			viewport.InvokeMethod("Rotate");
			Assert.Equal("boxFalse redraw redraw ", viewport.Calls);
		}
	}
}
