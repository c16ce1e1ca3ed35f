/*
 * Holds the display options for a structural member view as mutable properties, with the
 * constructor setting their starting state. It mirrors ConnectionPresenterSetup and adds diagram
 * scale, diagram offset and an internal-forces flag. Solids, inner welds, member axes and internal
 * forces start on, and most other flags start off. The selected-items list is created once and
 * handed out by reference.
 */
using SyneLin.WsBase.SharedSettings;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	using GALVENO.Results;
	using System.Collections.Generic;

	public class StructMemberPresentationSetup : IStructMemberPresenterSetup
	{
		private Color topFlangeColor;

		private Color othersColor;

		private Color frameColor;

		/// <summary>
		/// Assigned only in the constructor and returned directly by SelectedItems, so callers
		/// share and modify this one list.
		/// </summary>
		private List<object> selectedItems;

		/// <summary>
		/// DrawLoad, DrawNodeLabel and DrawConnectionLabel are not assigned and stay false.
		/// </summary>
		public StructMemberPresentationSetup()
		{
			DrawSolids = true;
			DrawInnerWelds = true;
			DrawLCS = false;
			DrawAM = false;
			DrawMemberLabel = false;
			DrawPlateLabel = false;
			DrawGroupLabel = false;
			DrawBeamModel = false;
			DrawBeamLCS = false;
			DeformedStructure = false;
			DrawMemberAxis = true;

			// Read by the TopFlangeColor, BottomFlangeColor and WebColor getters.
			frameColor = Colors.SteelBlue;

			selectedItems = new List<object>();

			PaletteSetting = new PaletteSettingData();
			UseTexture1D = false;
			TextSizeScale = 1;
			DrawnLabel = LabelType.Name;
			SizeOfMainElement = 1d;
			ClippingBoxEditMode = false;
			ClippingBoxMode = false;

			Report = false;
			// Each setup gets its own MaxValueGroup, starting with all four maxima at 0.
			MaxValueForPresentation = new MaxValueGroup();
			// Diagrams start with no offset (0) and a scale of 1.
			DiagramOffset = 0;
			DiagramScale = 1;
			DrawInternalForces = true;
			DrawTemperature = false;
		}

		public bool DrawSolids
		{
			get;
			set;
		}

		public bool DrawInnerWelds
		{
			get;
			set;
		}

		public bool DrawLCS
		{
			get;
			set;
		}

		public bool DrawBeamLCS
		{
			get;
			set;
		}

		public bool DrawAM
		{
			get;
			set;
		}

		public bool DrawLoad
		{
			get;
			set;
		}

		public MaxValueGroup MaxValueForPresentation
		{
			get;
			set;
		}

		public bool DrawNodeLabel
		{
			get;
			set;
		}

		public bool DrawMemberLabel
		{
			get;
			set;
		}

		public bool DrawConnectionLabel
		{
			get;
			set;
		}

		public bool DrawPlateLabel
		{
			get;
			set;
		}

		public bool DrawGroupLabel
		{
			get;
			set;
		}

		public bool DrawBeamModel
		{
			get;
			set;
		}

		public bool DrawMemberAxis
		{
			get;
			set;
		}

		public bool DeformedStructure
		{
			get;
			set;
		}

		public Color TopFlangeColor
		{
			get
			{
				return frameColor;
			}
			set
			{
				topFlangeColor = value;
			}
		}

		public Color BottomFlangeColor
		{
			get
			{
				return frameColor;
			}
			set
			{
				topFlangeColor = value;
			}
		}

		public Color WebColor
		{
			get { return frameColor; }
			set
			{
				topFlangeColor = value;
			}
		}

		public Color OthersColor
		{
			get
			{
				// Built anew on every read as alpha 255, red 255, green 255, blue 50, in the
				// argument order of Color.FromArgb.
				return Color.FromArgb(255, 255, 255, 50);
			}
			set
			{
				othersColor = value;
			}
		}

		public PaletteSettingData PaletteSetting
		{
			get;
			set;
		}

		public List<object> SelectedItems
		{
			get { return selectedItems; }
		}

		public bool UseTexture1D
		{
			get;
			set;
		}

		public float TextSizeScale
		{
			get;
			set;
		}

		public LabelType DrawnLabel
		{
			get;
			set;
		}

		public bool ClippingBoxEditMode
		{
			get;
			set;
		}

		public double SizeOfMainElement
		{
			get;
			set;
		}

		public bool ClippingBoxMode
		{
			get;
			set;
		}

		public bool Report
		{
			get;
			set;
		}

		private byte Opacity()
		{
			if (DrawAM)
			{
				return 136;
			}
			else if (DrawSolids)
			{
				return 255;
			}
			else
			{
				return 136;
			}
		}

		/// <summary>
		/// Set to 1 by the constructor.
		/// </summary>
		public double DiagramScale
		{
			get;
			set;
		}

		public double DiagramOffset
		{
			get;
			set;
		}

		public bool DrawInternalForces { get; set; }
		public bool DrawTemperature { get; set; }
	}
}
