/*
 * Exposes the proposal filter settings to the UI by reading and writing a shared
 * ProposalFilteringOptions object in place, so whoever obtained it through GetFilteringOptions
 * sees each change. The topology mode decides which typology the options require. A subscription
 * to the selection's PropertyChanged keeps that requirement in step with the user's pick while in
 * selection mode. Properties marked [Memento] are restored by OnInit and saved by OnClose through
 * the optional memento service. Dispose detaches the selection handler and clears the selection
 * reference, so it belongs after OnClose and after any last use of the visibility properties.
 */
using System;
using GALVENO.Common;
using PrideZa.Common.Memento;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using System.ComponentModel;
using System.Windows;

namespace ConDesignBrowserUI.ViewModel
{
	public class FilterBarVM : NotifyPropertyChangedImpl, IDisposable
	{
		static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.proposer.ui.filterbar");
		/// <summary>
		/// Source of the selected typology and selection commands; it must be non-null at
		/// construction because the constructor subscribes to it.
		/// </summary>
		private IConTypologySelection mySelection;

		public enum SceneRightClickFiltering
		{
			None = 0,
			Anchor,
			Modify,
			ConnectTo
		}

		/// <summary>
		/// Full-text filter kept only here; it is not written into the filtering options.
		/// </summary>
		string _fullText;

		/// <summary>
		/// Code that the Code flag copies into the options when switched on.
		/// </summary>
		private string myCurrentCode;

		private ConTypology myCurrentTopology;

		private ProposalFilteringOptions myFilteringOptions;

		/// <summary>
		/// Starts as Current without setting RequiredTypology; only the Topology setter and the
		/// selection handler write that field of the options.
		/// </summary>
		private TopologyFilter myTopologyFilter;

		private IMementoService MementoService { get; set; }

		public FilterBarVM(ConTypology currentTopology, ProposalFilteringOptions filteringOptions, string currentCode, IConTypologySelection selection, IMementoService mementoService)
		{
			myFilteringOptions = filteringOptions;
			MementoService = mementoService;
			myCurrentTopology = currentTopology;
			myCurrentCode = currentCode;
			mySelection = selection;
			myTopologyFilter = TopologyFilter.Current;
			mySelection.PropertyChanged += MySelection_PropertyChanged;
		}

		[Memento]
		public TripleState Bolted
		{
			get
			{
				return myFilteringOptions.Bolted;
			}
			set
			{
				ideaLogger.LogDebug($"Setting Bolted filter value to {value}.");
				myFilteringOptions.Bolted = value;
				RaisePropertyChanged("Bolted");
			}
		}

		[Memento]
		public TripleState Welded
		{
			get
			{
				return myFilteringOptions.Welded;
			}
			set
			{
				myFilteringOptions.Welded = value;
				RaisePropertyChanged("Welded");
			}
		}

		[Memento]
		public TripleState Cleat
		{
			get
			{
				return myFilteringOptions.Cleat;
			}
			set
			{
				myFilteringOptions.Cleat = value;
				RaisePropertyChanged("Cleat");
			}
		}

		[Memento]
		public TripleState Anchor
		{
			get
			{
				return myFilteringOptions.Anchor;
			}
			set
			{
				myFilteringOptions.Anchor = value;
				RaisePropertyChanged("Anchor");
			}
		}

		[Memento]
		public TripleState Modification
		{
			get
			{
				return myFilteringOptions.Modification;
			}
			set
			{
				myFilteringOptions.Modification = value;
				RaisePropertyChanged("Modification");
			}
		}

		[Memento]
		public TripleState Moment
		{
			get
			{
				return myFilteringOptions.Moment;
			}
			set
			{
				myFilteringOptions.Moment = value;
				RaisePropertyChanged("Moment");
			}
		}

		[Memento]
		public TripleState Shear
		{
			get
			{
				return myFilteringOptions.Shear;
			}
			set
			{
				myFilteringOptions.Shear = value;
				RaisePropertyChanged("Shear");
			}
		}

		[Memento]
		public TripleState Truss
		{
			get
			{
				return myFilteringOptions.Truss;
			}
			set
			{
				myFilteringOptions.Truss = value;
				RaisePropertyChanged("Truss");
			}
		}

		[Memento]
		public TripleState Parametric
		{
			get { return myFilteringOptions.Parametric; }
			set
			{
				myFilteringOptions.Parametric = value;
				this.RaisePropertyChanged(nameof(Parametric));
			}
		}

		[Memento]
		public bool Code
		{
			get
			{
				// The flag reads as on only when the options hold a non-blank code. Example: with
				// myCurrentCode empty, setting Code to true stores an empty string, so the getter
				// still returns false.
				if (string.IsNullOrWhiteSpace(myFilteringOptions.Code))
				{
					return false;
				}
				return true;
			}
			set
			{
				ideaLogger.LogDebug($"Setting Code filter value to {value}.");
				myFilteringOptions.Code = value ? myCurrentCode : string.Empty;
				RaisePropertyChanged("Code");
			}
		}

		[Memento]
		public string FullText
		{
			get
			{
				return _fullText;
			}
			set
			{
				// Notifies only on an actual change, unlike the other filter properties.
				if (_fullText != value)
				{
					ideaLogger.LogDebug("Setting full text filter value to '" + value + "'.");
					_fullText = value;
					RaisePropertyChanged("FullText");
				}
			}
		}

		public TopologyFilter Topology
		{
			get
			{
				return myTopologyFilter;
			}
			set
			{
				ideaLogger.LogTrace($"Start of Topology filter value change to '{value}'.");
				try
				{
					// Leaving selection mode cancels any pending selection before the mode is
					// switched.
					if (myTopologyFilter == TopologyFilter.Selection && value != TopologyFilter.Selection)
					{
						ideaLogger.LogTrace("Executing cancelling selection command.");
						TypologySelection?.CancelSelectionCommand?.Execute(null);
					}
					ideaLogger.LogDebug($"Setting Topology filter value to '{value}'.");
					myTopologyFilter = value;
					// Current requires the typology given at construction; Selection requires the
					// picked typology, or an empty ConTypology when nothing is picked; any other
					// mode clears the requirement to null.
					if (value == TopologyFilter.Current)
					{
						ideaLogger.LogDebug("Setting current typology " + myCurrentTopology.ToString() + " as required typology.");
						myFilteringOptions.RequiredTypology = myCurrentTopology;
					}
					else if (value == TopologyFilter.Selection && mySelection != null)
					{
						if (mySelection.SelectedTypology != null)
						{
							ideaLogger.LogDebug("Setting selected typology " + mySelection.SelectedTypology.ToString() + " as required typology.");
							myFilteringOptions.RequiredTypology = mySelection.SelectedTypology;
						}
						else
						{
							myFilteringOptions.RequiredTypology = new ConTypology();
						}
					}
					else
					{
						ideaLogger.LogDebug("Clearing required typology.");
						myFilteringOptions.RequiredTypology = null;
					}
					// The resulting requirement, possibly null, is shown in the 3D scene, then
					// bindings for the mode and both command visibilities are refreshed.
					TypologySelection?.PresentIn3DScene(myFilteringOptions.RequiredTypology);
					RaisePropertyChanged("Topology");
					RaisePropertyChanged("SelectionCommandVisibility");
					RaisePropertyChanged("FinishCommandVisibility");
				}
				catch (Exception e)
				{
					// Failures are logged and swallowed, so the mode field may already hold the
					// new value while later steps did not run.
					ideaLogger.LogWarning("Topology filter value change handling failed", e);
				}
				ideaLogger.LogTrace($"End of Topology filter value change to '{value}'.");
			}
		}

		public IConTypologySelection TypologySelection
		{
			get
			{
				return mySelection;
			}
		}

		public Visibility SelectionCommandVisibility
		{
			get
			{
				// Visible only in selection mode while the selection command can run; a null
				// command yields null, which is not true, so the button stays collapsed.
				if (mySelection.SelectionCommand?.CanExecute(null) == true && Topology == TopologyFilter.Selection)
				{
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		public Visibility FinishCommandVisibility
		{
			get
			{
				if (Topology == TopologyFilter.Selection)
				{
					// Finish shows in selection mode once the command exists but can no longer
					// run; with a null command, null == false is false, so both buttons stay
					// collapsed.
					if (mySelection.SelectionCommand?.CanExecute(null) == false)
					{
						return Visibility.Visible;
					}
				}
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Returns the same instance these properties edit, not a copy.
		/// </summary>
		public ProposalFilteringOptions GetFilteringOptions()
		{
			return myFilteringOptions;
		}

		public void OnInit()
		{
			MementoService?.LoadValues(this);
		}

		public void OnClose()
		{
			MementoService?.StoreValues(this);
		}

		private void MySelection_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// nameof yields "SelectedTypology". Unlike the Topology setter, a null pick is copied
			// as null here rather than replaced by an empty ConTypology.
			if (e.PropertyName == nameof(mySelection.SelectedTypology) && Topology == TopologyFilter.Selection)
			{
				myFilteringOptions.RequiredTypology = mySelection.SelectedTypology;
				TypologySelection?.PresentIn3DScene(myFilteringOptions.RequiredTypology);
				RaisePropertyChanged("Topology");
			}
			// Visibilities are refreshed for any selection property change, since the command's
			// CanExecute may have changed.
			RaisePropertyChanged("SelectionCommandVisibility");
			RaisePropertyChanged("FinishCommandVisibility");
		}

		#region IDisposable Support
		private bool disposedValue = false;

		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls do nothing.
			if (!disposedValue)
			{
				if (disposing)
				{
					// Unsubscribing stops the selection from calling back into this object after
					// disposal.
					mySelection.PropertyChanged -= MySelection_PropertyChanged;
					mySelection = null;
				}

				disposedValue = true;
			}
		}

		// This code added to correctly implement the disposable pattern.
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
