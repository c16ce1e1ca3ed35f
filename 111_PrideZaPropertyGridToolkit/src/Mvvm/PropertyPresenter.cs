/*
 * Creates a property-grid control from a type at run time and passes store hookup and teardown on
 * to whatever view model sits in that control's DataContext.
 */
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Controls;
using System;
using System.Reactive.Disposables;
using System.Windows;
using PrideZa.PropertyGrid.Presentation.Properties;
using System.Reactive.Linq;

namespace PrideZa.PropertyGrid.Toolkit.Mvvm
{
	public class PropertyPresenter : IPropertyPresenter
	{
		public PGContainerItem Control { get; }

		public PropertyPresenter(Type control)
		{
			// Activator needs a public parameterless constructor. An instance of any type that is
			// not a PGContainerItem is discarded and an ArgumentException is thrown.
			Control = Activator.CreateInstance(control) as PGContainerItem ?? throw new ArgumentException("Control must be of type PGContainerItem", nameof(control));
		}

		/// <summary>
		/// The view model is attached right after the control is built, so later SetStore and
		/// Destroy calls can reach it.
		/// </summary>
		public PropertyPresenter(Type viewType, object viewModel)
			: this(viewType)
		{
			Control.DataContext = viewModel;
		}

		/// <summary>
		/// Does nothing when the DataContext is null or is a view model for a different T.
		/// </summary>
		public void SetStore<T>(IPropertyPresenterStore<T> store)
		{
			if (Control.DataContext is IPropertyPresenterViewModel<T> viewModel)
			{
				viewModel.SetStore(store);
			}
		}

		public void Destroy()
		{
			if (Control.DataContext is IDestroyable viewModel)
			{
				viewModel.Destroy();
			}
		}
	}
}
