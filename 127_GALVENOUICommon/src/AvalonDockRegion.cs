using AvalonDock;
using GALVENO.UI.Common.Properties;
using Prism.Regions;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace GALVENO.UI.Common
{
	/// <summary>
	/// AvalonDock Region
	/// </summary>
	public class AvalonDockRegion : Region
	{
		/// <summary>
		/// Set by Bind when the host is a Selector. Views are then wrapped in pane items and
		/// tracked in viewToPane.
		/// </summary>
		private Selector pane;
		/// <summary>
		/// Set by Bind when the host is a ContentControl. Views are then shown directly as its
		/// Content.
		/// </summary>
		private ContentControl dockContentControl;
		public void Hide()
		{
			if (dockContentControl is AvalonDock.DockableContent)
				(dockContentControl as AvalonDock.DockableContent).Hide();
		}
		public void Show()
		{
			if (dockContentControl is DockableContent)
				(dockContentControl as DockableContent).Show();
		}
		public bool HasDockableContent()
		{
			return dockContentControl is AvalonDock.DockableContent;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public AvalonDock.DockableContentState GetState()
		{
			if (dockContentControl is AvalonDock.DockableContent)
				return (dockContentControl as AvalonDock.DockableContent).State;
			return AvalonDock.DockableContentState.None;
		}

		public string GetTitle()
		{
			if (dockContentControl is AvalonDock.DockableContent)
				return (dockContentControl as AvalonDock.DockableContent).Title;
			return string.Empty;
		}

		public void ConnectStateChangeEvent()
		{
			if (dockContentControl is AvalonDock.DockableContent)
			{
				(dockContentControl as AvalonDock.DockableContent).StateChanged += OnStateChanged;
			}
		}

		public void OnStateChanged(object sender, RoutedEventArgs e)
		{
			// Listeners receive null event args; the DockController handler ignores them.
			if (PropertyChanged != null)
				PropertyChanged(this, null);
		}

		/// <summary>
		/// Mapping between views and layout
		/// </summary>
		readonly System.Collections.Generic.Dictionary<object, ManagedContent> viewToPane = new System.Collections.Generic.Dictionary<object, ManagedContent>();

		/// <summary>
		/// Initializes a new instance of <see cref="AvalonDockRegion"/>
		/// </summary>
		public AvalonDockRegion()
			: base()
		{
			this.Views.CollectionChanged += Views_CollectionChanged;
		}

		/// <summary>
		/// Bind
		/// </summary>
		public void Bind(UIElement content)
		{
			// For a ContentControl, only the first view in Views is shown. If Views is empty,
			// nothing is shown until a view is activated.
			switch (content)
			{
				case ContentControl contentControl:
				{
					dockContentControl = contentControl;
					foreach (var view in Views)
					{
						contentControl.Content = view;
						break;
					}
					break;
				}
				case Selector selector:
					pane = selector;
					break;
			}
		}

		/// <summary>
		/// Activate
		/// </summary>
		public override void Activate(object view)
		{
			// When working with AvalonDock, only one content is active at a time.  If AvalonDock is the only active region then
			// deactivate other views in this region.
			for (var i = ActiveViews.Count() - 1; i >= 0; i--)
			{
				// Walks from the end, so deactivating a view does not shift the indices still to
				// be visited.
				var currentActiveView = ActiveViews.ElementAt(i);
				if (currentActiveView != view)
				{
					this.Deactivate(currentActiveView);
				}
			}

			base.Activate(view);

			ManagedContent item;
			// Only views added while a pane was bound have an entry here. Any other view goes into
			// dockContentControl.
			if (this.viewToPane.TryGetValue(view, out item))
			{
				this.pane.SelectedItem = item;
			}
			else
			{
				dockContentControl.Content = view;
				if (view is UIElement element)
				{
					// Layout errors are ignored so activation still completes.
					try
					{
						element.UpdateLayout();
					}
					catch
					{
					}
				}
			}
		}
		/// <summary>
		/// Deactivate
		/// </summary>
		public override void Deactivate(object view)
		{
			base.Deactivate(view);

			// Keeps the view shown if it is still marked active after the base call. IsActive
			// throws if the view is not in this region.
			if (this.IsActive(view))
				return;
			ManagedContent item;
			if (this.viewToPane.TryGetValue(view, out item))
			{
				this.pane.SelectedItem = null;
			}
			else
			{
				dockContentControl.Content = null;
			}
		}

		/// <summary>
		/// Is active
		/// </summary>
		public bool IsActive(object view)
		{
			return this.GetItemMetadataOrThrow(view).IsActive;
		}

		protected virtual string GetHeaderInfoFromView(object view)
		{
			return string.Empty;
		}

		/// <summary>
		/// Throws ArgumentNullException for null, and ArgumentException if the view is not in this
		/// region.
		/// </summary>
		private ItemMetadata GetItemMetadataOrThrow(object view)
		{
			if (view == null)
				throw new System.ArgumentNullException("view");

			ItemMetadata mdata = this.ItemMetadataCollection.FirstOrDefault(x => x.Item == view);

			if (mdata == null)
				throw new System.ArgumentException(Resources.ViewNotInRegionException, "view");

			return mdata;
		}

		/// <summary>
		/// Handles the change of the view collection.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
		private void Views_CollectionChanged(object sender,
		   System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Additions handle only the first new item of each change. Views added
			// before a pane is bound get no pane item. Removals drop the matching pane items.
			if (this.pane != null && e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
			{
				ManagedContent contentForView = null;
				object newView = e.NewItems[0];
				string headerInfo = GetHeaderInfoFromView(newView);

				// Selector types other than DockablePane and DocumentPane get no pane item.
				if (this.pane is DockablePane)
				{
					contentForView = new DockableContent
					{
						Name = this.Name,
						Content = newView,
						DockableStyle = DockableStyle.Floating,
						Title = headerInfo,
						Background = null,
						IsEnabled = true,
					};
				}
				else if (this.pane is DocumentPane)
				{
					var docCont = new DocumentContent()
					{
						Name = this.Name,
						Content = newView,
						Title = headerInfo,
						Background = null,
						IsEnabled = true,
					};
					contentForView = docCont;
					docCont.Closed += docCont_Closed;
				}

				if (contentForView != null)
				{
					// Dictionary.Add throws if the same view is added twice.
					this.viewToPane.Add(newView, contentForView);
					this.pane.Items.Add(contentForView);
				}
			}
			else if (this.pane != null && e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
			{
				foreach (var oldView in e.OldItems)
				{
					ManagedContent oldContent;
					if (this.viewToPane.TryGetValue(oldView, out oldContent))
					{
						this.viewToPane.Remove(oldView);
						if (oldContent is DocumentContent oldDoc)
							oldDoc.Closed -= docCont_Closed;
						this.pane.Items.Remove(oldContent);
					}
				}
			}
		}

		private void docCont_Closed(object sender, System.EventArgs e)
		{
			// Closing a document removes its view from the region. Only the first matching entry
			// is acted on.
			foreach (var kvp in this.viewToPane)
				if (kvp.Value == sender)
				{
					this.Remove(kvp.Key);
					break;
				}
		}
	}
}
