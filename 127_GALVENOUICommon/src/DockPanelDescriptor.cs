/*
 * Wraps one AvalonDockRegion, held through a weak reference, and exposes its title and a
 * simplified visibility state for binding. The State getter reconciles the cached state with the
 * region's dock state before returning it. The setter calls Show or Hide on the region, and
 * IsVisible maps a boolean onto State.
 */
using AvalonDock;
using System;
using System.Diagnostics;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Dock panel descriptor.
	/// </summary>
	[DebuggerDisplay("Title=[{Title} IsVisible={IsVisible}")]
	public class DockPanelDescriptor
	{
		/// <summary>
		/// Simple window state.
		/// </summary>
		private SimpleWindowState state;

		/// <summary>
		/// Target.
		/// </summary>
		private System.WeakReference regionWeakRef;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DockPanelDescriptor()
		{

		}

		/// <summary>
		/// Title.
		/// </summary>
		public string Title
		{
			get
			{
				return this.Region.GetTitle();
			}
		}

		/// <summary>
		/// Simple window state.
		/// </summary>
		public SimpleWindowState State
		{
			get
			{
				// A region in Document state reports a cached Visible as Hidden. Any other dock
				// state overwrites Hidden or HiddenBySystem with Visible.
				if (Region.GetState() == AvalonDock.DockableContentState.Document)
				{
					if (state == SimpleWindowState.Visible)
					{
						state = SimpleWindowState.Hidden;
					}
				}
				else
				{
					if (state != SimpleWindowState.Visible)
					{
						state = SimpleWindowState.Visible;
					}
				}
				return state;
			}
			set
			{
				// Returning early on an equal value means Show or Hide runs only on an actual
				// change.
				if (value == state)
					return;

				state = value;

				if (state == SimpleWindowState.Visible)
				{
					Region.Show();
				}
				else
				{
					Region.Hide();
				}
			}
		}

		/// <summary>
		/// Is visible property.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				if (State == SimpleWindowState.Visible)
					return true;
				return false;
			}
			set
			{
				if (value == true)
				{
					// HiddenBySystem blocks both directions, so this setter never leaves that
					// state.
					if (State == SimpleWindowState.HiddenBySystem)
						return;
					State = SimpleWindowState.Visible;
				}
				else
				{
					if (State == SimpleWindowState.HiddenBySystem)
						return;
					State = SimpleWindowState.Hidden;
				}
			}
		}

		/// <summary>
		/// Region.
		/// </summary>
		public AvalonDockRegion Region
		{
			get
			{
				if (regionWeakRef != null)
					return (AvalonDockRegion)this.regionWeakRef.Target;

				return null;
			}
			set
			{
				// The weak reference does not keep the region alive; once it is collected, Region
				// returns null.
				this.regionWeakRef = new WeakReference(value);

			}
		}
	}
}
