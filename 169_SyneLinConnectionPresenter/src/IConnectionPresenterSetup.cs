using SyneLin.WsBase.SharedSettings;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	using GALVENO.Results;

	/// <summary>
	/// Display settings the connection presenters read (ConnectionPresenterSetup).
	/// </summary>
	public interface IConnectionPresenterSetup
	{
		bool DrawSolids { get; set; }
		bool DrawLCS { get; set; }
		bool DrawBeamLCS { get; set; }
		bool DrawLoad { get; set; }
		MaxValueGroup MaxValueForPresentation { get; set; }
		bool DrawNodeLabel { get; set; }
		bool DrawMemberLabel { get; set; }
		bool DrawConnectionLabel { get; set; }
		bool DrawPlateLabel { get; set; }
		bool DrawGroupLabel { get; set; }
		bool DrawBeamModel { get; set; }
		bool DrawMemberAxis { get; set; }
		bool DeformedStructure { get; set; }
		PaletteSettingData PaletteSetting { get; set; }
		List<object> SelectedItems { get; }
		float TextSizeScale { get; set; }
		LabelType DrawnLabel { get; set; }
		bool ClippingBoxEditMode { get; set; }
		double SizeOfMainElement { get; set; }
		bool ClippingBoxMode { get; set; }
		bool Report { get; set; }
		bool DrawTemperature { get; set; }
	}

	/// <summary>
	/// Display settings of the member views (StructMemberPresentationSetup): the connection's, with
	/// the scale and offset of the diagrams.
	/// </summary>
	public interface IStructMemberPresenterSetup : IConnectionPresenterSetup
	{
		double DiagramScale { get; set; }
		double DiagramOffset { get; set; }
	}
}
