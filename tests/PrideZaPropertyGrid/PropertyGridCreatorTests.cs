using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Controls;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Validators;
using Xunit;

namespace Tests.PrideZaPropertyGrid
{
	/// <summary>
	/// A property grid made by the creator from a resource of EN steel: its groups and properties,
	/// a value set through a property's store and the toolkit's positive-number validator refusing a negative yield strength.
	/// </summary>
	public class PropertyGridCreatorTests
	{
		[Fact]
		public void SteelGridShowsGroupsAndSetsAndRefusesValuesThroughTheStore()
		{
			var creator = new PropertyGridCreator();
			creator.Add(new SteelResource());
			var grid = creator.Create();
			var failures = new List<ValidationFailedArgs>();
			var changes = new List<DataChangedArgs>();
			grid.ValidationFailed += failures.Add;
			grid.DataChanged += changes.Add;

			var steel = new MatSteelECEN { Name = "S 235", fy = 235e6, fu = 360e6 };
			grid.SetObjects(steel);
			Pump();

			// groups in their positions, properties in the order declared
			LayoutRoot layout = grid.Controller.CurrentLayout;
			Assert.Equal(new[] { "general", "strength" }, layout.Groups.Select(x => x.Group.Id));
			var strength = layout.Groups[1].Items.Cast<LayoutProperty>().Select(x => x.Property).ToList();
			Assert.Equal(2, strength.Count);

			var fy = (TestPresenter)grid.Controller.PresenterFactory.Create(strength[0]);
			Assert.Equal("f_y", fy.StoreOf<double>().State.DisplayName);
			Assert.Equal(235e6, fy.StoreOf<double>().State.PropertyValue.SingleValue);

			fy.StoreOf<double>().DispatchSet(275e6);
			Pump();
			Assert.Equal(275e6, steel.fy);
			Assert.Equal(275e6, fy.StoreOf<double>().State.PropertyValue.SingleValue);
			// the setter hands the instance back, so every property is read again
			Assert.Equal(3, Assert.Single(changes).ModifiedProperties.Count);

			fy.StoreOf<double>().DispatchSet(-1.0);
			Pump();
			Assert.Equal(275e6, steel.fy);
			Assert.Equal("The value of 'f_y' must be positive.", Assert.Single(Assert.Single(failures).GetAllErrors()).Message);
			Assert.Single(changes);
		}

		[Fact]
		public void CollapsingAGroupHidesItsPropertiesOnly()
		{
			var creator = new PropertyGridCreator();
			creator.Add(new SteelResource());
			var grid = creator.Create();
			grid.SetObjects(new MatSteelECEN { Name = "S 355", fy = 355e6, fu = 490e6 });
			Pump();

			var layout = grid.Controller.CurrentLayout;
			var factory = grid.Controller.PresenterFactory;
			var strength = (TestGroupPresenter)factory.Create(layout.Groups[1].Group);
			var fy = (TestPresenter)factory.Create(((LayoutProperty)layout.Groups[1].Items[0]).Property);
			var name = (TestPresenter)factory.Create(((LayoutProperty)layout.Groups[0].Items[0]).Property);
			Assert.Equal("Strength", strength.Store.State.DisplayName);

			strength.Store.Dispatch(new GroupToggleCollapsedAction());
			Pump();

			Assert.True(strength.Store.State.IsCollapsed);
			Assert.False(fy.StoreOf<double>().State.IsVisible);
			Assert.True(name.StoreOf<string>().State.IsVisible);
		}

		[Fact]
		public void AValueSetWhileAGroupCollapseIsQueuedKeepsTheCollapse()
		{
			var creator = new PropertyGridCreator();
			creator.Add(new SteelResource());
			var grid = creator.Create();
			var steel = new MatSteelECEN { Name = "S 235", fy = 235e6, fu = 360e6 };
			grid.SetObjects(steel);
			Pump();

			var layout = grid.Controller.CurrentLayout;
			var factory = grid.Controller.PresenterFactory;
			var strength = (TestGroupPresenter)factory.Create(layout.Groups[1].Group);
			var fy = (TestPresenter)factory.Create(((LayoutProperty)layout.Groups[1].Items[0]).Property);

			// the collapse waits on the dispatcher, the value is set at once
			strength.Store.Dispatch(new GroupToggleCollapsedAction());
			fy.StoreOf<double>().DispatchSet(275e6);
			Pump();

			// presenters made now read the grid's state as it stands
			Assert.True(((TestGroupPresenter)factory.Create(layout.Groups[1].Group)).Store.State.IsCollapsed);
			var fyNow = ((TestPresenter)factory.Create(((LayoutProperty)layout.Groups[1].Items[0]).Property)).StoreOf<double>().State;
			Assert.Equal(275e6, fyNow.PropertyValue.SingleValue);
			Assert.False(fyNow.IsVisible);
			Assert.Equal(275e6, steel.fy);
		}

		private static void Pump()
		{
			var frame = new DispatcherFrame();
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
			Dispatcher.PushFrame(frame);
		}

		private sealed class SteelResource : IPropertyGridResource<IMatSteelECEN>
		{
			public void Setup(PGBuilder<IMatSteelECEN> builder, IPropertyGridRepository repository)
			{
				var general = builder.AddGroup("general").WithName("General").WithPosition(1);
				var strength = builder.AddGroup("strength").WithName("Strength").WithPosition(2);

				builder.AddProperty(x => x.Name).WithGroup(general).WithName("Name");
				builder.AddProperty(x => x.fy).WithGroup(strength).WithName("f_y").ShouldBePositive();
				builder.AddProperty(x => x.fu).WithGroup(strength).WithName("f_u");

				repository.Add(new TestPresenterBuilder());
				repository.Add(new PositiveNumberValidator(), int.MinValue);
			}
		}

		private sealed class TestPresenterBuilder : IPresenterBuilder
		{
			public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor) => new TestPresenter();

			public IGroupPresenter Create(Group group, GroupDescriptor descriptor) => new TestGroupPresenter();
		}

		private sealed class TestGroupPresenter : IGroupPresenter
		{
			public GroupPresenterStore Store { get; private set; }

			public PGContainerItem Control => null;

			public void SetStore(GroupPresenterStore store) => Store = store;

			public void SetChildren(IEnumerable<PGContainerItem> items)
			{
			}

			public void Destroy()
			{
			}
		}

		private sealed class TestPresenter : IPropertyPresenter
		{
			private object _store;

			public PGContainerItem Control => null;

			public IPropertyPresenterStore<T> StoreOf<T>() => (IPropertyPresenterStore<T>)_store;

			public void SetStore<T>(IPropertyPresenterStore<T> store) => _store = store;

			public void Destroy()
			{
			}
		}
	}
}
