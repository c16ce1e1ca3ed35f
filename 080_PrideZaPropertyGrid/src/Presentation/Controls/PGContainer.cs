namespace PrideZa.PropertyGrid.Presentation.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using PrideZa.PropertyGrid.Presentation.Groups;
	using PrideZa.PropertyGrid.Presentation.Layout;

	/// <summary>
	/// The grid's panel: follows its controller's layout and shows a presenter for each group and
	/// property of it; presenters of an earlier layout are destroyed.
	/// </summary>
	public class PGContainer : PGContainerItem
	{
		public static readonly DependencyProperty ControllerProperty = DependencyProperty.Register(
			nameof(Controller), typeof(IPropertyGridController), typeof(PGContainer), new PropertyMetadata(null, OnControllerChanged));

		private readonly List<IDestroyablePresenter> _presenters = new List<IDestroyablePresenter>();

		private IDisposable? _subscription;

		public IPropertyGridController Controller
		{
			get => (IPropertyGridController)GetValue(ControllerProperty);
			set => SetValue(ControllerProperty, value);
		}

		private static void OnControllerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((PGContainer)d).Attach(e.NewValue as IPropertyGridController);
		}

		private void Attach(IPropertyGridController? controller)
		{
			_subscription?.Dispose();
			_subscription = null;
			Show(null);

			if (controller == null)
			{
				return;
			}

			_subscription = controller.Subscribe(Show);
			if (controller.CurrentLayout != null)
			{
				Show(controller.CurrentLayout);
			}
		}

		private void Show(LayoutRoot? layout)
		{
			foreach (var presenter in _presenters)
			{
				presenter.Destroy();
			}

			_presenters.Clear();
			Children.Clear();

			if (layout == null)
			{
				return;
			}

			foreach (var group in layout.Groups)
			{
				Children.Add(Create(group));
			}
		}

		private PGContainerItem Create(LayoutItem item)
		{
			var factory = Controller.PresenterFactory;

			if (item is LayoutGroup layoutGroup)
			{
				IGroupPresenter groupPresenter = factory.Create(layoutGroup.Group);
				_presenters.Add(groupPresenter);

				var children = new List<PGContainerItem>();
				foreach (var child in layoutGroup.Items)
				{
					children.Add(Create(child));
				}

				groupPresenter.SetChildren(children);
				return groupPresenter.Control;
			}

			var propertyPresenter = factory.Create(((LayoutProperty)item).Property);
			_presenters.Add(propertyPresenter);
			return propertyPresenter.Control;
		}
	}
}
