/*
 * Chooses an editor control for a property grid entry, but only when the entry's presented value
 * type is DataRec. The choice depends on the Type string of the DefineRec stored under
 * LibItemParameters.Definition in the descriptor's initial parameters. Each listed type string
 * gets its own Ws control. An unlisted string or a missing definition falls back to the legacy
 * wrapper. Other value types, and every group, get null.
 */
namespace PrideZa.PropertyGrid.WsLib;

using System;
using System.Windows;
using SyneLin.OpenModel;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Service.Decorators;
using PrideZa.PropertyGrid.Types;
using PrideZa.PropertyGrid.WsLib.Controls;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using SyneLin.OpenModel.Application;

public class LibItemPresenterBuilder : IPresenterBuilder
{
	private readonly ILegacyPropertyItemCreator _legacyPropertyItemCreator;

	/// <summary>
	/// Used only when building the plate thickness control.
	/// </summary>
	private readonly IUnitBasedPGNumberStepsProvider<PlateMprlData> _plateThicknessStepsService;

	public LibItemPresenterBuilder(
		ILegacyPropertyItemCreator legacyPropertyItemCreator,
		IUnitBasedPGNumberStepsProvider<PlateMprlData> plateThicknessStepsService)
	{
		_legacyPropertyItemCreator = legacyPropertyItemCreator;
		_plateThicknessStepsService = plateThicknessStepsService;
	}

	public IPropertyPresenter Create(
		Common.Property property,
		PropertyDescriptor descriptor)
	{
		// Returning null for other value types signals that this builder supplies no presenter for
		// them.
		if (descriptor.PresentedValueType == typeof(DataRec))
		{
			// If the definition parameter is absent, the switch is skipped and the legacy wrapper
			// is returned.
			if (descriptor.InitialParameters.TryGet<DefineRec>(LibItemParameters.Definition, out DefineRec defRec))
			{
				// Matching is an exact, case-sensitive string comparison against the definition's
				// Type.
				switch (defRec.Type)
				{
					case "WeldDataCmdProp":
					{
						return new WsWeldControl();
					}
					case "MaterialMprlData":
					{
						return new WsMaterialSelector(defRec);
					}
					case "StringParam":
					{
						return new WsStringParamControl();
					}
					case "PlateMprlData":
					{
						// This is the only case that passes an injected dependency into the
						// control.
						return new WsPlateThicknessControl(_plateThicknessStepsService);
					}
					case "CssMprlData":
					{
						return new WsShapeControl();
					}
					case "Point3D":
					{
						return new WsPoint3dControl();	
					}
					case "NumberGroups":
					{
						return new WsNumberGroupsControl();
					}
					case "Integers":
					{
						return new WsIntegersControl();
					}
					case "PointClass":
					{
						return new WsPointClassControl();
					}
					case "ThinWalledSectCenterline":
					{
						return new WsCenterlineControl();
					}
					case "GeneralCssWsData":
					{	
						return new WsGeneralCssControl();
					}
				}
			}
			// Reached for any type string not listed above, and whenever no definition was found.
			return new LegacyEditorWrapperControl(_legacyPropertyItemCreator);
		}
		return null;
	}

	public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
	{
		// This builder never supplies a presenter for a group.
		return null;
	}
}
