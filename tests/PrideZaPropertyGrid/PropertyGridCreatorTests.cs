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
using PrideZa.PropertyGrid.Validation;
using Xunit;

namespace Tests.PrideZaPropertyGrid
{
	/// <summary>
	/// A property grid made by the creator from a resource of EN steel: its groups and properties,
	/// a value set through a property's store and a validator refusing a negative yield strength.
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
			Assert.Equal("f_y", fy.Store.State.DisplayName);
			Assert.Equal(235e6, fy.Store.State.PropertyValue.SingleValue);

			fy.Store.DispatchSet(275e6);
			Pump();
			Assert.Equal(275e6, steel.fy);
			Assert.Equal(275e6, fy.Store.State.PropertyValue.SingleValue);
			// the setter hands the instance back, so every property is read again
			Assert.Equal(3, Assert.Single(changes).ModifiedProperties.Count);

			fy.Store.DispatchSet(-1.0);
			Pump();
			Assert.Equal(275e6, steel.fy);
			Assert.Equal("The yield strength must not be negative.", Assert.Single(Assert.Single(failures).GetAllErrors()).Message);
			Assert.Single(changes);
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
				builder.AddProperty(x => x.fy).WithGroup(strength).WithName("f_y");
				builder.AddProperty(x => x.fu).WithGroup(strength).WithName("f_u");

				repository.Add(new TestPresenterBuilder());
				repository.Add(new NonNegativeStrengthValidator());
			}
		}

		private sealed class NonNegativeStrengthValidator : IPropertyValueValidator
		{
			public bool IsEnabled(IPropertyServiceContext context) => context.Objects.OfType<IMatSteelECEN>().Any();

			public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
			{
				return value is double number && number < 0
					? ValidationResult.Invalid("The yield strength must not be negative.")
					: ValidationResult.Valid;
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
