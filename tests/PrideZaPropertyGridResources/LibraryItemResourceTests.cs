using System;
using System.Linq;
using System.Windows.Threading;
using GALVENO.DataModel;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Presentation.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Resources;
using Xunit;

namespace Tests.PrideZaPropertyGridResources
{
	/// <summary>
	/// 015's resource of library items in a grid made by the creator: a master item (the product's
	/// library) is locked, every property read-only; an item of the user is edited and its value set
	/// through the store.
	/// </summary>
	public class LibraryItemResourceTests
	{
		[Theory]
		[InlineData(LibraryItemFlags.Master, true)]
		[InlineData(LibraryItemFlags.None, false)]
		[InlineData(LibraryItemFlags.License, false)]
		public void MasterLibraryItemIsLockedOthersAreEdited(LibraryItemFlags flags, bool locked)
		{
			var creator = new PropertyGridCreator();
			creator.Add<ILibraryItem>(new LibraryItemResource());
			creator.Add(new SteelResource());
			var grid = creator.Create();

			var steel = new LibrarySteel { Flags = flags, Fy = 235e6, Fu = 360e6 };
			grid.SetObjects(steel);
			Pump();

			var presenters = grid.Controller.CurrentLayout.Groups.SelectMany(x => x.Items).Cast<LayoutProperty>()
				.Select(x => (TestPresenter)grid.Controller.PresenterFactory.Create(x.Property)).ToList();
			Assert.Equal(2, presenters.Count);
			Assert.All(presenters, x => Assert.Equal(locked, x.Store.State.IsReadOnly));

			if (!locked)
			{
				presenters[0].Store.DispatchSet(275e6);
				Pump();
				Assert.Equal(275e6, steel.Fy);
			}
		}

		private static void Pump()
		{
			var frame = new DispatcherFrame();
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
			Dispatcher.PushFrame(frame);
		}

		public sealed class LibrarySteel : ILibraryItem
		{
			public LibraryItemFlags Flags { get; set; }

			public double Fy { get; set; }

			public double Fu { get; set; }
		}

		private sealed class SteelResource : IPropertyGridResource<LibrarySteel>
		{
			public void Setup(PGBuilder<LibrarySteel> builder, IPropertyGridRepository repository)
			{
				var strength = builder.AddGroup("strength").WithName("Strength");
				builder.AddProperty(x => x.Fy).WithGroup(strength).WithName("f_y");
				builder.AddProperty(x => x.Fu).WithGroup(strength).WithName("f_u");
				repository.Add(new TestPresenterBuilder());
			}
		}

		private sealed class TestPresenterBuilder : IPresenterBuilder
		{
			public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor) => new TestPresenter();

			public IGroupPresenter Create(Group group, GroupDescriptor descriptor) => null;
		}

		private sealed class TestPresenter : IPropertyPresenter
		{
			public IPropertyPresenterStore<double> Store { get; private set; }

			public PGContainerItem Control => null;

			public void SetStore<T>(IPropertyPresenterStore<T> store) => Store = (IPropertyPresenterStore<double>)store;

			public void Destroy()
			{
			}
		}
	}
}
