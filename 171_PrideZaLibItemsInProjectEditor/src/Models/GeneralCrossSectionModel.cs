/*
 * Cross-section model backed by general CSS web-service data; setting that data rebuilds the
 * model's materials from every MPRL material found in its components.
 */
using SyneLin.Controls.Controls.SteelmanDesigner;
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl.CssData;
using PrideZa.Translation;
using MprlModelXml;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.LibItemsInProjectEditor.Models;

public class GeneralCrossSectionModel : AbstractCssModel, ICssModelGeneral
{
	private SyneLin.WsLibCssService.GeneralCssWsData _wsData = new();

	public override UserMprl.ICssShape ShapeObj => Shape;
	public ShapeSteelGcss Shape { get; } = new ShapeSteelGcss();

	/// <summary>
	/// Returns a new two-slot array on each access.
	/// </summary>
	public static MaterialSlotType[] MaterialSlots => new MaterialSlotType[] {
				MaterialSlotType.Main,
				MaterialSlotType.Bolt,
			};

	public SyneLin.WsLibCssService.GeneralCssWsData WsData
	{
		get => _wsData;
		set
		{
			_wsData = value;
			List<SyneLin.WsLibCssService.MaterialMprlData> materials = new();
			// Materials follow component and actual-data enumeration order, and non-material data
			// is skipped, so the array length equals the number of materials found, not the slot
			// count.
			foreach (var data in value.CssComponents)
			{
				foreach (var act in data.Value.CssData.GetActualData().Select(x => x.Value))
				{
					if (act.Data is SyneLin.WsLibCssService.MaterialMprlData materialMprlData)
					{
						materials.Add(materialMprlData);
					}
				}
			}
			Materials = materials.ToArray();
		}
	}

	public GeneralCrossSectionModel(SyneLin.WsLibCssService.GeneralCssWsData wsData)
	{
		// This slot-sized array is replaced straight away by the WsData setter on the next line.
		this.Materials = new SyneLin.WsLibCssService.MaterialMprlData[MaterialSlots.Length];
		WsData = wsData;
	}

	protected override string GetDefaultName(CssStringFormatter formatter) => Resources.General;
}

public class EditButtonPropertyValue
{
	public required SyneLin.WsLibCssService.GeneralCssWsData WsData { get; set; }
}
