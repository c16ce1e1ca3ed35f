/*
 * Holds the changeable display state of a presentation: which labels, supports, hinges, loads and
 * other extras are drawn, the active load case and operation, and the current selection.
 * PresentationData gathers the project, the structural model, the selection lists and three setup
 * objects. Its Storage is read through StructuralModel on each access. DrawingSetup and LabelSetup
 * each give a shallow copy of their flags.
 */
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel;
using SyneLin;
using PrideZa.Store.States;

namespace PrideZa.Store.Presentation
{
	public class DrawingSetup
	{
		public DrawingSetup()
		{
			// Only these seven properties get explicit defaults; every other bool starts false and
			// each int id at 0, so loads, reinforcement, dimensions and plate labels stay hidden
			// until turned on.
			DisplayNodeLabel = false;
			DisplayMemberLabel = true;
			DisplayConnectionLabel = false;
			DisplayBeamLcsLabel = false;
			RenderingMode = GALVENO.UI.RenderingMode.R_Default;

			DrawStructureSupports = true;
			DrawInternalHinges = true;
		}

		public int ActualLCId { get; set; }

		public bool DisplayNodeLabel { get; set; }
		public bool DisplayMemberLabel { get; set; }
		public bool DisplayConnectionLabel { get; set; }
		public bool DisplayPlateLabel { get; set; }

		public bool DisplayBeamLcsLabel { get; set; }
		
		public GALVENO.UI.RenderingMode RenderingMode { get; set; }

		public bool DrawLoading { get; set; }

		public bool DrawReinforcement { get; set; }

		public bool DrawDimensions { get; set; }

		public bool DrawOperationEntities { get; set; }

		public int ActualOperationID { get; set; }

		public SceneAction SceneAction { get; set; }

		public IModelItem SceneAction_ChangedObject { get; set; }

		public bool DrawStructureSupports { get; set; }

		public bool DrawInternalHinges { get; set; }

		/// <summary>
		/// MemberwiseClone copies each value field, but SceneAction_ChangedObject is copied as a
		/// reference, so the copy and the original point to the same model item.
		/// </summary>
		public DrawingSetup GetShallowCopy()
		{
			return this.MemberwiseClone() as DrawingSetup;
		}
	}

	public class PresentationData : IPresentationData
	{
		public IIdeaProject Project { get; set; }
		public DrawingSetup DrawingSetup { get; set; }

		public LabelSetup LabelSetup { get; set; }
		public ResultsDrawingSetup ResultsDrawingSetup { get; set; }

		public IContainerStorage Storage
		{
			// Nothing is cached: the value is read through StructuralModel each time. The
			// constructor leaves StructuralModel null, so reading Storage before it is assigned
			// throws NullReferenceException.
			get { return this.StructuralModel.ContainerStorage; }
		}

		public IStructuralModel StructuralModel { get; set; }

		public List<SelectedItem> SelectedItems { get; set; }
		public List<SelectedItem> PreviouslySelectedItems { get; set; }

		public ConnectionsState ConnectionsState { get; set; }

		public bool RenderAll { get; set; }

		public PresentationData()
		{
			
		}
	}

	/// <summary>
	/// Holds the same label flags as DrawingSetup plus group labels, with matching defaults where
	/// they overlap: only member labels start on.
	/// </summary>
	public class LabelSetup
	{
		public LabelSetup()
		{
			DisplayBeamLcsLabel = false;
			DisplayConnectionLabel = false;
			DisplayMemberLabel = true;
			DisplayNodeLabel = false;
			DisplayPlateLabel = false;
			DisplayGroupLabel = false;
		}

		public bool DisplayNodeLabel { get; set; }
		public bool DisplayMemberLabel { get; set; }
		public bool DisplayConnectionLabel { get; set; }
		public bool DisplayPlateLabel { get; set; }
		public bool DisplayBeamLcsLabel { get; set; }
		public bool DisplayGroupLabel { get; set; }

		/// <summary>
		/// Every member is a bool, so this shallow copy shares no state with the original.
		/// </summary>
		public LabelSetup GetShallowCopy()
		{
			return this.MemberwiseClone() as LabelSetup;
		}


	}
}
