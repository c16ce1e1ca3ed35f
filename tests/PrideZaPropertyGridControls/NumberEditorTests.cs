using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Controls.ViewModels;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Controls;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using SyneLin.Common;
using Xunit;

namespace Tests.PrideZaPropertyGridControls
{
	/// <summary>
	/// 151's number editor on a grid's property (the view model the presenter builder gives a
	/// double): the text it shows, a typed value committed to the material, a step of the unit's
	/// steps bundle, and a value the validator refuses undone in the editor.
	/// </summary>
	public class NumberEditorTests
	{
		[Fact]
		public void TypedAndSteppedValuesReachTheMaterialAndARefusedOneIsUndone()
		{
			var culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				var steps = new PGNumberStepsService();
				steps.Register(PGNumericStepsBundleBuilder.WithUnitTypes<double>(TypeUnit.Stress)
					.WithUnits(new[] { "MPa" }, 5e6, 50e6).Build());
				var editor = new NumberControlViewModel<double>(new UnitBasedNumberStepsProvider<double>(steps), showSpinButtons: true);

				var creator = new PropertyGridCreator();
				creator.Add(new SteelResource(editor));
				var grid = creator.Create();
				var failures = new List<ValidationFailedArgs>();
				grid.ValidationFailed += failures.Add;
				var steel = new MatSteelECEN { Name = "S 235", fy = 235e6, fu = 360e6 };
				grid.SetObjects(steel);
				Pump();
				var fy = ((LayoutProperty)grid.Controller.CurrentLayout.Groups[0].Items[0]).Property;
				grid.Controller.PresenterFactory.Create(fy);
				Pump();

				var box = editor.InnerControl;
				Assert.Equal("f_y [MPa]", editor.DisplayName);
				Assert.Equal("2.35E+08", box.Value);
				Assert.True(box.IsValid);

				box.Value = "275000000";
				box.ApplyPreviewCommand.Execute(null);
				Pump();
				Assert.Equal(275e6, steel.fy);
				Assert.Equal("2.75E+08", box.Value);

				box.ApplyStepCommand.Execute(new NumberStepRequestEventArgs(StepsAction.Increase));
				Pump();
				Assert.Equal(280e6, steel.fy);
				box.ApplyStepCommand.Execute(new NumberStepRequestEventArgs(StepsAction.Decrease, large: true));
				Pump();
				Assert.Equal(230e6, steel.fy);

				box.Value = "-5";
				box.ApplyPreviewCommand.Execute(null);
				Pump();
				// the grid keeps the value and reports the refusal; the editor shows the kept value again
				Assert.Equal(230e6, steel.fy);
				Assert.Equal("2.3E+08", box.Value);
				Assert.Equal("The value of 'f_y' must be positive.", Assert.Single(Assert.Single(failures).GetAllErrors()).Message);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void AValueOutsideTheEditorsBoundsIsClampedAndCommitted()
		{
			var set = new List<double>();
			var box = new NumberControlInnerViewModelWSteps<double>(null, 0);
			box.ValueSet += (value, forceAnnounce, updateValue) => set.Add(value);

			box.OnStateChanged(new PropertyPresenterState<double>(new PropertyValue<double>(-2.0), PropertyParameters.Empty, new ValidationError[0]));

			Assert.Equal(new[] { 0.0 }, set);
			Assert.Equal("0.0", box.Value);
		}

		[Fact]
		public void AStateWithoutAnErrorList_IsShownAsValid()
		{
			var box = new NumberControlInnerViewModelWSteps<double>(null, 0);

			// a state with no validation error list has no errors
			box.OnStateChanged(new PropertyPresenterState<double>(new PropertyValue<double>(2.0), PropertyParameters.Empty, null));

			Assert.True(box.IsValid);
		}

		private static void Pump()
		{
			var frame = new DispatcherFrame();
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
			Dispatcher.PushFrame(frame);
		}

		private sealed class SteelResource : IPropertyGridResource<IMatSteelECEN>
		{
			private readonly object _editor;

			public SteelResource(object editor)
			{
				_editor = editor;
			}

			public void Setup(PGBuilder<IMatSteelECEN> builder, IPropertyGridRepository repository)
			{
				var strength = builder.AddGroup("strength").WithName("Strength").WithPosition(1);
				builder.AddProperty(x => x.fy).WithGroup(strength).WithName("f_y").ShouldBePositive()
					.WithUnit(TypeUnit.Stress).WithParameter(UnitParameters.UnitSymbol, "MPa")
					.WithParameter(PropertyParameter.EnablePropertySteps, true);

				repository.Add(new EditorPresenterBuilder(_editor));
				repository.Add(new PositiveNumberValidator(), int.MinValue);
			}
		}

		/// <summary>
		/// As the toolkit's PropertyPresenter, without the WPF view: hands the store to the view model.
		/// </summary>
		private sealed class EditorPresenterBuilder : IPresenterBuilder, IPropertyPresenter, IGroupPresenter
		{
			private readonly object _editor;

			public EditorPresenterBuilder(object editor)
			{
				_editor = editor;
			}

			public PGContainerItem Control => null;

			public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor) => this;

			public IGroupPresenter Create(Group group, GroupDescriptor descriptor) => this;

			public void SetStore<T>(IPropertyPresenterStore<T> store) => ((IPropertyPresenterViewModel<T>)_editor).SetStore(store);

			public void SetStore(GroupPresenterStore store)
			{
			}

			public void SetChildren(IEnumerable<PGContainerItem> items)
			{
			}

			public void Destroy()
			{
			}
		}
	}
}
