/*
 * Sorts a ListView's items when GridView column headers are clicked and draws a small triangle on
 * the sorted header. Each header's Tag names the property to sort by; repeated clicks on one
 * header cycle ascending, descending, then unsorted, and clicking another header restarts at
 * ascending. One instance keeps the last header, direction and adorner between calls, so the same
 * instance must handle all clicks for a list.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace GALVENO.UI.Common
{
	public class SortListViewHelper
	{
		GridViewColumnHeader lastSortHeader;
		ListSortDirection? lastSortDir;
		Adorner lastAdorner;

		public void SortClick(GridViewColumnHeader header, ItemCollection items)
		{
			// A header whose Tag is an empty string is not sortable and leaves the current sort as
			// it is.
			if (header == null || ((header.Tag as string) == string.Empty)) { return; }

			// clean sorting
			items.SortDescriptions.Clear();
			RemoveAdoner();

			if (lastSortHeader != header)
			{
				lastSortHeader = header;
				lastSortDir = null;
			}

			// Example: the first click on a header gives Ascending, the second Descending, the
			// third null, which leaves the sort cleared and no arrow drawn.
			ListSortDirection? newDir = GetNexSortDirection(lastSortDir);

			if (newDir.HasValue)
			{
				var desc = new SortDescription(header.Tag as string, newDir.Value);
				items.SortDescriptions.Add(desc);

				// Set new header adorner
				var newAdorner = new SortAdorner(header, newDir.Value);
				System.Windows.Documents.AdornerLayer.GetAdornerLayer(header).Add(newAdorner);

				lastAdorner = newAdorner;
			}

			lastSortDir = newDir;
		}

		public void Reset()
		{
			RemoveAdoner();
			lastSortDir = null;
		}

		/// <summary>
		/// Remove last adorner
		/// </summary>
		private void RemoveAdoner()
		{
			if ((lastAdorner != null) && (lastSortHeader != null))
			{
				AdornerLayer.GetAdornerLayer(lastSortHeader).Remove(lastAdorner);
				lastAdorner = null;
			}
		}

		#region Private class to draw the adorner graphic
		private class SortAdorner : System.Windows.Documents.Adorner
		{
			private static readonly System.Windows.Media.Geometry AscGeometry =
				System.Windows.Media.Geometry.Parse("M 0,5 L 10,5 L 5,0 Z");

			private static readonly System.Windows.Media.Geometry DescGeometry =
				System.Windows.Media.Geometry.Parse("M 0,0 L 10,0 L 5,5 Z");

			public ListSortDirection Direction { get; private set; }

			public SortAdorner(System.Windows.UIElement element, ListSortDirection dir)
				: base(element)
			{
				this.Direction = dir;
			}

			protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
			{
				base.OnRender(drawingContext);

				// Headers narrower than 20 units get no arrow; otherwise the 10-by-5 triangle is
				// moved 15 units in from the right edge and centred vertically.
				if (AdornedElement.RenderSize.Width < 20) { return; };

				drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(AdornedElement.RenderSize.Width - 15, (AdornedElement.RenderSize.Height - 5) / 2));
				drawingContext.DrawGeometry(new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(100, 100, 100)), null, this.Direction == ListSortDirection.Ascending ? AscGeometry : DescGeometry);
				drawingContext.Pop();
			}
		}
		#endregion

		#region Helper
		private ListSortDirection? GetNexSortDirection(ListSortDirection? dir)
		{
			if (dir == null) return ListSortDirection.Ascending;
			if (dir == ListSortDirection.Ascending) return ListSortDirection.Descending;
			return null;
		}
		#endregion
	}
}
