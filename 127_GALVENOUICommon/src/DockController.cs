using AvalonDock;
using GALVENO.Common;
using GALVENO.UI.Common;
using PrideZa.Mvvm.Command;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Dock controller.
	/// </summary>
	public class DockController : NotifyPropertyChangedImpl, IDisposable
	{
		private IList<DockPanelDescriptor> regions = new List<DockPanelDescriptor>();
		/// <summary>
		/// A weak reference, so the controller does not keep the region manager alive. Once the
		/// manager is collected, RegionManager returns null and Regions is empty.
		/// </summary>
		private WeakReference regionManagerWeakRef;

		private bool eventsAreSet = false;
		private bool disposed = false;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="manager">Manager.</param>
		/// <param name="layoutDefault">Layout default.</param>
		/// <param name="dockMngr">Dock manager.</param>
		public DockController(IRegionManager manager, ILayoutDefault layoutDefault, DockingManager dockMngr)
		{
			this.regionManagerWeakRef = new WeakReference(manager);
			this.DockManager = dockMngr;

			this.Default = layoutDefault;

			this.SaveLayoutCommand = new DelegateCommand<object>(SaveLayout, CanChangeLayout);
			this.RestoreLayoutCommand = new DelegateCommand<object>(RestoreLayout, CanChangeLayout);
			DefaultLayoutCommand = new DelegateCommand<object>(RestoreLayoutToDefault, CanChangeLayout);
		}

		/// <summary>
		/// Constructor with minimal use.
		/// </summary>
		public DockController()
		{
			this.SaveLayoutCommand = new DelegateCommand<object>(SaveLayout, CanChangeLayout);
			this.RestoreLayoutCommand = new DelegateCommand<object>(RestoreLayout, CanChangeLayout);
			DefaultLayoutCommand = new DelegateCommand<object>(RestoreLayoutToDefault, CanChangeLayout);
		}

		/// <summary>
		/// Region manager
		/// </summary>
		public IRegionManager RegionManager
		{
			get
			{
				if (regionManagerWeakRef == null)
					return null;

				return (IRegionManager)this.regionManagerWeakRef.Target;
			}
			set
			{
				this.regionManagerWeakRef = new WeakReference(value);
				// An empty property name tells bindings that every property changed.
				this.RaisePropertyChanged(string.Empty);
			}
		}

		/// <summary>
		/// Save layout command.
		/// </summary>
		public DelegateCommand<object> SaveLayoutCommand { get; set; }

		/// <summary>
		/// Restore layout command.
		/// </summary>
		public DelegateCommand<object> RestoreLayoutCommand { get; set; }

		/// <summary>
		/// Default layout command.
		/// </summary>
		public DelegateCommand<object> DefaultLayoutCommand { get; set; }

		/// <summary>
		/// Dock manager.
		/// </summary>
		public AvalonDock.DockingManager DockManager { get; set; }

		/// <summary>
		/// Layout default.
		/// </summary>
		public ILayoutDefault Default { get; set; }

		/// <summary>
		/// List of panel descriptors.
		/// </summary>
		public IList<DockPanelDescriptor> Regions
		{
			get
			{
				// The same list instance is cleared and refilled on every read, so a list a caller
				// got earlier changes too. Only regions with dockable content are listed.
				this.regions.Clear();

				if (this.RegionManager == null)
				{
					return this.regions;
				}

				foreach (var r in this.RegionManager.Regions)
				{
					if (r is AvalonDockRegion avalonDockRegion)
					{
						if (avalonDockRegion.HasDockableContent())
						{
							DockPanelDescriptor regionDescr = new DockPanelDescriptor()
							{
								Region = avalonDockRegion,
							};
							regions.Add(regionDescr);
							// Handlers are hooked only during the first read; regions that appear
							// later are listed but not hooked.
							if (!eventsAreSet)
							{
								regionDescr.Region.PropertyChanged += (sender, e) =>
								{
									// A pane state change makes bindings read Regions again, which
									// rebuilds the list.
									RaisePropertyChanged("Regions");
								};
								regionDescr.Region.ConnectStateChangeEvent();
							}
						}
					}
				}
				eventsAreSet = true;

				return this.regions;
			}
		}

		/// <summary>
		/// Get region visibility.
		/// </summary>
		/// <param name="name">Region name.</param>
		protected bool GetRegionVisibility(string name)
		{
			// The first region with that name is used. An unknown name yields false here and does
			// nothing in the setter.
			var region = Regions.Where(i => i.Region.Name == name).FirstOrDefault();
			return region != null && region.IsVisible;
		}

		/// <summary>
		/// Set region visibility.
		/// </summary>
		/// <param name="name">Region name.</param>
		/// <param name="visible">Value indicate that property should be set as visible.</param>
		protected void SetRegionVisibility(string name, bool visible)
		{
			var region = Regions.Where(i => i.Region.Name == name).FirstOrDefault();
			if (region != null)
			{
				region.IsVisible = visible;
			}
		}

		/// <summary>
		/// True when a command can be called.
		/// </summary>
		/// <param name="obj">Object.</param>
		private bool CanChangeLayout(object obj)
		{
			// All three layout commands are enabled only while a DockManager is set.
			return DockManager != null;
		}

		/// <summary>
		/// Save layout.
		/// </summary>
		private void SaveLayout(object obj)
		{
			if (DockManager != null)
			{
				StringBuilder builder = new StringBuilder();

				using (var writer = new StringWriter(builder))
				{
					DockManager.SaveLayout(writer);
					// Persisted at once, so the saved layout survives even if nothing else saves
					// settings.
					this.Default.AppLayout = builder.ToString();
					this.Default.Save();
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Restore layout.
		/// </summary>
		/// <param name="obj">Object.</param>
		private void RestoreLayout(object obj)
		{
			if (DockManager != null)
			{
				// A null or empty stored layout leaves the current layout unchanged, and restore
				// errors are ignored.
				if (!string.IsNullOrEmpty(this.Default.AppLayout))
				{
					try
					{
						string appLayout = this.Default.AppLayout;

						using (var stringReader = new StringReader(appLayout))
						{
							DockManager.RestoreLayout(stringReader);
						}
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Restores default layout in visual interface.
		/// </summary>
		/// <param name="obj">Object.</param>
		private void RestoreLayoutToDefault(object obj)
		{
			// Set even when no DockManager or default layout is available.
			Default.UserWantsDefaultLayer = true;

			if (DockManager != null)
			{
				if (!string.IsNullOrEmpty(Default.AppLayoutDefault))
				{
					try
					{
						string appLayout = Default.AppLayoutDefault;

						using (var stringReader = new StringReader(appLayout))
						{
							DockManager.RestoreLayout(stringReader);
							// Stores the default as the user's layout, so a later restore returns
							// to it.
							SaveLayout(null);
						}
					}
					catch (Exception ex)
					{

					}
				}
			}
		}

		/// <summary>
		/// Dispose.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose disposing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Disposal only nulls references. Afterwards the command and manager properties are
			// null, and the flag is set only on the disposing path.
			if (!disposed)
			{
				if (disposing)
				{
					DockManager = null;
					Default = null;
					SaveLayoutCommand = null;
					RestoreLayoutCommand = null;
					DefaultLayoutCommand = null;

					disposed = true;
				}
			}
		}
	}
}
