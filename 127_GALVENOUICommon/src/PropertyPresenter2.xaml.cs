using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVENO.Common.Reflection;
using GALVENO.DataModel;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Interaction logic for PropertyPresenter2.xaml
	/// </summary>
	public partial class PropertyPresenter2 : UserControl, IModelControl, IObjectPresenter
	{
		/// <summary>
		/// A DependencyProperty for the <see cref="ContainerStorage"/> property
		/// </summary>
		public static readonly DependencyProperty ContainerStorageProperty =
			WpfModelItemHelper.ContainerStorageProperty.AddOwner(typeof(PropertyPresenter2), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// A DependencyProperty for the <see cref="WorkWithClone"/> property
		/// </summary>
		public static readonly DependencyProperty WorkWithCloneProperty =
			WpfModelItemHelper.WorkWithCloneProperty.AddOwner(typeof(PropertyPresenter2), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// A DependencyProperty for the <see cref="LimitValueProvider"/> property
		/// </summary>
		public static readonly DependencyProperty LimitValueProviderProperty =
			WpfModelItemHelper.LimitValueProviderProperty.AddOwner(typeof(PropertyPresenter2), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Registers a dependency property as backing store for the <see cref="PresentedContent"/> property.
		/// </summary>
		public static readonly DependencyProperty PresentedContentProperty =
			DependencyProperty.Register("PresentedContent",
										typeof(object),
										typeof(PropertyPresenter2),
										new PropertyMetadata(null, OnPresentedContentChanged));

		/// <summary>
		/// Registers a dependency property as backing store for the <see cref="PresentedModelItem"/> property.
		/// </summary>
		public static readonly DependencyProperty PresentedModelItemProperty =
			DependencyProperty.Register("PresentedModelItem",
										typeof(object),
										typeof(PropertyPresenter2),
										new PropertyMetadata(null, OnPresentedModelItemChanged));

		private readonly IPropertyPresenterFactory _propertyPresenterFactory;

		/// <summary>
		/// Create instance using default Data Presenter Factory
		/// </summary>
		public PropertyPresenter2(IPropertyPresenterFactory propertyPresenterFactory)
		{
			// InitializeComponent must run first so the scrollViewer field exists before its
			// Content is bound below.
			this.InitializeComponent();

			// bind PresentedContent to content of scrollcontrol
			var presentedContentBinding = new Binding("PresentedContent") { Source = this };
			this.scrollViewer.SetBinding(ContentProperty, presentedContentBinding);

			// bind presented object to the DataContext
			var presentedModelItemBinding = new Binding("DataContext") { Source = this };
			// PresentedModelItem follows DataContext, so setting DataContext on this control is
			// what triggers Present.
			this.SetBinding(PresentedModelItemProperty, presentedModelItemBinding);

			this._propertyPresenterFactory = propertyPresenterFactory;
		}

		/// <summary>
		/// Handler of the <see cref="PresentedContentChanged"/> event
		/// </summary>
		public delegate void ChangedPresentedContentHandler(object sender, object content);

		/// <summary>
		/// Event emitted when <see cref="PresentedContent"/> has changed
		/// </summary>
		public event ChangedPresentedContentHandler PresentedContentChanged;

		public IContainerStorage ContainerStorage
		{
			get => (IContainerStorage)this.GetValue(ContainerStorageProperty);
			set => this.SetValue(ContainerStorageProperty, value);
		}

		/// <summary>
		/// Gets/Sets viewable/editable content, as IViewModel type.
		/// </summary>
		public object PresentedContent
		{
			get => this.GetValue(PresentedContentProperty);
			set => this.SetValue(PresentedContentProperty, value);
		}

		/// <summary>
		/// Gets/Sets viewable/editable content, as a model (IPropertyData)
		/// </summary>
		public object PresentedModelItem
		{
			get => this.GetValue(PresentedModelItemProperty);
			set => this.SetValue(PresentedModelItemProperty, value);
		}

		/// <summary>
		/// Gets/Sets viewable/editable content, as an instance
		/// Is a shallow copy of the presented object when using <see cref="WorkWithClone"/>,
		/// otherwise the same object as <see cref="PresentedModelItem"/>.
		/// </summary>
		public object PresentedInstance { get; set; }

		public bool WorkWithClone
		{
			get => (bool)this.GetValue(WorkWithCloneProperty);
			set => this.SetValue(WorkWithCloneProperty, value);
		}

		public ILimitValueProvider LimitValueProvider
		{
			get => (ILimitValueProvider)this.GetValue(LimitValueProviderProperty);
			set => this.SetValue(LimitValueProviderProperty, value);
		}

		/// <inheritdoc />
		public bool Commit()
		{
			// commit changes to Model, when possible
			var formPresenter = this.PresentedContent as IViewModel;
			// A view model owns its own commit, so its result is returned and the clone copy-back
			// below is skipped.
			if(formPresenter != null)
			{
				return formPresenter.Commit();
			}
			else if(this.WorkWithClone && this.PresentedInstance is ICopyable)
			{
				// copy modified prop data to presented model
				var root = this.PresentedInstance;
				var target = this.PresentedModelItem;

				// Writes the edited copy's properties back onto the original object selected for
				// editing.
				ReflectionTools.CopyProperties(root, target);

				// call change notification
				if(this.PresentedModelItem is IPropertyDataChanged changedModel)
				{
					// A null property name signals that every property may have changed.
					changedModel.NotifyPropertyChanged(null);
				}

				if(this.PresentedModelItem is IModelItem initModel)
				{
					initModel.NotifyAllChanges();
				}

				return true;
			}

			// Without a view model or a copyable clone, edits went straight to the original, so
			// there is nothing to write back.
			return true;
		}

		/// <inheritdoc />
		public void Cancel()
		{
			// Only view models hold pending state; a plain control editing a clone just leaves the
			// clone behind on cancel.
			if(this.PresentedContent is IViewModel formPresenter)
			{
				formPresenter.Cancel();
			}
		}

		private static void OnPresentedContentChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var root = sender as PropertyPresenter2;

			System.Diagnostics.Debug.Assert(root != null);

			root.NotifyPresentedContentChanged(sender, e.NewValue);
		}

		private static void OnPresentedModelItemChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Present runs only when the reference actually changes, so re-setting the same object
			// keeps the current editor and clone.
			if(sender is PropertyPresenter2 root && e.NewValue != e.OldValue)
			{
				root.Present(e.NewValue);
			}
		}

		private void NotifyPresentedContentChanged(object sender, object content)
		{
			this.PresentedContentChanged?.Invoke(sender, content);
		}

		private void Present(object presentedObj)
		{
			// Destroy data context of current presented content
			if(this.PresentedContent is Control uiPresenter)
			{
				// Detaching the old editor stops it from pushing further edits into the previous
				// object.
				uiPresenter.DataContext = null;
			}

			if(presentedObj == null)
			{
				// Clearing rather than setting null lets PresentedContent fall back to its default
				// and raises the changed event.
				this.ClearValue(PresentedContentProperty);

				return;
			}

			this.PresentedInstance = presentedObj;

			// Resolve representation of the presented object
			uiPresenter = this._propertyPresenterFactory.Resolve(presentedObj.GetType());
			if(uiPresenter == null)
			{
				throw new InvalidOperationException("No presenter found");
			}

			// Fill content of presenter
			if(uiPresenter is IViewModel presenter)
			{
				// View models are expecting instance. It is not creating shadow copy for model as same as for other controls
				presenter.Model = this.PresentedInstance;
			}
			else
			{
				// A non-copyable object is still shown when cloning is requested, but disabled so
				// it cannot be edited in place.
				if(this.WorkWithClone)
				{
					// Create a copy of the presented object already here and store in PresentedInstance.
					// Later, PresentedModelItem may be modified during commit.
					if(presentedObj is ICopyable original)
					{
						this.PresentedInstance = original.GetShallowCopy();
						uiPresenter.IsEnabled = true;
					}
					else
					{
						// Presented object is not considered as copyable original. So it will not be presented as editable.
						uiPresenter.IsEnabled = false;
					}
				}

				// The editor binds to the clone when cloning applies, otherwise to the original
				// object.
				uiPresenter.DataContext = this.PresentedInstance;
			}

			this.PresentedContent = uiPresenter;
		}

		private void OnButtonClick(object sender, RoutedEventArgs e)
		{
			if(!(e.OriginalSource is FrameworkElement button))
			{
				return;
			}

			// Only real Button sources open the dialog; other ButtonBase controls such as check
			// boxes also raise Click.
			if(!(e.OriginalSource is Button))
			{
				return;
			}

			// Marked handled so the click does not bubble to outer presenters and open a second
			// dialog.
			e.Handled = true;

			if(button.Tag != null)
			{
				// Find the owner window
				var owner = Window.GetWindow(this);

				// The button's Tag carries the object to edit in the detail dialog.
				var dialog = new PropEditDialog2(this.ContainerStorage, this._propertyPresenterFactory, this.LimitValueProvider, button.Tag, true, owner) { ShowInTaskbar = false };
				dialog.ShowDialog();
				// Clearing DataContext after the modal dialog closes detaches its bindings from
				// the edited object.
				dialog.DataContext = null;
			}
		}
	}
}
