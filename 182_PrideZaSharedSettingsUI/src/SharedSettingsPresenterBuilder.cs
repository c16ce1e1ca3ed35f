/*
 * Chooses custom view and view-model pairs for property grid values, matched by their presented
 * type.
 */
using GALVENO.Common.UnitConverters;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.SharedSettings.UI.Controls.Views;
using PrideZa.SharedSettings.UI.Controls.ViewModels;

namespace PrideZa.SharedSettings.UI
{
	public class SharedSettingsPresenterBuilder : IPresenterBuilder
	{
		public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
		{
			// The type check uses exact equality, so a subclass of a listed type does not match.
			if (descriptor.PresentedValueType == typeof(CodeSubcodePropertyValue))
			{
				return new PropertyPresenter(typeof(CodeSubcodeControlView),
					new CodeSubcodeControlViewModel());
			}
			if (descriptor.PresentedValueType == typeof(UnitItemBase))
			{
				return new PropertyPresenter(typeof(PresentationUnitControlView),
					new PresentationUnitControlViewModel());
			}

			// Any other value type gets null, and group presenters always return null.
			return null;
		}
		public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
		{
			return null;
		}
	}
}
